using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the host example, as a player types commands; each game starts from a fresh process state.</summary>
public class Game
{
	readonly List<string> lines = new List<string>();
	readonly Host host;

	public Game(params string[] prefs)
	{
		Reset();
		Engine.Output = lines.Add;
		host = new Host();
		for (int i = 0; i + 1 < prefs.Length; i += 2) PlayerPrefs.SetInt(prefs[i], int.Parse(prefs[i + 1]));
	}

	static List<KeyValuePair<FieldInfo, object>> firstValues;

	/// <summary>Static fields back to their first values (collections copied afresh), as in a newly started game.</summary>
	static void Reset()
	{
		if (firstValues == null)
		{
			firstValues = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Type type in new[] { typeof(Engine), typeof(GameController) }.SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters))
			{
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) firstValues.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
			}
		}
		foreach (var v in firstValues)
		{
			object value = v.Value is Array ? ((Array)v.Value).Clone() : v.Value is ICollection ? Activator.CreateInstance(v.Value.GetType(), v.Value) : v.Value;
			v.Key.SetValue(null, value);
		}
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public List<string> Run(params string[] commands)
	{
		lines.Clear();
		foreach (string c in commands) host.Run(c);
		return lines.ToList();
	}

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>The first object of that name in the scene.</summary>
	public static GameObject Find(string name) { return Engine.SceneObjects.First(o => o.name == name); }

	/// <summary>Commands that shoot an arrow into each target named, then wait for the next arrow.</summary>
	public static string[] Shots(params string[] targets) { return targets.SelectMany(t => new[] { "shoot", "hit " + t, "wait 3" }).ToArray(); }

	/// <summary>The screen lines that show prints, without the rest of the output.</summary>
	public List<string> Show() { return Run("show"); }
}
