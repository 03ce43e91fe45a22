/// <summary>
/// Level XP is 10 per level number plus 20 per mode: level 2, mode 1 gives 40.
/// </summary>
public class GeneratorExp
{
	public static int GetLevelExp(int levelNo, int mode)
	{
		return 10 * levelNo + 20 * mode;
	}
}
