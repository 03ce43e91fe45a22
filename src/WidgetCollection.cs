using UnityEngine;

/// <summary>
/// A level's collection: the collectibles found on it.
/// </summary>
public class WidgetCollection : MonoBehaviour
{
	/// <summary>
	/// items[i] shows collectible i+1 of the level.
	/// </summary>
	public tk2dSprite[] items;

	public void Prepare(int levelNo)
	{
		bool[] finded = Game.current.GetFinded(levelNo);
		for(int i=0; i<items.Length; i++)
		{
			items[i].gameObject.SetActive(finded[i]);
			if(finded[i])
			{
				Utils.Load(items[i], "Level_" + levelNo + "/Original/" + (i + 1));
			}
		}
	}
}
