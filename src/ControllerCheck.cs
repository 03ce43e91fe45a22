/*
 * Shows one object at a time with its original image, its three layer images and its map lines, so
 * the layers of a level can be compared by eye. It can also rewrite every level's layer maps so
 * that layers whose textures have the same size point to one shared layer. Start reads the level's
 * three map assets and its text asset into arrays indexed by object number, then SetSprite draws
 * the current object, and ClickNext and ClickPrev step through the numbers. Save runs LoadAsset
 * for each layer to fill dict, then Prepare to choose layers and delete duplicate images, then
 * SaveAsset to rewrite the maps, with dict and objectName shared between the steps.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class ControllerCheck : MonoBehaviour
{
	/// <summary>
	/// Level number used in every resource and file path; Save overwrites it while walking the
	/// levels, so afterwards it holds the last level.
	/// </summary>
	public int level;
	/// <summary>
	/// Project folder name inserted into the absolute file paths that Prepare deletes from and
	/// SaveAsset writes to.
	/// </summary>
	public string folderName = "HOFarmFrenzy";

	/// <summary>
	/// Display sprites for the original and the three layer images of the current object; SetSprite
	/// hides any whose image fails to load.
	/// </summary>
	public tk2dSprite spriteOriginal;
	public tk2dSprite spriteLayer1;
	public tk2dSprite spriteLayer2;
	public tk2dSprite spriteLayer3;

	public tk2dTextMesh textIndex;
	public tk2dTextMesh textLevel;

	public tk2dTextMesh textInfo1;
	public tk2dTextMesh textInfo2;
	public tk2dTextMesh textInfo3;

	/// <summary>
	/// Show each sprite's unscaled size as widthxheight; layers 1 to 3 are colored by comparison
	/// with layer 1's size.
	/// </summary>
	public tk2dTextMesh textDimens0;
	public tk2dTextMesh textDimens1;
	public tk2dTextMesh textDimens2;
	public tk2dTextMesh textDimens3;

	public tk2dTextMesh textName;
	
	TextAsset textsAsset;

	TextAsset mapsAssetLayer1;
	TextAsset mapsAssetLayer2;
	TextAsset mapsAssetLayer3;

	Color colorGreen;
	Color colorRed;

	/// <summary>
	/// Per-object sizes and layer choices keyed by the first field of a map line, cleared and
	/// refilled for each level during Save.
	/// </summary>
	Dictionary<string,TextureInfo> dict;

    /// <summary>
    /// LoadAsset fills existsN and the sizes, Prepare sets deleteN and layerN, and SaveAsset reads
    /// layerN as the layer number whose image layer N should use.
    /// </summary>
    public class TextureInfo
	{
		public string name;
		public bool exists1;
		public bool exists2;
		public bool exists3;
		public float width1;
		public float height1;
		public float width2;
		public float height2;
		public float width3;
		public float height3;
		public bool delete1;
		public bool delete2;
		public bool delete3;
		public string layer1;
		public string layer2;
		public string layer3;
	}

	/// <summary>
	/// Each line's first space-separated field is parsed as the object number; in map files lines
	/// whose first field contains an underscore are skipped, so "12 a b" is appended with a newline
	/// to info1[12]. The number must parse as Int16 and lie in 0..99 to fit the 100-slot arrays, or
	/// the call throws.
	/// </summary>
	void Start ()
	{
		dict= new Dictionary<string, TextureInfo>();

		colorGreen= new Color(0,1,0,1);
		colorRed= new Color(1,0,0,1);
		textDimens0.color= colorGreen;

		textsAsset= Resources.Load("TEXTS/"+level) as TextAsset;

		mapsAssetLayer1= Resources.Load("MAPS/"+level+"_1") as TextAsset;
		mapsAssetLayer2= Resources.Load("MAPS/"+level+"_2") as TextAsset;
		mapsAssetLayer3= Resources.Load("MAPS/"+level+"_3") as TextAsset;

		textLevel.text= "Level: "+ level;
		textLevel.Commit();

		StringReader reader;
		string line;

		reader= new StringReader( mapsAssetLayer1.text);
		line = reader.ReadLine();
		while (line != null)
		{
	        string[] texts = line.Split(' ');
	        if(texts != null)
			{
		        if( texts[0].Contains("_") ==false)
				{
					int no= System.Convert.ToInt16(texts[0]);
					info1[no] += line+"\n";
				}
	        }
			line = reader.ReadLine();
		}

		reader= new StringReader( mapsAssetLayer2.text);
		line = reader.ReadLine();
		while (line != null)
		{
	        string[] texts = line.Split(' ');
	        if(texts != null)
			{
				if( texts[0].Contains("_") ==false)
				{
					int no= System.Convert.ToInt16(texts[0]);
					info2[no] += line+"\n";
				}
	        }
			line = reader.ReadLine();
		}

		reader= new StringReader( mapsAssetLayer3.text);
		line = reader.ReadLine();
		while (line != null)
		{
	        string[] texts = line.Split(' ');
	        if(texts != null)
			{
				if( texts[0].Contains("_") ==false)
				{
					int no= System.Convert.ToInt16(texts[0]);
					info3[no] += line+"\n";
				}
	        }
			line = reader.ReadLine();
		}
		
		reader= new StringReader( textsAsset.text);
		line = reader.ReadLine();
		while (line != null)
		{
	        string[] texts = line.Split(' ');
	        if(texts != null)
			{
				int no= System.Convert.ToInt16(texts[0]);
				string numb= no+"";
				// Cuts the printed number back off the front, so the line "7 Apple" stores "
				// Apple", leading space included.
				names[no] += line.Substring(numb.Length);
	        }
			line = reader.ReadLine();
		}
	
		SetSprite(current_image_index);
	}

	/// <summary>
	/// Indexed by object number; a slot stays null until a line with that number is read, and
	/// SetSprite shows null info as empty text.
	/// </summary>
	string[] names= new string[100];
	string[] info1= new string[100];
	string[] info2= new string[100];
	string[] info3= new string[100];

	string objectName= string.Empty;
	/// <summary>
	/// Object number shown: 1..50 while checkOriginal is true, 0 upward once it is false.
	/// </summary>
	public int current_image_index= 1;
	/// <summary>
	/// When false, SetSprite loads underscore-prefixed names such as "_3" and blanks the name and
	/// info texts.
	/// </summary>
	bool checkOriginal= true;

	/// <summary>
	/// Loads the images from Level_&lt;level&gt;/Original, /1, /2 and /3 under the current name; an
	/// image that Utils.Load does not load hides its sprite and leaves its size at 0x0.
	/// </summary>
	public void SetSprite(int i)
	{
		if(checkOriginal)
		{
			textIndex.text = "Object: "+i;
			textName.text = Texts.Get(names[i],0)+"\n"+Texts.Get(names[i], 1);
			textName.Commit();
		}
		else
		{
			textIndex.text = "Object: _"+i;
			textName.text =" ";
			textName.Commit();
		}
		textIndex.Commit();

		if(checkOriginal)
		{
			textInfo1.text = info1[i] != null ? info1[i] : string.Empty;
			textInfo1.Commit();
			textInfo2.text = info2[i] != null ? info2[i] : string.Empty;
			textInfo2.Commit();
			textInfo3.text = info3[i] != null ? info3[i] : string.Empty;
			textInfo3.Commit();
		}
		else
		{
			textInfo1.text  = " ";
			textInfo1.Commit();
			textInfo2.text  = " ";
			textInfo2.Commit();
			textInfo3.text  = " ";
			textInfo3.Commit();
		}

		float width= 0;
		float height= 0;
		float width1= 0;
		float height1= 0;
		float width2= 0;
		float height2= 0;
		float width3= 0;
		float height3= 0;
		
		// Reset before each load so a sprite shrunk for the previous object starts again from unit
		// scale.
		spriteOriginal.scale = new Vector3(1,1,1);
		spriteLayer1.scale = new Vector3(1,1,1);
		spriteLayer2.scale = new Vector3(1,1,1);
		spriteLayer3.scale = new Vector3(1,1,1);

		if(checkOriginal)
			objectName = ""+i;
		else
			objectName = "_"+i;

		// Reactivated because a failed load for the previous object may have hidden them.
		spriteOriginal.gameObject.SetActive(true);
		spriteLayer1.gameObject.SetActive(true);
		spriteLayer2.gameObject.SetActive(true);
		spriteLayer3.gameObject.SetActive(true);

		// original 
		if(Utils.Load(spriteOriginal, "Level_"+level+"/Original/"+objectName))
		{
			Bounds bounds = spriteOriginal.GetUntrimmedBounds();
			width= bounds.size.x;
			height= bounds.size.y;
	        // Fits a 250 by 250 box without enlarging: a 500x200 image gives min(0.5, 1.25, 1) =
	        // 0.5, while a 100x80 image keeps scale 1.
	        float scale = Mathf.Min(Mathf.Min(250/bounds.size.x, 250/bounds.size.y), 1f);
	        spriteOriginal.scale = new Vector3(scale, scale, 1);
		}
		else
		{
			spriteOriginal.gameObject.SetActive(false);
		}
		// 1
        if(Utils.Load(spriteLayer1,  "Level_"+level+"/1/"+objectName))
		{
			Bounds bounds = spriteLayer1.GetUntrimmedBounds();
			width1= bounds.size.x;
			height1= bounds.size.y;
	        float scale = Mathf.Min(Mathf.Min(250/bounds.size.x, 250/bounds.size.y), 1f);
	        spriteLayer1.scale = new Vector3(scale, scale, 1);
		}
		else
		{
			spriteLayer1.gameObject.SetActive(false);
		}
		// 2
		if(Utils.Load(spriteLayer2, "Level_"+level+"/2/"+objectName))
		{
			Bounds bounds = spriteLayer2.GetUntrimmedBounds();
			width2= bounds.size.x;
			height2= bounds.size.y;
	        float scale = Mathf.Min(Mathf.Min(250/bounds.size.x, 250/bounds.size.y), 1f);
	        spriteLayer2.scale = new Vector3(scale, scale, 1);
		}
		else
		{
			spriteLayer2.gameObject.SetActive(false);
		}
		// 3
		if(Utils.Load(spriteLayer3, "Level_"+level+"/3/"+objectName))
		{
			Bounds bounds = spriteLayer3.GetUntrimmedBounds();
			width3= bounds.size.x;
			height3= bounds.size.y;
	        float scale = Mathf.Min(Mathf.Min(250/bounds.size.x, 250/bounds.size.y), 1f);
	        spriteLayer3.scale = new Vector3(scale, scale, 1);
		}
		else
		{
			spriteLayer3.gameObject.SetActive(false);
		}
		
		textDimens0.text = ""+width+"x"+height;
		textDimens1.text = ""+width1+"x"+height1;
		textDimens2.text = ""+width2+"x"+height2;
		textDimens3.text = ""+width3+"x"+height3;
		textDimens0.Commit();
		textDimens1.Commit();
		textDimens2.Commit();
		textDimens3.Commit();

		// Layer 1's size becomes the reference: with layers 1 and 2 at 64x64 and layer 3 at 64x32,
		// layer 2 turns green and layer 3 red; a missing layer counts as 0x0.
		width= width1;
		height= height1;

		textDimens1.color = (width1==width && height1==height)? colorGreen:colorRed;
		textDimens2.color = (width2==width && height2==height)? colorGreen:colorRed;
		textDimens3.color = (width3==width && height3==height)? colorGreen:colorRed;
	}
	
	/// <summary>
	/// Past 50 in the plain range it switches to the underscore range at 0; the underscore range
	/// has no upper limit here.
	/// </summary>
	public void ClickNext()
	{
		current_image_index++;

		if(checkOriginal && current_image_index>50)
		{
			checkOriginal= false;
			current_image_index= 0;
		}

		SetSprite(current_image_index);
	}

	/// <summary>
	/// Below 1 in the plain range wraps to 50; below 0 in the underscore range returns to plain
	/// object 50.
	/// </summary>
	public void ClickPrev()
	{
		current_image_index--;
		if(checkOriginal)
		{
			if(current_image_index<1)
				current_image_index= 50;
		}
		else
		{
			if(current_image_index<0)
			{
				checkOriginal= true;
				current_image_index= 50;
			}
		}

		SetSprite(current_image_index);
	}

	/// <summary>
	/// For each map line's first field, records whether TextureHolder has
	/// Level_&lt;level&gt;/&lt;layer&gt;/&lt;name&gt; and its pixel size in that layer's fields of
	/// the shared entry. Reading stops at the first empty line, and a missing texture is logged and
	/// leaves the layer's exists flag false.
	/// </summary>
	private void LoadAsset(TextAsset asset, int layer)
	{
		StringReader reader;
        reader = new StringReader(asset.text);
        string line = reader.ReadLine();
        while (line != null && line.Length>0)
        {
	        string[] texts = line.Split(' ');
	        if(texts != null && texts.Length>0)
	        {
	        	objectName = texts[0];
				Texture texture= TextureHolder.GetTexture("Level_"+level+"/"+layer+"/"+objectName);
				if(texture!=null)
				{
					TextureInfo info= null;
					if(!dict.TryGetValue(objectName, out info))
					{
						info = new TextureInfo();
						dict.Add(objectName, info);
					}

					if(layer==1)
					{
						info.exists1 = true;
						info.width1= texture.width;
						info.height1= texture.height;
					}
					if(layer==2)
					{
						info.exists2 = true;
						info.width2= texture.width;
						info.height2= texture.height;
					}
					if(layer==3)
					{
						info.exists3 = true;
						info.width3= texture.width;
						info.height3= texture.height;
					}
				}
				else
				{
					Debug.LogError("Texture: Level_"+level+"/"+layer+"/"+objectName+"   does'nt exists");
				}
	        }
			line = reader.ReadLine();
        }
	}

	/// <summary>
	/// Layer 1 keeps its own image, and layer 2 or 3 reuses layer 1 when width and height match;
	/// otherwise layer 3 may reuse layer 2. Each reused image is flagged and its png deleted from
	/// disk; only sizes are compared, not pixels, and a layer the object lacks keeps layerN null.
	/// </summary>
	void Prepare()
	{
    	foreach (KeyValuePair<string, TextureInfo> kpair in dict)
    	{
    		TextureInfo info= kpair.Value;

    		if(info.exists1)
    		{
    			info.layer1= "1";
				if(info.exists2 && info.width1==info.width2 && info.height1==info.height2)
				{
					info.layer2= "1";
					info.delete2= true;
					FileInfo f= new FileInfo("/Users/user/Documents/U/"+folderName+"/Assets/Resources/Level_"+level+"/2/"+kpair.Key+".png");
					f.Delete();
				}
				if(info.exists3 && info.width1==info.width3 && info.height1==info.height3)
				{
					info.layer3= "1";
					info.delete3= true;
					FileInfo f= new FileInfo("/Users/user/Documents/U/"+folderName+"/Assets/Resources/Level_"+level+"/3/"+kpair.Key+".png");
					f.Delete();
				}
			}

			// Skipped when layer 2 already reuses layer 1, so layer 3 is then compared only with
			// layer 1.
			if(info.exists2 && !info.delete2)
			{
				info.layer2= "2";
				if(info.exists3 && info.width2==info.width3 && info.height2==info.height3)
				{
					info.layer3= "2";
					info.delete3= true;
					FileInfo f= new FileInfo("/Users/user/Documents/U/"+folderName+"/Assets/Resources/Level_"+level+"/3/"+kpair.Key+".png");
					f.Delete();
				}
			}

			if(info.exists3 && !info.delete3)
			{
				info.layer3= "3";
			}

			Log.e(""+kpair.Key+" "+info.layer1+" "+info.layer2+" "+info.layer3);
    	}

	}
	
	/// <summary>
	/// Writes each map line with its chosen layer appended, e.g. "12 a b" becomes "12 a b 2", to a
	/// temporary _&lt;level&gt;_&lt;layer&gt;.txt, then copies it over
	/// &lt;level&gt;_&lt;layer&gt;.txt and deletes the temporary file. Lines with no dict entry are
	/// logged and left out, and reading stops at the first empty line.
	/// </summary>
	void SaveAsset(TextAsset asset, int layer)
	{
		FileInfo f= new FileInfo("/Users/user/Documents/U/"+folderName+"/Assets/Resources/MAPS/_"+level+"_"+layer+".txt");
				StreamWriter writer = new StreamWriter(f.OpenWrite());

		StringReader reader;
        reader = new StringReader(asset.text);
        string line = reader.ReadLine();
        while (line != null && line.Length>0)
        {
	        string[] texts = line.Split(' ');
	        if(texts != null && texts.Length>0)
	        {
	        	objectName = texts[0];
				TextureInfo info= null;
				if(dict.TryGetValue(objectName, out info))
				{
					if(layer==1)
						writer.WriteLine(line+" "+info.layer1);
					if(layer==2)
						writer.WriteLine(line+" "+info.layer2);
					if(layer==3)
						writer.WriteLine(line+" "+info.layer3);
				}
				else
				{
					Debug.LogError("TextureInfo: "+texts[0]+"   does'nt exists");
				}
	        }
			line = reader.ReadLine();
        }
		writer.Close();

		FileInfo f2= new FileInfo("/Users/user/Documents/U/"+folderName+"/Assets/Resources/MAPS/_"+level+"_"+layer+".txt");
		f2.CopyTo("/Users/user/Documents/U/"+folderName+"/Assets/Resources/MAPS/"+level+"_"+layer+".txt",true);
		f2.Delete();

	}
	
	/// <summary>
	/// Handles levels 1 through Constants.LEVELS in order, clearing dict first so sizes from one
	/// level never mix into the next. All three LoadAsset calls must finish before Prepare, and
	/// Prepare before the SaveAsset calls, since each step reads what the earlier ones set.
	/// </summary>
	public void Save()
	{
        for(int i=1; i<=Constants.LEVELS; i++)
		{
			dict.Clear();
			level= i;
			LoadAsset(Resources.Load("MAPS/"+i+"_1") as TextAsset, 1);
			LoadAsset(Resources.Load("MAPS/"+i+"_2") as TextAsset, 2);
			LoadAsset(Resources.Load("MAPS/"+i+"_3") as TextAsset, 3);
			Prepare();
			SaveAsset(Resources.Load("MAPS/"+i+"_1") as TextAsset, 1);
			SaveAsset(Resources.Load("MAPS/"+i+"_2") as TextAsset, 2);
			SaveAsset(Resources.Load("MAPS/"+i+"_3") as TextAsset, 3);
			Log.e("SAVE Complete LEVEL "+level);
		}
	}
}
