/// <summary>
/// A quest: find object number subject on level; face is the sprite of the one who asks.
/// </summary>
public class Quest
{
	public int level;
	public int subject;
	public int face;
	public int bonus;
	public string text_en;
	public string text_ru;
}
