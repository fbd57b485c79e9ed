// Shared by the tests: each starts on a clean engine, with the game's statics as the program
// starts, and drives the scenes through the example host as the program does.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	static readonly Dictionary<FieldInfo, object> statics = typeof(levelGen).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	protected GameTest()
	{
		foreach (KeyValuePair<FieldInfo, object> s in statics)
			s.Key.SetValue(null, s.Value);
		Engine.Reset(1);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands)
			Host.Do(c);
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Text(string name)
	{
		return Find<GUIText>(name).text;
	}

	protected static string Icon(string name)
	{
		return Find<GUITexture>(name).texture.name;
	}

	/// <summary>
	/// Loads a scene and runs its first frame.
	/// </summary>
	protected static void Open(object scene)
	{
		Host.Start(scene);
		Engine.Frame();
	}

	protected static Transform Player
	{
		get { return GameObject.FindWithTag("Player").transform; }
	}

	/// <summary>
	/// An object tagged as the scripts read it, where the player stands, for a touch.
	/// </summary>
	protected static GameObject Thing(string tag, float z = 0)
	{
		GameObject thing = new GameObject(tag) { tag = tag };
		thing.transform.position = Player.position + new Vector3(0, 0, z);
		return thing;
	}

	protected static GameObject[] Tagged(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag);
	}

	/// <summary>
	/// Takes the level's own enemies away but the one kept, so that only those a test places act.
	/// </summary>
	protected static void ClearEnemies(GameObject kept = null)
	{
		foreach (GameObject enemy in Tagged("enemy").Where(e => e != kept))
			Object.Destroy(enemy);
		Engine.Frame();
	}

	protected static GameObject Place(Transform prefab, Vector3 position)
	{
		return ((Transform)Object.Instantiate(prefab, position, Quaternion.identity)).gameObject;
	}

	protected static levelGen Generator
	{
		get { return Find<levelGen>("levelGen"); }
	}
}
