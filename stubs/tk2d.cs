// Stand-in for 2D Toolkit (tk2d): sprites, text meshes, buttons and sprite collections made from a
// texture, with only the members that the game's scripts call. Nothing is drawn: a sprite keeps its
// name, pixel size, scale and colour; a text mesh keeps its text. Press and Release on a button are
// the stand-in's own: the host's part.
using UnityEngine;

public class tk2dSpriteCollectionSize
{
	public static tk2dSpriteCollectionSize Explicit(float orthoSize, float targetHeight)
	{
		return new tk2dSpriteCollectionSize();
	}
}

public class tk2dSpriteDefinition
{
	public string name;
	public float width, height;
}

public class tk2dSpriteCollectionData
{
	public tk2dSpriteDefinition[] spriteDefinitions;

	/// <summary>
	/// One sprite per region of the texture, of the region's pixel size.
	/// </summary>
	public static tk2dSpriteCollectionData CreateFromTexture(Texture texture, tk2dSpriteCollectionSize size,
		string[] names, Rect[] regions, Vector2[] anchors)
	{
		tk2dSpriteCollectionData data = new tk2dSpriteCollectionData();
		data.spriteDefinitions = new tk2dSpriteDefinition[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			data.spriteDefinitions[i] = new tk2dSpriteDefinition
				{ name = names[i], width = regions[i].width, height = regions[i].height };
		}
		return data;
	}
}

public class tk2dBaseSprite : MonoBehaviour
{
	public Vector3 scale = new Vector3(1, 1, 1);
	public Color color = new Color(1, 1, 1, 1);

	public tk2dSpriteDefinition CurrentSprite { get; private set; }

	/// <summary>
	/// Sprites named in the game's own collections have no size here.
	/// </summary>
	public void SetSprite(string name)
	{
		CurrentSprite = new tk2dSpriteDefinition { name = name };
	}

	public void SetSprite(tk2dSpriteCollectionData collection, int spriteId)
	{
		CurrentSprite = collection.spriteDefinitions[spriteId];
	}

	public Bounds GetUntrimmedBounds()
	{
		tk2dSpriteDefinition sprite = CurrentSprite ?? new tk2dSpriteDefinition();
		return new Bounds { size = new Vector3(sprite.width * scale.x, sprite.height * scale.y, 0) };
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dTiledSprite : tk2dBaseSprite
{
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
	public Color color = new Color(1, 1, 1, 1);
	public Vector3 scale = new Vector3(1, 1, 1);

	public void Commit()
	{
	}
}

public class tk2dButton : MonoBehaviour
{
	public delegate void ButtonHandlerDelegate(tk2dButton source);

	public event ButtonHandlerDelegate ButtonDownEvent;
	public event ButtonHandlerDelegate ButtonUpEvent;

	/// <summary>
	/// The stand-in's own: the host presses the button.
	/// </summary>
	public void Press()
	{
		if (ButtonDownEvent != null)
		{
			ButtonDownEvent(this);
		}
	}

	/// <summary>
	/// The stand-in's own: the host releases the button.
	/// </summary>
	public void Release()
	{
		if (ButtonUpEvent != null)
		{
			ButtonUpEvent(this);
		}
	}
}
