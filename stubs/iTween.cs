// Stand-in for iTween (the tweening library the scripts call): a tween is a component on the object it moves.
// It waits "delay", then takes the keys it was given from where they are then to the target over "time" (linear).
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Moves, scales or fades the object linearly from the values it has when the delay ends; unlike
/// iTween, it always eases linearly and ignores easetype and callback keys such as oncomplete.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { none, loop }

	string kind;
	Hashtable args;
	float begin, delay, time = 1f;
	bool running, fromArgs, loop;
	Vector3 fromVector;
	float fromAlpha;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		// An odd argument count silently drops the last key here, whereas iTween logs an error and
		// returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, false); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args, false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, "fade", args, true); }

	static void Launch(GameObject target, string kind, Hashtable args, bool fromArgs)
	{
		foreach (iTween running in target.GetComponents<iTween>()) if (running.kind == kind) Destroy(running);
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.fromArgs = fromArgs;
		t.begin = Time.time;
		if (args.ContainsKey("delay")) t.delay = Convert.ToSingle(args["delay"]);
		if (args.ContainsKey("time")) t.time = Convert.ToSingle(args["time"]);
		t.loop = args.ContainsKey("looptype") && args["looptype"].Equals(LoopType.loop);
		if (fromArgs) t.Apply(1f);
	}

	void Update()
	{
		float elapsed = Time.time - begin - delay;
		if (elapsed < 0) return;
		if (!running)
		{
			running = true;
			fromVector = kind == "move" ? transform.position : transform.localScale;
			fromAlpha = Alpha;
		}
		float t = time <= 0 ? 1f : Mathf.Clamp01(elapsed / time);
		Apply(t);
		if (t < 1f) return;
		if (loop) { begin = Time.time - delay; Apply(0f); }
		else Destroy(this);
	}

	void Apply(float t)
	{
		if (kind == "fade")
		{
			object key = args.ContainsKey("alpha") ? args["alpha"] : args["a"];
			float target = Convert.ToSingle(key);
			Alpha = fromArgs ? target + (fromAlpha - target) * t : fromAlpha + (target - fromAlpha) * t;
			return;
		}
		Vector3 v = kind == "move" ? transform.position : transform.localScale;
		if (args.ContainsKey("x")) v.x = fromVector.x + (Convert.ToSingle(args["x"]) - fromVector.x) * t;
		if (args.ContainsKey("y")) v.y = fromVector.y + (Convert.ToSingle(args["y"]) - fromVector.y) * t;
		if (args.ContainsKey("z")) v.z = fromVector.z + (Convert.ToSingle(args["z"]) - fromVector.z) * t;
		if (kind == "move") transform.position = v; else transform.localScale = v;
	}

	float Alpha
	{
		get { GUITexture g = Engine.Existing<GUITexture>(gameObject); return g != null ? g.color.a : renderer.material.color.a; }
		set
		{
			GUITexture g = Engine.Existing<GUITexture>(gameObject);
			if (g != null) { Color c = g.color; c.a = value; g.color = c; }
			else { Color c = renderer.material.color; c.a = value; renderer.material.color = c; }
		}
	}
}
