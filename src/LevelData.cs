/// <summary>
/// The level to play: side and mode of its icon, the map variant index and the XP it gives.
/// </summary>
public class LevelData
{
	public int levelNo;
	public int side;
	public int mode;
	public int index;
	public int rewards;
}
