// The engine's host part: builds each scene that the engine would load, from blank placeholder
// objects carrying the game's components, with the names, tags and child paths that src/ looks up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// prefab field -> the tag that the scripts read on it
	static readonly Dictionary<string, string> tags = Pairs(
		"bubbleGun bubblePickup flameGun firePickup rocketGun rocketPickup pewGun pewPickup spreadGun spreadPickup " +
		"rockGun rockPickup waterGun waterPickup disintGun disintPickup vuvuGun vuvuPickup spGun spGunPickup " +
		"spcanGun spCannonPickup footballPrefab footballPickup cowboyPrefab cowboyPickup pylonPrefab pylonPickup " +
		"vikingPrefab vikingPickup popePrefab popePickup squidPrefab squidPickup tophatPrefab tophatPickup " +
		"slugPrefab slugPickup capRedPrefab capRedPickup capGrnPrefab capGrnPickup capBluPrefab capBluPickup " +
		"capPrpPrefab capPrpPickup capThrow canisterThrow deathBubPF deathBubble healBubPF healBubble " +
		"keyDrop aKey rockDrop rockPickup newRock rockPickup vertDoor aDoor horizDoor aDoor " +
		"bubblePickUp bubblePickup firePickUp firePickup rocketPickUp rocketPickup rockPickUp rockPickup " +
		"spreadPickUp spreadPickup soakerPickUp waterPickup pewPickUp pewPickup disintPickUp disintPickup " +
		"vuvuPickUp vuvuPickup spcPickUp spCannonPickup spgPickUp spGunPickup aPylon pylonPickup " +
		"aFootball footballPickup aCowboy cowboyPickup aViking vikingPickup aPope popePickup aSquid squidPickup " +
		"aTophat tophatPickup aSlug slugPickup redCap capRedPickup grnCap capGrnPickup bluCap capBluPickup " +
		"prpCap capPrpPickup");

	// enemy prefab -> its own script, and for the walkers the shooting script on their child "gun"
	static readonly Dictionary<string, Type[]> enemies = new Dictionary<string, Type[]>
	{
		{ "simpleTurret", new[] { typeof(turretControl) } },
		{ "fireTurret", new[] { typeof(turretControl2) } },
		{ "rocketTurret", new[] { typeof(RocketTurretControl) } },
		{ "badGuy", new[] { typeof(basicEnemyControl), typeof(enemyShotControl) } },
		{ "fireGuy", new[] { typeof(basicEnemyControl), typeof(enemyFireControl) } },
		{ "rocketGuy", new[] { typeof(basicEnemyControl), typeof(enemyShotControlRocket) } },
		{ "chaser", new[] { typeof(chaserMove) } },
	};

	// the player's guns: child name, then the tag that activateWeapon finds
	static readonly string[] guns = ("BubbleGun bubbleGun Flamethrower flameThrower RocketLauncher rocketLauncher " +
		"PewPew pewPew Scattergun spreadGun LemonRock rock SuperSoaker waterGun Disintergrator disintGun " +
		"Vevuzela vuvu SpaceGun spGun SpaceCannon spCannon").Split(' ');
	static readonly string[] hats = "football cowboy pylon viking pope squid tophat slug".Split(' ');
	// what a kill of any enemy but the boss scores
	const int enemyScore = 10;

	// placeholders made for the scene being built, by field
	static Dictionary<string, object> made = new Dictionary<string, object>();

	static Dictionary<string, string> Pairs(string table)
	{
		string[] words = table.Split(' ');
		return Enumerable.Range(0, words.Length / 2).ToDictionary(i => words[2 * i], i => words[2 * i + 1]);
	}

	/// <summary>
	/// In build order: 0 logo, 1 zoop, 2 boss, 3 win; then the scenes loaded by name.
	/// </summary>
	public static void Register()
	{
		Add("logo", () => Make("logo", null, null, typeof(AudioSource), typeof(logoLightFlash)));
		Add("zoop", Level);
		Add("boss", Boss);
		Add("win", () => End(typeof(Quit3)));
		Add("title", Title);
		Add("cinema", Cinema);
		Add("credits", () => Make("credits", null, null, typeof(AudioSource), typeof(scrollCredits)));
		Add("how2play", () =>
		{
			Make("slides", null, null, typeof(GUITexture), typeof(how2play));
			Make("Next", null, null, typeof(GUIText), typeof(textNext));
			Make("Back", null, null, typeof(GUIText), typeof(textBack));
			Button("Menu", typeof(ReturnToMenu));
		});
		Add("killScreen", () => End(typeof(Quit2), typeof(RePlay)));
		Add("highScores", () =>
		{
			Make("table", null, null, typeof(GUIText), typeof(highScoreText));
			Button("Menu", typeof(ReturnToMenu));
		});
	}

	static void Add(string name, Action build)
	{
		Engine.AddScene(name, () =>
		{
			made.Clear();
			build();
		});
	}

	static void Title()
	{
		Button("Play", typeof(Play));
		Button("Quit", typeof(Quit));
		Button("How to play", typeof(text2how2));
		Button("Credits", typeof(text2credits));
		Button("High scores", typeof(text2highScores));
		Make("records", null, null, typeof(GUIText), typeof(initPrefs));
		Make("zoop", null, null, typeof(Animation), typeof(armWaveTitleScreen));
		Make("Main Camera", "MainCamera", null, typeof(Camera), typeof(spinCam));
	}

	static void Cinema()
	{
		Make("movie", null, null, typeof(AudioSource), typeof(moviePlz));
		GameObject screen = Make("screen", null, null, typeof(Renderer), typeof(AudioSource), typeof(moviePlay));
		screen.GetComponent<Renderer>().material.mainTexture = new MovieTexture { name = "mainTexture" };
	}

	static void Level()
	{
		Player();
		Make("fallout", "fallout", null, typeof(Collider));
		// itemGenSeed spans the pickups' whole roll range, 0 to 101
		levelGen generator = Make("levelGen", null, null, typeof(levelGen)).GetComponent<levelGen>();
		generator.itemGenSeed = 102;
		generator.canHaveChasers = true;
	}

	static void Boss()
	{
		Player();
		GameObject terminal = Make("terminal", "Boss", null, typeof(Collider), typeof(enemyHealth));
		terminal.transform.position = new Vector3(0, 2, -30);
		enemyHealth boss = terminal.GetComponent<enemyHealth>();
		boss.health = 500;
		boss.isBoss = true;
		boss.scoreFor = 500;
		Type[] guards = { typeof(turretControlB), typeof(turretControl2B), typeof(RocketTurretControlB) };
		for (int i = 0; i < guards.Length; i++)
		{
			GameObject guard = Make(guards[i].Name, "enemy", null, typeof(Collider), typeof(enemyHealth), guards[i]);
			guard.GetComponent<enemyHealth>().scoreFor = enemyScore;
			guard.transform.position = new Vector3(i * 10 - 10, 3.1f, -25);
			Spawn(Make("turrentGun", null, guard.transform).transform);
		}
		Make("bossHealth", null, null, typeof(GUIText), typeof(bossHealthGUI));
	}

	static void End(params Type[] buttons)
	{
		Make("score", null, null, typeof(GUIText), typeof(endStats2));
		Button("Ok", buttons[0]);
		if (buttons.Length > 1)
			Button("Restart", buttons[1]);
		Make("records", null, null, typeof(GUIText), typeof(endStats));
	}

	/// <summary>
	/// The player rig and the HUD, as the level scenes hold them.
	/// </summary>
	static void Player()
	{
		GameObject player = Make("Player", "Player", null, typeof(AudioSource), typeof(Collider));
		player.transform.position = new Vector3(0, 2, 0);
		// looking straight down, kept 18 above the player by the host; not its child, since a camera
		// that turned with the player would turn the pointer's point with it, and the player would spin
		GameObject cam = Make("Main Camera", "MainCamera", null, typeof(Camera));
		cam.transform.position = new Vector3(0, 20, 0);
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		Make("zoop", null, player.transform, typeof(Animation));
		for (int i = 0; i < guns.Length; i += 2)
			Spawn(Make(guns[i], guns[i + 1], player.transform, typeof(Renderer)).transform);
		Spawn(Make("gun", null, player.transform).transform);
		foreach (string hat in hats)
			Make(hat, hat, player.transform, typeof(Renderer));
		Add(player, typeof(PlayerController));

		Make("health", null, null, typeof(GUITexture), typeof(HealthControl));
		Make("score", null, null, typeof(GUIText), typeof(ScoreControl));
		Make("floor", null, null, typeof(GUIText), typeof(floorDisplay));
		Make("key", null, null, typeof(GUITexture), typeof(keyControl));
		Make("weapon", "weaponHUD", null, typeof(GUITexture), typeof(weaponDisplay));
		Make("capsule", null, null, typeof(GUITexture), typeof(canisterControl));
		Make("flavour", null, null, typeof(GUIText), typeof(flavourTextHolder));
		Make("flavour2", null, null, typeof(GUIText), typeof(flavourTextHolder2));
		Make("cursor", null, null, typeof(cursor));
		Make("weapons", null, null, typeof(weaponControl));
	}

	static void Button(string name, Type script)
	{
		Make(name, null, null, typeof(GUIText), script).GetComponent<GUIText>().text = name;
	}

	static void Spawn(Transform gun)
	{
		gun.localPosition = new Vector3(0, 0, 0.5f);
		Make("spawnPoint", null, gun).transform.localPosition = new Vector3(0, 0, 0.5f);
	}

	static GameObject Make(string name, string tag, Transform parent, params Type[] scripts)
	{
		GameObject go = new GameObject(name);
		go.tag = tag ?? "Untagged";
		go.transform.parent = parent;
		return Add(go, scripts);
	}

	static GameObject Add(GameObject go, params Type[] scripts)
	{
		foreach (Type t in scripts)
			Fill(go.AddComponent(t));
		return go;
	}

	/// <summary>
	/// Gives each empty art or prefab field of a script a blank placeholder named after the field.
	/// </summary>
	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(c) != null || f.DeclaringType.Assembly != typeof(levelGen).Assembly)
				continue;
			if (f.FieldType == typeof(Transform))
				f.SetValue(c, Prefab(f.Name).transform);
			else if (typeof(Texture).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(AudioClip))
			{
				object asset;
				if (!made.TryGetValue(f.FieldType.Name + f.Name, out asset))
				{
					made[f.FieldType.Name + f.Name] = asset = Activator.CreateInstance(f.FieldType);
					((UnityEngine.Object)asset).name = f.Name;
				}
				f.SetValue(c, asset);
			}
		}
	}

	/// <summary>
	/// A blank prefab kept out of the scene, with a Rigidbody and a Collider, and the tag, scripts
	/// and children that the scripts look for on it.
	/// </summary>
	static GameObject Prefab(string name)
	{
		object had;
		if (made.TryGetValue(name, out had))
			return (GameObject)had;
		GameObject go = new GameObject(name);
		made[name] = go;
		string tag;
		go.tag = tags.TryGetValue(name, out tag) ? tag : enemies.ContainsKey(name) ? "enemy" : "Untagged";
		Add(go, typeof(Rigidbody), typeof(Collider));
		Type[] scripts;
		if (name.StartsWith("room"))
		{
			Make("wall", "wall", go.transform, typeof(wallDefense), typeof(Collider));
			Make("door", null, go.transform, typeof(doorControl));
		}
		else if (tag == "aDoor")
		{
			foreach (string part in new[] { "VertDoor", "lockedDoor", "lockedDoor2" })
				Make(part, null, go.transform, typeof(Animation));
		}
		else if (name == "capThrow")
			Add(go, typeof(canisterCollide));
		else if (enemies.TryGetValue(name, out scripts))
		{
			Add(go, typeof(enemyHealth), scripts[0]).GetComponent<enemyHealth>().scoreFor = enemyScore;
			if (name == "chaser")
				Make("body", "chaser", go.transform, typeof(Collider));
			else if (scripts.Length > 1)
				Spawn(Make("gun", null, Add(go, typeof(Animation)).transform, scripts[1]).transform);
			else
				Spawn(Make("turrentGun", null, go.transform).transform);
		}
		return Engine.Prefab(go);
	}
}
