/*
 * Dialog whose before-show hook schedules a Hide three seconds after each show.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogInfo")]
public class DialogInfo : Dialog {
	void Awake() {
		OnBeforeShow += BeforeShow;
	}
	public void BeforeShow() {
		Invoke("Hide", 3.0f);
	}
}
