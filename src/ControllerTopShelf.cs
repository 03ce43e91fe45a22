/*
 * Top-bar buttons for music and sound effects. Each click flips the manager's static flag, saves
 * it as 1 or 0 in player preferences and swaps the button sprite between its on and off images.
 * Start sets both sprites from the current flags. The feedback and more-games clicks only write a
 * log line.
 */
using UnityEngine;

[AddComponentMenu("__NEW/ControllerTopShelf")]
public class ControllerTopShelf : MonoBehaviour {
	public tk2dSprite buttonMusic;
	public tk2dSprite buttonSound;

	void Start () {
		buttonMusic.SetSprite(MusicManager.musicEnabled ? "music-on" : "music-off");
		buttonSound.SetSprite(SoundManager.soundEnabled ? "sound-on" : "sound-off");
	}
	public void OnMusicClick () {
		MusicManager.musicEnabled = !MusicManager.musicEnabled;
		PlayerPrefs.SetInt(Constants.PREF_MUSIC, MusicManager.musicEnabled ? 1 : 0);
		buttonMusic.SetSprite(MusicManager.musicEnabled ? "music-on" : "music-off");
	}
	public void OnSoundClick () {
		SoundManager.soundEnabled = !SoundManager.soundEnabled;
		PlayerPrefs.SetInt("sound_fx", SoundManager.soundEnabled ? 1 : 0);
		buttonSound.SetSprite(SoundManager.soundEnabled ? "sound-on" : "sound-off");
	}
	public void OnFeedbackClick () {
		Debug.Log("Feedback Click");
	}
	public void OnMoregamesClick () {
		Debug.Log("More games Click");
	}
}
