// The host example: does Unity's part and no more. It loads scenes, runs the frames, turns typed commands
// into taps and drags, delivers the collisions and animator states Unity would, and prints the screen as text.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Script names given after the scene name in a load command; while set, the next scene built
	/// gets only these scripts, and any scene name is accepted.
	/// </summary>
	string[] scriptsInstead;

	public Host()
	{
		// The hook gives no builder for a name the scene table lacks unless an override list is
		// pending; otherwise it gives an action that builds the scene.
		Engine.Scenes = name => scriptsInstead == null && !Scenes.Exists(name) ? null : (Action)(() =>
		{
			Engine.Print("scene: " + name);
			Scenes.Build(name, scriptsInstead);
			// Cleared after building, so the override covers a single load.
			scriptsInstead = null;
		});
	}

	public static void Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Host host = new Host();
		string line;
		while ((line = input.ReadLine()) != null) host.Run(line);
	}

	/// <summary>Runs one command line.</summary>
	public void Run(string line)
	{
		// Text after # is dropped and words split on spaces and tabs, so "tap 640 400 # middle"
		// gives tap, 640, 400; blank or comment-only lines do nothing.
		string[] w = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "load":
				scriptsInstead = w.Length > 2 ? w.Skip(2).ToArray() : null;
				// LoadLevel only stores the name as pending, so a frame follows in which the
				// engine can take it up.
				Application.LoadLevel(w[1]);
				Frames(1);
				break;
			case "click": Click(w[1]); break;
			case "tap": Tap(new Vector3(Number(w[1]), Number(w[2]), 0)); break;
			case "shoot": Shoot(w.Length > 2 ? Number(w[1]) : 0, w.Length > 2 ? Number(w[2]) : 0); break;
			case "hit": Hit(w[1], w.Length > 3 ? Number(w[2]) : 0, w.Length > 3 ? Number(w[3]) : 0); break;
			// Seconds become frames at 60 per second: wait 1.5 runs 90 frames.
			case "wait": Frames((int)Math.Round(Number(w[1]) * 60)); break;
			case "set": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
			case "show": Show(); break;
			default: Engine.Print("unknown command: " + w[0]); break;
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Step(); }

	static GameObject Active(string name, Func<GameObject, bool> also)
	{
		GameObject o = Engine.SceneObjects.FirstOrDefault(g => g.name == name && g.activeInHierarchy && also(g));
		if (o == null) Engine.Print("not found: " + name);
		return o;
	}

	static void Click(string name)
	{
		// Existing rather than GetComponent, so only objects that already hold a GUITexture count.
		GameObject o = Active(name, g => Engine.Existing<GUITexture>(g) != null);
		if (o == null) return;
		Rect r = o.guiTexture.GetScreenRect();
		// A GUITexture at (0.5, 0.5) with inset (0, 0, 100, 100) covers x 640 to 740 and y 400 to
		// 500, so the tap lands at (690, 450).
		Vector3 centre = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		if (centre.x < 0 || centre.x >= Screen.width || centre.y < 0 || centre.y >= Screen.height) Engine.Print("not on screen: " + name);
		else Tap(centre);
	}

	static void Tap(Vector3 at)
	{
		Input.mousePosition = at;
		Input.mouseDown = true;
		// Press and release fall in separate frames, so scripts see them one frame apart.
		Frames(1);
		Input.mouseUp = true;
		Frames(1);
	}

	/// <summary>Press away from the HUD, drag over a few frames, release; the bow's animator follows the game's bools.</summary>
	static void Shoot(float dx, float dy)
	{
		const int dragFrames = 10;
		Animator bow = Engine.SceneObjects.Where(g => g.name == "bowarrow1").Select(g => Engine.Existing<Animator>(g)).FirstOrDefault(a => a != null);
		// Starts at (640, 266); each of the ten frames then moves dx/10, so dx 100 releases at x
		// 740.
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 3, 0);
		Input.mouseDown = true;
		for (int i = 0; i < dragFrames; i++)
		{
			Frames(1);
			// The stub animator never moves between states by itself, so the state the game's
			// bools ask for is played here.
			if (bow != null && bow.GetBool("handUp")) bow.Play("Base Layer.bowShaking");
			Input.mousePosition += new Vector3(dx / dragFrames, dy / dragFrames, 0);
		}
		Input.mouseUp = true;
		Frames(1);
		if (bow != null && bow.GetBool("handDown")) bow.Play("Base Layer.handDownAnim");
	}

	/// <summary>The flying arrow strikes NAME, dx,dy world units from its centre.</summary>
	static void Hit(string name, float dx, float dy)
	{
		GameObject arrow = Engine.SceneObjects.LastOrDefault(g => g.name == "arr(Clone)" && Engine.Existing<Rigidbody>(g) != null);
		if (arrow == null) { Engine.Print("no arrow in flight"); return; }
		// On a placeholder, collider creates an enabled BoxCollider on demand, so placeholders
		// named NAME qualify too.
		GameObject target = Active(name, g => g.collider != null && g.collider.enabled);
		if (target == null) return;
		// The arrow is placed before the message so the target's handler sees where it struck.
		arrow.transform.position = target.transform.position + new Vector3(dx, dy, 0);
		Engine.SendMessage(target, "OnCollisionEnter", new Collision(arrow));
		Frames(1);
	}

	static void Show()
	{
		Engine.Print("screen: " + Application.loadedLevelName);
		var objects = Engine.SceneObjects.Where(g => g.activeInHierarchy).ToList();
		// Existing keeps this listing from creating textures; a texture counts if its rect
		// overlaps the screen at all.
		var shown = objects.Select(g => Engine.Existing<GUITexture>(g)).Where(t => t != null && t.enabled && OnScreen(t.GetScreenRect()));
		Engine.Print("on screen: " + string.Join(", ", shown.Select(t => t.name)));
		foreach (GameObject g in objects)
		{
			GUIText text = Engine.Existing<GUIText>(g);
			Vector3 p = g.transform.position;
			// GUIText position is read as a viewport fraction, so only texts within 0 to 1 on both
			// axes print.
			if (text != null && text.enabled && p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1) Engine.Print("text " + g.name + ": " + text.text);
			TextMesh mesh = Engine.Existing<TextMesh>(g);
			if (mesh != null && mesh.text != "") Engine.Print("text " + g.name + ": " + mesh.text);
		}
		var cameras = objects.Select(g => Engine.Existing<Camera>(g)).Where(c => c != null && c.enabled).Select(c => c.name).ToList();
		if (cameras.Count > 0) Engine.Print("cameras: " + string.Join(", ", cameras));
		Engine.Print("volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
		foreach (string key in Engine.PrefsKeys()) Engine.Print("prefs " + key + "=" + PlayerPrefs.GetInt(key));
	}

	/// <summary>
	/// True on any overlap: a rect at x -50 with width 100 still counts, since it reaches x 50.
	/// </summary>
	static bool OnScreen(Rect r) { return r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0; }
}
