// The example host: does the engine's host part. It starts at build index 0, reads the typed
// commands of ../shared/SCENES.md from standard input, runs the frames that they ask for and prints
// what changed on the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	static GameObject touchA, touchB;
	static bool touched;
	static string scene, drawn;
	static Dictionary<Component, string> shown = new Dictionary<Component, string>();

	public static void Main()
	{
		Start(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>
	/// Registers the scenes once and loads the one given, by build index or name.
	/// </summary>
	public static void Start(object level)
	{
		if (Engine.physics == null)
			Scenes.Register();
		Engine.physics = () =>
		{
			Follow();
			Contact();
		};
		touchA = touchB = null;
		scene = drawn = null;
		Engine.Load(level);
		Report();
	}

	public static void Do(string line)
	{
		string[] words = line.Trim().Split(' ');
		string rest = line.Trim().Substring(words[0].Length).Trim();
		int button;
		KeyCode key;
		switch (words[0])
		{
		case "wait":
			Frames((int)Math.Round(Number(words[1]) * 60));
			break;
		case "click":
			GameObject clicked = Find(rest);
			if (clicked)
			{
				clicked.SendMessage("OnMouseDown");
				clicked.SendMessage("OnMouseUp");
			}
			Frames(1);
			break;
		case "type":
			Input.typed = rest;
			Frames(1);
			break;
		case "key":
			if (!Enum.TryParse(rest, true, out key))
				goto default;
			Input.keysDown.Add(key);
			Input.anyKeyDown = true;
			Frames(1);
			break;
		case "move":
			Input.axes["Horizontal"] = Number(words[1]);
			Input.axes["Vertical"] = Number(words[2]);
			Frames(1);
			Input.axes.Clear();
			break;
		case "mouse":
			Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
			Frames(1);
			break;
		case "button":
			button = int.Parse(words[1]);
			bool down = words[2] == "down";
			Input.buttons[button] = Input.anyKeyDown = down;
			Input.buttonsUp[button] = !down;
			Frames(1);
			break;
		case "touch":
			touchA = Find(words[1]);
			touchB = Engine.Live().Where(o => o != touchA && Named(o, words[2]))
				.OrderBy(o => touchA ? Vector3.Distance(o.transform.position, touchA.transform.position) : 0).FirstOrDefault();
			touched = false;
			Frames(1);
			break;
		case "show":
			Show(rest);
			return;
		default:
			Console.WriteLine("unknown command: " + line);
			return;
		}
		Report();
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	static bool Named(GameObject o, string name)
	{
		return o.name == name || o.tag == name;
	}

	static GameObject Find(string name)
	{
		return Engine.Live().FirstOrDefault(o => Named(o, name));
	}

	static Collider ColliderOf(GameObject o)
	{
		return o.GetComponent<Collider>() ?? (Collider)o.AddComponent(typeof(Collider));
	}

	/// <summary>
	/// Keeps the main camera 18 above the player, as the scene's camera does.
	/// </summary>
	static void Follow()
	{
		GameObject player = GameObject.FindWithTag("Player");
		Camera cam = Camera.main;
		if (player && cam)
			cam.transform.position = player.transform.position + new Vector3(0, 18, 0);
	}

	/// <summary>
	/// The engine's physics, by hand: the pair from the last touch meets once, then stays in
	/// contact while both exist.
	/// </summary>
	static void Contact()
	{
		if (!touchA || !touchB)
			return;
		Collider a = ColliderOf(touchA), b = ColliderOf(touchB);
		if (!touched)
		{
			touched = true;
			touchA.SendMessage("OnTriggerEnter", b);
			touchB.SendMessage("OnTriggerEnter", a);
		}
		touchA.SendMessage("OnTriggerStay", b);
		touchB.SendMessage("OnTriggerStay", a);
	}

	/// <summary>
	/// Prints a scene loaded, each GUIText and GUITexture that changed, what GUI drew and the
	/// sounds played.
	/// </summary>
	static void Report()
	{
		if (scene != Application.loadedLevelName)
		{
			scene = Application.loadedLevelName;
			shown.Clear();
			Console.WriteLine("scene " + scene);
		}
		foreach (GameObject o in Engine.Live().ToArray())
			foreach (Component c in o.GetComponents(typeof(Behaviour)).Where(c => c is GUIText || c is GUITexture))
			{
				Texture texture = c is GUITexture ? ((GUITexture)c).texture : null;
				string now = (c is GUIText ? ((GUIText)c).text : texture ? "[" + texture + "]" : "") ?? "", was;
				if (shown.TryGetValue(c, out was) ? was != now : now != "")
					Console.WriteLine(o.name + ": " + now.Replace("\n", " | "));
				shown[c] = now;
			}
		string gui = string.Join(", ", GUI.drawn);
		if (gui != drawn && gui != "")
			Console.WriteLine("GUI: " + gui);
		drawn = gui;
		Engine.sounds.ForEach(s => Console.WriteLine("sound: " + s));
		Engine.sounds.Clear();
	}

	static void Show(string name)
	{
		GameObject go = Find(name);
		if (!go)
		{
			Console.WriteLine("no " + name);
			return;
		}
		Console.WriteLine(go.name + " (" + go.tag + ") at " + go.transform.position + " turned " + go.transform.eulerAngles);
		BindingFlags fields = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		foreach (Component c in go.GetComponents(typeof(Component)))
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ",
				c.GetType().GetFields(fields).Select(f => f.Name + " " + f.GetValue(f.IsStatic ? null : c))));
	}
}
