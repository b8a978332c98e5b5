// Stand-in for UnityEngine (Unity 4): the engine components and assets the scripts use, as plain data.
// Nothing is drawn, simulated or animated here; sounds and Android calls are printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class GUIStyle { }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override Component Copy() { var r = (Renderer)base.Copy(); r.material = new Material { color = material.color, mainTexture = material.mainTexture }; return r; }
	}

	public class SpriteRenderer : Renderer { public Sprite sprite; }

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset = new Rect(0, 0, 100, 100);
		public Texture texture;
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public FontStyle fontStyle;
	}

	public class TextMesh : Component { public string text = ""; }
	public class ParticleSystem : Component { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public void AddForce(Vector3 force) { if (!isKinematic) velocity += force * Time.fixedDeltaTime; }
	}

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject other) { gameObject = other; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public bool Play() { return Play("default"); }
		/// <summary>
		/// Any name starts playback and returns true, and isPlaying stays true afterwards; Unity
		/// returns false for a missing clip and clears isPlaying when the clip ends.
		/// </summary>
		public bool Play(string animation) { isPlaying = true; return true; }
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		int stateHash = StringToHash("Base Layer.Idle");
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void Play(string stateName) { stateHash = StringToHash(stateName.Contains(".") ? stateName : "Base Layer." + stateName); }
		/// <summary>
		/// The layer argument is ignored here; Unity reads the state of the given layer.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { nameHash = stateHash }; }
		public static int StringToHash(string name)
		{
			int h = 17;
			foreach (char c in name) h = unchecked(h * 31 + c);
			return h;
		}
		internal override Component Copy() { var a = (Animator)base.Copy(); a.bools = new Dictionary<string, bool>(bools); return a; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Looks up an object named Main Camera, where Unity takes the first enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main { get { GameObject o = GameObject.Find("Main Camera"); return o == null ? null : o.camera; } }
	}

	public class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Sound(clip); }
		public void PlayOneShot(AudioClip clip) { isPlaying = true; Sound(clip); }
		public void Stop()
		{
			if (isPlaying && AudioListener.volume > 0) Engine.Print("sound stops: " + name);
			isPlaying = false;
		}
		void Sound(AudioClip c) { if (AudioListener.volume > 0) Engine.Print("sound: " + name + ": " + (c == null ? "none" : c.name)); }
	}

	public class AndroidJavaClass
	{
		readonly string className;
		public AndroidJavaClass(string className) { this.className = className; }
		public void CallStatic(string methodName, params object[] args)
		{
			// Only prints the call; Unity invokes the Java class.
			Engine.Print("android: " + className + "." + methodName + "(" + string.Join(", ", Array.ConvertAll(args, a => "" + a)) + ")");
		}
	}
}
