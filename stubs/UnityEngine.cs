// Stand-in for the Unity engine (UnityEngine): a plain replacement with only the members that the
// game's scripts call, so that they build and run outside Unity. Nothing is drawn or heard. The
// class Host at the end is the stand-in's own, not Unity's: it plays the host's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new Host.Call { target = this, method = methodName, due = Time.time + time });
		}

		public void CancelInvoke(string methodName)
		{
			Host.invokes.RemoveAll(c => c.target == this && c.method == methodName);
		}

		// A message goes to the most derived declaration of the name, private ones of base
		// classes included.
		internal bool Receive(string methodName)
		{
			for (Type type = GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public
					| BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(this, null);
					return true;
				}
			}
			return false;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size;
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject()
		{
			activeSelf = true;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeSelf)
			{
				Awake(component as MonoBehaviour);
			}
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
			{
				foreach (MonoBehaviour behaviour in Behaviours())
				{
					Awake(behaviour);
				}
			}
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				received |= behaviour.Receive(methodName);
			}
			if (!received)
			{
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal List<MonoBehaviour> Behaviours()
		{
			return components.OfType<MonoBehaviour>().ToList();
		}

		internal void Destroy()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.awoken)
				{
					behaviour.Receive("OnDestroy");
				}
			}
			destroyed = true;
			components.ForEach(component => component.destroyed = true);
		}

		private static void Awake(MonoBehaviour behaviour)
		{
			if (behaviour != null && !behaviour.awoken)
			{
				behaviour.awoken = true;
				behaviour.Receive("Awake");
			}
		}
	}

	public struct Vector2
	{
		public float x, y;

		public static readonly Vector2 zero = new Vector2(0, 0);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public static class Mathf
	{
		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
		internal string path;
	}

	/// <summary>
	/// Plays nothing: keeps the path of every clip it was given to play, in the stand-in's own list.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public static readonly List<string> played = new List<string>();

		public AudioClip clip;
		public bool loop;

		public void Play()
		{
			PlayOneShot(clip);
		}

		/// <summary>
		/// Without a clip, as in Unity, nothing plays.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null)
			{
				played.Add(clip.path);
			}
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The stand-in's own: the folder the resources are read from.
		/// </summary>
		public static string folder = "Assets/Resources";

		public static Object Load(string path)
		{
			string file = Path.Combine(folder, path);
			if (File.Exists(file + ".txt"))
			{
				return new TextAsset { text = File.ReadAllText(file + ".txt") };
			}
			if (File.Exists(file + ".png"))
			{
				// A png's width and height are the big-endian words at bytes 16 and 20.
				byte[] header = File.ReadAllBytes(file + ".png");
				return new Texture2D { width = BigEndian(header, 16), height = BigEndian(header, 20) };
			}
			if (File.Exists(file + ".wav"))
			{
				return new AudioClip { path = path };
			}
			return null;
		}

		private static int BigEndian(byte[] bytes, int at)
		{
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}

	public static class Application
	{
		internal static string levelToLoad;

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// As in Unity, the level loads when the next frame starts. Scenes are not written: loading
		/// destroys the current scene's objects, and keeps and prints the name.
		/// </summary>
		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}

	public enum KeyCode
	{
		Escape = 27,
		Home = 278,
		Menu = 319
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class SystemInfo
	{
		public static bool supportsImageEffects
		{
			get { return true; }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	/// <summary>
	/// The stand-in's own, not Unity's: the host's part. It steps frames (a pending level load, Start
	/// once, then Update, then the Invokes that are due) and presses a key for one frame.
	/// </summary>
	public static class Host
	{
		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();

		public static void Step(float deltaTime)
		{
			if (Application.levelToLoad != null)
			{
				foreach (GameObject gameObject in scene.ToList())
				{
					gameObject.Destroy();
				}
				scene.Clear();
				invokes.Clear();
				Application.loadedLevelName = Application.levelToLoad;
				Application.levelToLoad = null;
				Console.WriteLine("LoadLevel: " + Application.loadedLevelName);
			}
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;

			// Objects are destroyed only here, at a level load, so all that follows is alive.
			List<MonoBehaviour> active = scene.Where(go => go.activeSelf)
				.SelectMany(go => go.Behaviours()).Where(behaviour => behaviour.awoken).ToList();
			foreach (MonoBehaviour behaviour in active.Where(behaviour => !behaviour.started))
			{
				behaviour.started = true;
				behaviour.Receive("Start");
			}
			foreach (MonoBehaviour behaviour in active)
			{
				behaviour.Receive("Update");
			}
			Input.down.Clear();

			Call call;
			while ((call = invokes.Where(c => c.due <= Time.time).OrderBy(c => c.due).FirstOrDefault()) != null)
			{
				invokes.Remove(call);
				call.target.Receive(call.method);
			}
		}

		/// <summary>
		/// Steps frames of 1/30 s until the given time has passed.
		/// </summary>
		public static void Run(float seconds)
		{
			for (float passed = 0; passed < seconds - 0.001f; passed += 1 / 30f)
			{
				Step(1 / 30f);
			}
		}

		/// <summary>
		/// The key is down during the next frame.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			Input.down.Add(key);
		}
	}
}
