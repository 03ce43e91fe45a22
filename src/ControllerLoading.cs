/*
 * Runs the loading scene. Start makes sure a shared level record exists, then picks one of three
 * map variants for that level number, avoiding the last stored choice unless the debug selection
 * flag is on. StartLoad reads that map text resource into a list of texture paths. LoadTexture
 * then loads one path per scheduled call, updates the progress bar and finally switches to the
 * game scene. StartLoad must fill the list before LoadTexture drains it.
 */
using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;
using PathologicalGames;

[AddComponentMenu("__NEW/ControllerLoading")]
public class ControllerLoading : MonoBehaviour {
	private const float duration = 3.0f;
	public Progressor progressor;
	private float time = 0;
	private int count, total_count;
	private List<string> list;
	private bool enabled=true;
	void Start () {
		MusicManager.PlayLoading();
		LevelData level = ExchangeData.level;
		if (level == null) {
			level = new LevelData();
			level.levelNo = 1;
			level.side = 1;
			level.mode = 1;
			level.index = 1;
			ExchangeData.level = level;
		}
		// The last variant is stored per level number. Stored 0 (never played) and any value
		// outside 1..3 both pick variant 1. For example, a stored 2 gives a coin flip between 1
		// and 3.
		int old_index = PlayerPrefs.GetInt("Level_index_" + level.levelNo, 0);
		int index;
		if(old_index==0){
			index = 1;
		} else {
			if(old_index==1){
				// Random.Range with int arguments excludes its upper bound, so 51..99 (49 of 99
				// results) picks the first option.
				index = UnityEngine.Random.Range(1,100)>50 ? 2 : 3;
			} else {
				if(old_index==2){
					index = UnityEngine.Random.Range(1,100)>50 ? 1 : 3;
				} else {
					if(old_index==3){
						index = UnityEngine.Random.Range(1,100)>50 ? 1 : 2;
					} else {
						index = 1;
					}
				}
			}
		}
		if(Constants.DEBUG_SELECT){
			index = level.index;
		}
		StartLoad(level.mode, index);
	}

	void StartLoad (int mode, int index) {
		ExchangeData.level.mode = mode;
		ExchangeData.level.index = index;
		int levelNo = ExchangeData.level.levelNo;

		// Saves the choice so the next visit to this level picks a different variant.
		PlayerPrefs.SetInt("Level_index_"+levelNo, index);

		TextAsset asset = (TextAsset)Resources.Load("MAPS/" + levelNo +"_" + index);
		StringReader reader = new StringReader(asset.text);

		string line = reader.ReadLine();

		list = new List<string>();
		list.Add("Level_" + levelNo + "/background");
		while (line != null) {
			string[] words = line.Split(' ');
			// A line needs at least four space-separated words. The fourth word names the layer
			// and the first the texture, so "tree a b 2" on level 3 adds "Level_3/Layer_2/tree".
			if(words!=null && words.Length>3) {
				list.Add("Level_" + levelNo + "/Layer_" + words[3] + "/" + words[0]);
			}
			line = reader.ReadLine();
		}
		TextureHolder.Clear();
		count = 0;
		total_count = list.Count;
		progressor.SetProgress(count, total_count);
		// The first texture loads after one second and each later one 0.05 seconds after the
		// previous.
		Invoke("LoadTexture", 1.0f);
	}

	void LoadTexture() {
		string path = list[0];
		list.RemoveAt(0);
		TextureHolder.LoadTexture(path);
		// With three paths the bar shows 0/3, 1/3, 2/3, then 3/3 just before the scene change.
		if(list.Count==0) {
			progressor.SetProgress(total_count, total_count);
			Application.LoadLevel("SceneGame");
		} else {
			count++;
			progressor.SetProgress(count, total_count);
			Invoke("LoadTexture", 0.05f);
		}
	}
}
