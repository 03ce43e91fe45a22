/*
 * Quest panel that reads the opened-level count in Awake, then reads the stored quest count and
 * creates an empty quest list in Start.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("__NEW/ControllerQuestPanel")]
public class ControllerQuestPanel : MonoBehaviour {
	public GameObject questPrefab;
	public int openedLevels;

	private List<Quest> quests;

	void Awake () {
		openedLevels = Settings.GetOpenedLevels();
	}
	void Start () {
		int q_count = PlayerPrefs.GetInt("quest_count", 0);
		quests = new List<Quest>();
	}
	void Update () {
	}
	void OnDisable () {
	}
}
