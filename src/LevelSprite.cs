using UnityEngine;

/// <summary>
/// A level's icon on the map, with the quest it holds, if any.
/// </summary>
public class LevelSprite : MonoBehaviour
{
	public int levelNo;
	public int side;
	public int mode;
	public Quest quest;
}
