using UnityEngine;

public class Utils
{
	private static tk2dSpriteCollectionSize SIZE = tk2dSpriteCollectionSize.Explicit(1.0f, 640.0f);

	/// <summary>
	/// Puts the texture at path on the sprite, whole; false when there is no such texture.
	/// </summary>
	public static bool Load(tk2dSprite sprite, string path)
	{
		Texture texture = TextureHolder.GetTexture(path);
		if(texture == null)
		{
			return false;
		}

		tk2dSpriteCollectionData collection = tk2dSpriteCollectionData.CreateFromTexture(texture, SIZE,
			new string[] { path },
			new Rect[] { new Rect(0, 0, texture.width, texture.height) },
			new Vector2[] { new Vector2(texture.width / 2.0f, texture.height / 2.0f) });
		sprite.SetSprite(collection, 0);
		return true;
	}
}
