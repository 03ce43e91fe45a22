/*
 * Options dialog. It flips a relax-mode preference stored as 1 or 0 under "is_relax", shows a "v"
 * or "x" sprite for it, and can reset saved progress.
 */
using UnityEngine;

[AddComponentMenu("__NEW/ControllerOptionsDialog")]
public class ControllerOptionsDialog : MonoBehaviour {
	public ControllerCommonDialog dialog;
	public tk2dSprite modeIcon;

	void Awake () {
		modeIcon.SetSprite(PlayerPrefs.GetInt("is_relax", 0)==1 ? "v" : "x");
	}
	public void PlayClick () {
		SoundManager.PlayClick();
	}
	public void Close () {
		dialog.Hide();
	}
	public void SwitchMode () {
		bool relax = PlayerPrefs.GetInt("is_relax", 0)==1;
		relax = !relax;
		PlayerPrefs.SetInt("is_relax", relax ? 1 : 0);
		modeIcon.SetSprite(PlayerPrefs.GetInt("is_relax", 0)==1 ? "v" : "x");
	}
	/// <summary>
	/// Sets opened and current level back to 0 and the last played day to -1.
	/// </summary>
	public void ResetProgress () {
		PlayerPrefs.SetInt("opened_levels", 0);
		PlayerPrefs.SetInt("current_level", 0);
		PlayerPrefs.SetInt("last_day_played", -1);
	}
}
