using UnityEngine;

/// <summary>
/// Plays the music while it is switched on; the switch is stored.
/// </summary>
public class MusicManager
{
	public static bool musicEnabled = PlayerPrefs.GetInt(Constants.PREF_MUSIC, 1) == 1;

	private static AudioSource source;

	public static void PlayLoading()
	{
		if(!musicEnabled)
		{
			return;
		}
		// The source is on an object of the scene, so it is made again after a scene load.
		if(!source)
		{
			source = new GameObject().AddComponent<AudioSource>();
		}
		source.clip = Resources.Load("Music/loading") as AudioClip;
		source.loop = true;
		source.Play();
	}
}
