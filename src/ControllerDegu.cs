/*
 * Loading scene that picks which of a level's three map variants to play, then loads that map's
 * textures one per call before opening SceneGame. Start takes the level from ExchangeData,
 * creating level 1 defaults if none is set, and chooses a variant different from the one stored in
 * PlayerPrefs last time. StartLoad builds the list of texture paths and LoadTexture works through
 * it, updating progressor.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class ControllerDegu : MonoBehaviour
{
	public Progressor progressor;
	private float time;

	const float duration= 3;
	
	private int count;
	private int total_count;

	List<string> list;

	bool enabled= true;

	void Start ()
	{
		MusicManager.PlayLoading();

		// load level data
		LevelData data= ExchangeData.level;
		if(data==null)
		{
			data= new LevelData();
			data.levelNo= 1;
			data.side= 1;
			data.mode= 1;
			data.index= 1;
			ExchangeData.level= data;
		}
		int levelNo= data.levelNo;
		// генератор уровня
		int prev_index= PlayerPrefs.GetInt("Level_index_"+levelNo, 0);
		int index= 0;
		if(prev_index==0)
		{
			index= 1;
		}
		else 
		if(prev_index==1)
		{
				index= (UnityEngine.Random.Range(1,100)>50)?2:3;
		}
		else 
		if(prev_index==2)
		{
				index= (UnityEngine.Random.Range(1,100)>50)?1:3;
		}
		else 
		if(prev_index==3)
		{
				index= (UnityEngine.Random.Range(1,100)>50)?1:2;
		}
		else
		{
			index= 1;
		}
		
		StartLoad(data.mode, index);
	}
	
	private void StartLoad(int mode, int index)
	{
		ExchangeData.level.mode= mode;
		ExchangeData.level.index= index;

		int levelNo= ExchangeData.level.levelNo;

		PlayerPrefs.SetInt("Level_index_"+levelNo, index);

		TextAsset textAsset= Resources.Load("MAPS/"+levelNo+"_"+index) as TextAsset;
		StringReader textReader = new StringReader( textAsset.text);
		string textLine = textReader.ReadLine();
		list= new List<string>();
        list.Add("Level_"+levelNo+"/background");
		// Each map line with at least four fields adds one texture, its layer from the fourth
		// field and its name from the first; the background is always first.
		while (textLine != null)
		{
	        string[] fields = textLine.Split(' ');
	        if(fields != null && fields.Length>3)
	        {
	        	list.Add("Level_"+levelNo+"/Layer_"+fields[3]+"/"+fields[0]);
	        }
			textLine = textReader.ReadLine();
		}

		TextureHolder.Clear();

		this.count= 0;
		this.total_count= list.Count;
		progressor.SetProgress(count, total_count);

		// The first load waits one second, then each further texture follows 0.05 s after the
		// previous one.
		this.Invoke("LoadTexture", 1.0f);

	}

	void LoadTexture()
	{
		string path= list[0];
		list.RemoveAt(0);
		
		TextureHolder.LoadTexture(path);
		
		// The list starts with the background, so the first call always has an item to remove.
		if(list.Count==0)
		{
			progressor.SetProgress(total_count, total_count);
			Application.LoadLevel("SceneGame");
		}
		else
		{
			count++;
			progressor.SetProgress(count, total_count);
			this.Invoke("LoadTexture", 0.05f);
		}
		
	}
	
}
