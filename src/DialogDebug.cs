/*
 * Debug dialog. It toggles the static DEBUG_SELECT flag, raises the current player level, and sets
 * ITEMS_TO_FIND to 1, 15 or 50, with one of three icons showing the chosen value. Start brings the
 * icons and the ON/OFF label in line with the current constants.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogDebug")]
public class DialogDebug : Dialog {
	public GameObject icon1, icon2, icon3;
	public tk2dTextMesh modeOn;
	public WidgetHorizontalScrollView panel;
	public PanelExperience expPanel;

	void Start () {
		if(Constants.ITEMS_TO_FIND==1) {
			icon1.SetActive(true);
			icon2.SetActive(false);
			icon3.SetActive(false);
		}
		// A value of 0 shows the same icon as 15. Any other unmatched value leaves the icons as
		// they are.
		if(Constants.ITEMS_TO_FIND==0 || Constants.ITEMS_TO_FIND==15) {
			icon1.SetActive(false);
			icon2.SetActive(true);
			icon3.SetActive(false);
		}
		if(Constants.ITEMS_TO_FIND==50) {
			icon1.SetActive(false);
			icon2.SetActive(false);
			icon3.SetActive(true);
		}
		modeOn.text = Constants.DEBUG_SELECT ? "ON" : "OFF";
	}
	public void DebugSelect() {
		SoundManager.PlayClick();
		// When the flag is on, the loading controller uses the level's own index instead of a
		// random variant. The details dialog also shows its debug panel instead of the standard
		// one.
		Constants.DEBUG_SELECT = !Constants.DEBUG_SELECT;
		modeOn.text = Constants.DEBUG_SELECT ? "ON" : "OFF";
		panel.Refresh();
	}
	public void ClickLevelUp() {
		SoundManager.PlayClick();
		Game.current.player_level++;
		panel.Refresh();
		expPanel.Refresh();
	}
	public void Click1() {
		SoundManager.PlayClick();
		Constants.ITEMS_TO_FIND = 1;
		icon1.SetActive(true);
		icon2.SetActive(false);
		icon3.SetActive(false);
	}
	public void Click15() {
		SoundManager.PlayClick();
		Constants.ITEMS_TO_FIND = 15;
		icon1.SetActive(false);
		icon2.SetActive(true);
		icon3.SetActive(false);
	}
	public void Click50() {
		SoundManager.PlayClick();
		Constants.ITEMS_TO_FIND = 50;
		icon1.SetActive(false);
		icon2.SetActive(false);
		icon3.SetActive(true);
	}
}
