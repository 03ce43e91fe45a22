using UnityEngine;

/// <summary>
/// The player's progress, kept in PlayerPrefs.
/// </summary>
public class Game
{
	public static Game current = new Game();

	public int player_level
	{
		get { return PlayerPrefs.GetInt("player_level", 1); }
		set { PlayerPrefs.SetInt("player_level", value); }
	}

	public int player_xp
	{
		get { return PlayerPrefs.GetInt("player_xp", 0); }
		set { PlayerPrefs.SetInt("player_xp", value); }
	}

	public int GetDifficulty(int levelNo)
	{
		return PlayerPrefs.GetInt("difficulty_" + levelNo, 1);
	}

	/// <summary>
	/// Whether each of the level's three collectibles has been found.
	/// </summary>
	public bool[] GetFinded(int levelNo)
	{
		bool[] finded = new bool[3];
		for(int i=0; i<finded.Length; i++)
		{
			finded[i] = PlayerPrefs.GetInt("finded_" + levelNo + "_" + (i + 1), 0) == 1;
		}
		return finded;
	}
}
