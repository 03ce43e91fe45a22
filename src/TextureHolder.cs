using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Textures loaded ahead by the loading screen, by their resource path.
/// </summary>
public class TextureHolder
{
	private static Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

	public static void Clear()
	{
		textures.Clear();
	}

	public static void LoadTexture(string path)
	{
		textures[path] = Resources.Load(path) as Texture;
	}

	/// <summary>
	/// The texture loaded ahead, else loaded now; null when there is none.
	/// </summary>
	public static Texture GetTexture(string path)
	{
		Texture texture;
		if(textures.TryGetValue(path, out texture))
		{
			return texture;
		}
		return Resources.Load(path) as Texture;
	}
}
