using UnityEngine;

/// <summary>
/// The list of levels.
/// </summary>
public class WidgetHorizontalScrollView : MonoBehaviour
{
	/// <summary>
	/// locks[n-1] is the lock on level n.
	/// </summary>
	public GameObject[] locks;

	/// <summary>
	/// A level above the player level shows its lock.
	/// </summary>
	public void Refresh()
	{
		int playerLevel = Game.current.player_level;
		for(int i=0; i<locks.Length; i++)
		{
			locks[i].SetActive(i + 1 > playerLevel);
		}
	}
}
