using UnityEngine;

/// <summary>
/// The map screen: the level icons on the road, and the quests they hold.
/// </summary>
public class GameController : MonoBehaviour
{
	/// <summary>
	/// levels[n-1] is the icon of level n.
	/// </summary>
	public LevelSprite[] levels;
	public DialogLevelDetails dialogLevelDetails;
	public DraggablePanel road;

	public void AcceptQuest(Quest quest)
	{
		levels[quest.level - 1].quest = quest;
	}

	public void RemoveQuest(Quest quest)
	{
		if(quest != null)
		{
			levels[quest.level - 1].quest = null;
		}
	}

	public void RefuseQuest(Quest quest)
	{
		RemoveQuest(quest);
	}

	public void PlayQuest(Quest quest)
	{
		dialogLevelDetails.Prepare(this, levels[quest.level - 1]);
		dialogLevelDetails.Show();
	}

	/// <summary>
	/// Moves the road so that the quest's level icon stands at the centre.
	/// </summary>
	public void ShowQuest(Quest quest)
	{
		Vector3 icon = levels[quest.level - 1].transform.localPosition;
		Transform roadTransform = road.transform;
		roadTransform.localPosition = new Vector3(-icon.x * roadTransform.localScale.x,
			-icon.y * roadTransform.localScale.y, roadTransform.localPosition.z);
	}

	public void UnlockLevel(int levelNo)
	{
		if(Settings.GetOpenedLevels() < levelNo)
		{
			PlayerPrefs.SetInt("opened_levels", levelNo);
		}
	}
}
