using UnityEngine;

/// <summary>
/// Plays each sound once while sound is switched on; the switch is stored under "sound_fx".
/// </summary>
public class SoundManager
{
	public static bool soundEnabled = PlayerPrefs.GetInt("sound_fx", 1) == 1;

	private static AudioSource source;

	public static void PlayClick()
	{
		Play("Sounds/click");
	}

	public static void PlayWin()
	{
		Play("Sounds/win");
	}

	public static void PlayStart()
	{
		Play("Sounds/start");
	}

	public static void PlayPauseOff()
	{
		Play("Sounds/pause_off");
	}

	public static void PlayCoin()
	{
		Play("Sounds/coin");
	}

	private static void Play(string path)
	{
		if(!soundEnabled)
		{
			return;
		}
		// The source is on an object of the scene, so it is made again after a scene load.
		if(!source)
		{
			source = new GameObject().AddComponent<AudioSource>();
		}
		source.PlayOneShot(Resources.Load(path) as AudioClip);
	}
}
