/*
 * Reads the opened level count from PlayerPrefs, zero until GameController.UnlockLevel stores one.
 */
using UnityEngine;

public class Settings
{
	public static int GetOpenedLevels()
	{
		return PlayerPrefs.GetInt("opened_levels", 0);
	}
}
