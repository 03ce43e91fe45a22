/*
 * Base for every test class: its constructor resets the scene and all shared statics, and its
 * helpers build components, text meshes, sprites and resource files. Parallel runs are off because
 * every test shares these statics.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with fresh progress and the shipped resources.
/// </summary>
public abstract class Scene
{
	protected static readonly string Shipped = FindResources();

	/// <summary>
	/// xUnit creates a new instance for each test, so this reset runs before each one, and a change
	/// a test makes to a static lasts only for that test.
	/// </summary>
	protected Scene()
	{
		// Loading an empty level and stepping once clears the objects left by the previous test.
		Application.LoadLevel("Test");
		Host.Step(0);
		PlayerPrefs.DeleteAll();
		Resources.folder = Shipped;
		TextureHolder.Clear();
		AudioSource.played.Clear();
		ExchangeData.level = null;
		ExchangeData.quest = null;
		Translate.EN = true;
		Constants.DEBUG_SELECT = false;
		Constants.ITEMS_TO_FIND = 0;
		Constants.GL_VERSION = 2;
		MusicManager.musicEnabled = true;
		SoundManager.soundEnabled = true;
	}

	/// <summary>
	/// Wires the component before its Awake, as a scene does.
	/// </summary>
	protected static T Make<T>(Action<T> wire = null) where T : Component, new()
	{
		GameObject gameObject = new GameObject();
		// The object stays inactive until wiring is done, so the component's Awake sees the wired
		// fields.
		gameObject.SetActive(false);
		T component = gameObject.AddComponent<T>();
		if (wire != null) wire(component);
		gameObject.SetActive(true);
		return component;
	}

	protected static tk2dTextMesh Text() { return Make<tk2dTextMesh>(); }
	protected static tk2dSprite Sprite() { return Make<tk2dSprite>(); }
	protected static string Name(tk2dBaseSprite sprite) { return sprite.CurrentSprite.name; }

	/// <summary>
	/// Writes a png header of the given size.
	/// </summary>
	protected static void Png(string path, int width, int height)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		// Width and height go big-endian into bytes 16–19 and 20–23, where a PNG header keeps the
		// image size; the other bytes stay zero. For a width of 500 (0x1F4), byte 18 gets 0x01 and
		// byte 19 gets 0xF4.
		byte[] bytes = new byte[24];
		for (int i = 0; i < 4; i++)
		{
			bytes[19 - i] = (byte)(width >> (8 * i));
			bytes[23 - i] = (byte)(height >> (8 * i));
		}
		File.WriteAllBytes(path + ".png", bytes);
	}

	protected static void Write(string path, string text)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
	}

	private static string FindResources()
	{
		// Climbs up from the test binaries until it finds a folder holding Assets/Resources.
		string folder = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(folder, "Assets", "Resources")))
		{
			folder = Path.GetDirectoryName(folder);
		}
		return Path.Combine(folder, "Assets", "Resources");
	}
}
