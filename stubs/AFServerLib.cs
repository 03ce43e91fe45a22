// Stand-in for the ad server library (AFServerLib): only the device type that the game's options
// dialog compares. It serves no ads; the device is not a Google one unless the host says so.
public class AFServerLib
{
	public const int GOOGLE = 1;

	public static int DEVICE_TYPE = 0;
}
