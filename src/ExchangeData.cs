/// <summary>
/// Hands the chosen level and its quest on from one scene to the next.
/// </summary>
public class ExchangeData
{
	public static LevelData level;
	public static Quest quest;
}
