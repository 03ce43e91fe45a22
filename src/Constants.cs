/*
 * Shared settings for the game: store and license keys, app identity, level and face counts,
 * preference keys, purchase SKUs with their prices, and flags that other code can change at run
 * time.
 */
using UnityEngine;

public class Constants
{
	public const string FLURRY_ANDROID_KEY = "YOUR_FLURRY_ANDROID_KEY";
	public const string FLURRY_IPHONE_KEY = "YOUR_FLURRY_IPHONE_KEY";

	public static string ANDROID_API_KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	
	public const double BUNDLE_VERSION = 1.2f;
	public const string NAME = "Hidden Objects Vacation";
	public const string PACKAGE_NAME_ANDROID = "com.brinerel.hodownshifting";
	public const string RATE_IPHONE = "";

	public const int LEVELS = 25;
	public const int FACES = 11;

	/// <summary>
	/// Set once when the class is first used: 2 if the device supports image effects, otherwise 1;
	/// dialogs use it to pick texts and sprites.
	/// </summary>
	public static int GL_VERSION = (SystemInfo.supportsImageEffects) ? 2 : 1;

	public const string PREF_MUSIC = "pref_music";
	public const string PREF_SOUND = "pref_sound";

	public static bool ADS_ENABLED = false;

	/// <summary>
	/// SKUS and PRICES are parallel arrays, so entry 0 of each describes the same product.
	/// </summary>
	public static string[] SKUS = { "hodownshifting_noads" };
	public static string[] PRICES = { "$0.99" };

	public static bool DEBUG_SELECT;
	public static int ITEMS_TO_FIND;
	public static bool SHOW_ARROW = true;
}
