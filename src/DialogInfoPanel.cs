/*
 * Lets static calls show or hide the most recently awakened panel. They do nothing when no
 * instance exists or after it has been destroyed.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogInfoPanel")]
public class DialogInfoPanel : Dialog {
	private static DialogInfoPanel instance;

	void Awake () {
		instance = this;
	}
	void OnDestroy () {
		instance = null;
	}
	public static void ShowStatic() {
		if(instance!=null) {
			instance.Show();
		}
	}
	public static void HideStatic() {
		if(instance!=null) {
			instance.Hide();
		}
	}
}
