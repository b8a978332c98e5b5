// The host example's scene table: which scripts each scene holds, the prefabs, and the few positions
// the scripts read but never set. Everything else a script finds is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Scripts every level scene gets, each on its own object named after it, unless the load named
	/// others.
	/// </summary>
	static readonly string[] levelScripts = { "GameController", "StatusCheck", "LevelUpScript", "levelcompleteScript", "LevelFailScript", "BowSwitcher" };
	static readonly string[] bonusScripts = { "BonusLevelComplete", "GenerateJarScript", "GenerateJarScript_1side", "generateCanonScript" };
	/// <summary>
	/// Array lengths by field name; an array field not listed here is filled as an empty array.
	/// </summary>
	static readonly Dictionary<string, int> arrayLengths = new Dictionary<string, int> { { "type1SpirteList", 4 }, { "type4SpirteList", 5 } };
	/// <summary>
	/// Jar count per level, indexed by level number so index 0 is never read; levels 4, 8 and 12
	/// have none and get the bonus scripts.
	/// </summary>
	static readonly int[] jarsInLevel = { 0, 1, 1, 3, 0, 5, 6, 5, 0, 8, 8, 4, 0, 8, 10, 12 };

	public static bool Exists(string name)
	{
		int level;
		// Five menu scenes plus level1 to level15; level0, level16 or a suffix that is not a
		// number fail.
		return new[] { "menupage", "chapterselection", "setting", "store", "upgrade" }.Contains(name)
			|| name.StartsWith("level") && int.TryParse(name.Substring(5), out level) && level >= 1 && level <= 15;
	}

	/// <summary>Fills the scene just loaded: the common objects, the scene's data, then its scripts (or the ones named instead).</summary>
	public static void Build(string name, string[] scripts)
	{
		Attach(Engine.Blank("gameConfigs"), "gameConfigs", "CBMessages", "GSConfig");
		Attach(Engine.Blank("soundclipps"), "soundcontroller");
		Attach(Engine.Blank("soundbg"), "soundcontrollerBG");
		Attach(Engine.Blank("beep"), "beepcontrol");
		if (name == "chapterselection") Chapters();
		if (name == "upgrade" || name == "store") Arrows(0.62f);
		if (name == "setting") Engine.Blank("promocode").transform.position = new Vector3(0.3f, 0, 1);
		// Level data is built whether or not scripts were named; the level's own scripts come only
		// when none were.
		if (name.StartsWith("level")) Level(int.Parse(name.Substring(5)), scripts == null);
		// Named scripts replace the table below entirely, each on its own blank.
		if (scripts != null) { foreach (string s in scripts) Attach(Engine.Blank(s), s); return; }
		switch (name)
		{
			case "menupage":
				Attach(Engine.Blank("menu"), "menuPageNew", "MenuSounds");
				foreach (string t in new[] { "type1Script", "type2script", "type3Script", "type4Script" }) Attach(Engine.Blank(t), t);
				break;
			case "chapterselection": Attach(Engine.Blank("chapterselection"), "Chapterselection"); break;
			case "setting": Attach(Engine.Blank("settings"), "settingsController"); break;
			case "upgrade":
			case "store":
				Attach(Engine.Blank("bowupgrade"), "bowupgradeScript");
				Attach(Engine.Blank("BowSlider"), "SwipeControlLevelSelection");
				Attach(Engine.Blank("loading"), "loadRotater");
				break;
		}
	}

	static void Chapters()
	{
		GameObject slider = Attach(Engine.Blank("ChapterSlider"), "SwipeControlLevelSelection");
		// Pages sit one unit apart at x 0.375 to 4.375 as children of the slider, so they keep
		// that spacing whenever its script moves it.
		for (int i = 0; i < 5; i++) Engine.Blank("Chapter" + (i + 1), slider.transform).transform.position = new Vector3(0.375f + i, 0.3f, 0);
		Arrows(0.93f);
		GameObject touch = Engine.Blank("TouchArea");
		touch.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}

	static void Arrows(float right)
	{
		Engine.Blank("left_arrow").transform.position = new Vector3(0.02f, 0.45f, 1);
		Engine.Blank("right_arrow").transform.position = new Vector3(right, 0.45f, 1);
	}

	static void Level(int level, bool withScripts)
	{
		// The arrow and jar templates come before the early return, so they exist even when
		// scripts are overridden.
		GameObject arrow = Engine.Blank("arr", null, false);
		Engine.RegisterPrefab("arr", arrow);
		GameObject jar = Attach(Engine.Blank("jar", null, false), "bottleBlastScript");
		Engine.Blank("bottle", jar.transform, false);
		Engine.RegisterPrefab("jar", jar);
		if (!withScripts) return;
		foreach (string s in levelScripts) Attach(Engine.Blank(s), s);
		Attach(Engine.Blank("crow"), "crowanimation");
		Attach(Engine.Blank("ground"), "GarbageCollision");
		// Level 2 gets four target rigs, others two, six units apart from x -9: the second rig
		// sits at (-3, 20, 60), its camera point 15 units nearer in z.
		for (int i = 0; i < (level == 2 ? 4 : 2); i++)
		{
			GameObject rig = Engine.Blank("targetrig");
			rig.transform.position = new Vector3(-9 + 6 * i, 20, 60);
			Engine.Blank("campoint", rig.transform).transform.position = new Vector3(-9 + 6 * i, 20, 45);
			GameObject target = Attach(Engine.Blank("target", rig.transform), "TargetAimScript");
			Engine.Blank("lukhaaZombie1", target.transform);
		}
		// Jars line up two units apart from x -11; from level 9 on the first is a fan, so level 9
		// has one fan and seven jars.
		for (int i = 0; i < jarsInLevel[level]; i++)
		{
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(jar);
			j.name = level >= 9 && i == 0 ? "fan" : "jar";
			if (j.name == "fan") Attach(j, "fanRotatScript");
			j.transform.position = new Vector3(-11 + 2 * i, 17, 50);
		}
		if (level == 4 || level == 8 || level == 12) foreach (string s in bonusScripts) Attach(Engine.Blank(s), s);
		if (level == 15) Attach(Engine.Blank("GameWin"), "GameWin");
	}

	/// <summary>Adds the named scripts, filling their null public fields of engine types with blanks named after the field.</summary>
	static GameObject Attach(GameObject o, params string[] scripts)
	{
		foreach (string s in scripts)
		{
			// Looks the type up by name in the game's assembly; an unknown name throws.
			Type type = typeof(GameController).Assembly.GetType(s) ?? throw new ArgumentException("no such script: " + s);
			Component script = o.AddComponent(type);
			// Only public instance fields still null after AddComponent are filled, so initialised
			// fields and value types keep their values; beepcontrol.beepclip, for one, becomes a
			// clip named beepclip.
			foreach (var field in type.GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null))
			{
				Type t = field.FieldType;
				if (t.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(t.GetElementType()))
				{
					int length;
					arrayLengths.TryGetValue(field.Name, out length);
					Array items = Array.CreateInstance(t.GetElementType(), length);
					// Elements are named after the field plus index: type1SpirteList gets
					// type1SpirteList0 to type1SpirteList3.
					for (int i = 0; i < length; i++) items.SetValue(Blank(t.GetElementType(), field.Name + i), i);
					field.SetValue(script, items);
				}
				else if (typeof(UnityEngine.Object).IsAssignableFrom(t)) field.SetValue(script, Blank(t, field.Name));
			}
		}
		return o;
	}

	static UnityEngine.Object Blank(Type type, string name)
	{
		if (type == typeof(GameObject)) return Engine.Blank(name);
		// Relies on GetComponent creating the component on the fresh blank.
		if (typeof(Component).IsAssignableFrom(type)) return Engine.Blank(name).GetComponent(type);
		// Anything else, such as a clip or texture, is built by its parameterless constructor and
		// given the name.
		UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}
}
