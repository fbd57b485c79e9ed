// Stand-in for the Unity engine (not the real one): the life cycle, scene loading, time, input,
// saved preferences and the immediate GUI, with the host side that example/ and the tests use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host side: scenes are registered by the host, built on load, and run a frame at a time.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> sounds = new List<string>();
		public static bool quit;
		/// <summary>
		/// Runs each frame after Start and before Update, where the engine's physics would.
		/// </summary>
		public static Action physics;
		internal static List<Object> doomed = new List<Object>();
		internal static object pendingLevel;
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static List<Component> waking;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// The objects of the scene, not the prefabs or what is destroyed.
		/// </summary>
		public static IEnumerable<GameObject> Live()
		{
			return objects.Where(o => o.live && !o.destroyed);
		}

		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>
		/// Takes an object and its children out of the scene, to be kept as a prefab.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (Transform t in go.GetComponentsInChildren(typeof(Transform)))
				t.gameObject.live = false;
			return go;
		}

		/// <summary>
		/// Clears the scene, time, input, sounds and saved preferences; scenes stay registered.
		/// </summary>
		public static void Reset(int seed)
		{
			Unload();
			Time.time = 0;
			Input.Clear();
			Input.buttons = new bool[3];
			Input.mousePosition = new Vector3();
			Input.axes.Clear();
			PlayerPrefs.values.Clear();
			sounds.Clear();
			quit = false;
			pendingLevel = null;
			Random.seed = seed;
		}

		static void Unload()
		{
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			doomed.Clear();
		}

		/// <summary>
		/// Builds the scene at once: the old one goes, and Awake then Main run for each new
		/// component when the whole scene stands.
		/// </summary>
		public static void Load(object level)
		{
			KeyValuePair<string, Action> scene = level is int ? scenes[(int)level] : scenes.First(s => s.Key == (string)level);
			Unload();
			Application.loadedLevelName = scene.Key;
			waking = new List<Component>();
			scene.Value();
			List<Component> built = waking;
			waking = null;
			built.ForEach(Wake);
		}

		internal static void Wake(Component c)
		{
			if (waking != null)
				waking.Add(c);
			else if (c.gameObject.live && !c.destroyed)
			{
				Call(c, "Awake");
				Call(c, "Main");
			}
		}

		/// <summary>
		/// Calls a script's method, if it has one that takes the arguments given. An exception is
		/// printed and the frame goes on, as in the engine.
		/// </summary>
		internal static void Call(Component c, string name, object argument = null)
		{
			if (!(c is MonoBehaviour))
				return;
			string key = c.GetType().FullName + "." + name + (argument == null ? "" : "1");
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (argument == null ? 0 : 1));
			try
			{
				if (m != null)
					m.Invoke(c, argument == null ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(c.GetType().Name + "." + name + ": " + e.InnerException);
			}
		}

		static void Each(string name, bool starting = false)
		{
			MonoBehaviour[] live = Live().SelectMany(o => o.components).OfType<MonoBehaviour>()
				.Where(b => b.enabled && !b.destroyed && b.started != starting).ToArray();
			foreach (MonoBehaviour b in live)
			{
				b.started = true;
				Call(b, name);
			}
		}

		/// <summary>
		/// One frame at 60 a second: Start where due, the host's contacts, Update, LateUpdate and
		/// OnGUI; then what was destroyed goes and a level asked for is loaded.
		/// </summary>
		public static void Frame()
		{
			Time.deltaTime = 1 / 60f;
			Time.time += Time.deltaTime;
			Each("Start", true);
			if (physics != null)
				physics();
			Each("Update");
			Each("LateUpdate");
			GUI.drawn.Clear();
			Each("OnGUI");
			foreach (Object o in doomed.ToArray())
				Kill(o);
			doomed.Clear();
			Input.Clear();
			if (pendingLevel != null)
			{
				object level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		static void Kill(Object o)
		{
			o.destroyed = true;
			if (o is Component)
			{
				((Component)o).gameObject.components.Remove((Component)o);
				return;
			}
			GameObject go = (GameObject)o;
			go.transform.parent = null;
			foreach (Component c in go.GetComponentsInChildren(typeof(Component)))
			{
				c.destroyed = c.gameObject.destroyed = true;
				objects.Remove(c.gameObject);
			}
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Space, LeftShift, Return, Escape }

	/// <summary>
	/// Set by the host for a frame; key downs, button releases and typed text last one frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool[] buttons = new bool[3];
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static bool[] buttonsUp = new bool[3];
		public static bool anyKeyDown;
		public static string typed;

		internal static void Clear()
		{
			keysDown.Clear();
			buttonsUp = new bool[3];
			anyKeyDown = false;
			typed = null;
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetMouseButton(int button)
		{
			return buttons[button];
		}

		public static bool GetMouseButtonUp(int button)
		{
			return buttonsUp[button];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	/// <summary>
	/// Kept in memory; a missing key reads 0 or "".
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static string GetString(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>
		/// The level is loaded at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
		public static bool showCursor = true;
	}

	/// <summary>
	/// Keeps what was drawn in the last OnGUI pass, for the host to show.
	/// </summary>
	public static class GUI
	{
		public static List<string> drawn = new List<string>();

		public static void Label(Rect position, Texture image)
		{
			drawn.Add("Label " + image);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add("DrawTexture " + image);
		}

		/// <summary>
		/// Returns what the host typed this frame, cut to maxLength, else the text given.
		/// </summary>
		public static string TextField(Rect position, string text, int maxLength)
		{
			if (Input.typed != null)
				text = Input.typed.Length > maxLength ? Input.typed.Substring(0, maxLength) : Input.typed;
			drawn.Add("TextField " + text);
			return text;
		}
	}
}
