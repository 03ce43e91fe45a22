/*
 * Dialog that sends "RestartGame" to its mini-game object each time it finishes showing; its
 * before-hide hook does nothing.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogMinigame")]
public class DialogMinigame : Dialog {
	public GameObject miniGame;
	void Awake() {
		OnAfterShow += AfterShow;
		OnBeforeHide += BeforeHide;
	}
	public void AfterShow() {
		miniGame.SendMessage("RestartGame");
	}
	public void BeforeHide() {
	}
}
