// Stand-in for UnityEngine (Unity 4): the object model. Not the engine: no renderer, no physics solver,
// no animation controller. Only the members the game's scripts call, plus the host hooks in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool IsAlive { get { return !destroyed; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || !a.IsAlive, bNull = ReferenceEquals(b, null) || !b.IsAlive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>
		/// Only GameObjects can be cloned here; any other Object fails the cast, while Unity copies
		/// components and assets too.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.Clone((GameObject)original, true); }
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj != null) Engine.DestroyLater(obj, Time.time + t); }
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly HashSet<Type> made = new HashSet<Type>();
		internal bool placeholder, inScene, activeSelf = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object", false, true) { }
		internal GameObject(string name, bool placeholder, bool inScene)
		{
			this.name = name;
			this.placeholder = placeholder;
			transform = (Transform)Attach(new Transform());
			if (inScene) Engine.AddToScene(this);
		}

		internal Component Attach(Component c) { c.gameObject = this; components.Add(c); return c; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public Component GetComponent(Type type)
		{
			Component found = Existing(type);
			if (found != null) return found;
			// On a placeholder, a missing engine component is created on first request (a
			// BoxCollider for Collider), and never again once one of that kind was made; Unity
			// just returns null when it is missing.
			if (!placeholder || !Engine.IsEngineComponent(type)) return null;
			foreach (Type m in made) if (type.IsAssignableFrom(m)) return null;
			Type kind = type == typeof(Collider) ? typeof(BoxCollider) : type;
			made.Add(kind);
			return Attach((Component)Activator.CreateInstance(kind));
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() where T : Component { return components.FindAll(c => c is T && c.IsAlive).ConvertAll(c => (T)c).ToArray(); }
		internal Component Existing(Type type) { return components.Find(c => type.IsInstanceOfType(c) && c.IsAlive); }
		public Component AddComponent(Type type) { made.Add(type); return Attach((Component)Activator.CreateInstance(type)); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public static GameObject Find(string name) { return Engine.Find(name); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal override bool IsAlive { get { return !destroyed && !ReferenceEquals(gameObject, null) && !gameObject.destroyed; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }

		public Renderer renderer { get { return gameObject.renderer; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public Camera camera { get { return gameObject.camera; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Engine.Send(this, methodName)); }
		public static void print(object message) { Debug.Log(message); }
		internal override Component Copy() { var c = (MonoBehaviour)base.Copy(); c.awoken = c.started = false; return c; }
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return worldPosition; }
			// Only position carries to children; a parent's rotation and scale do not affect them
			// here, unlike Unity.
			set { Vector3 shift = value - worldPosition; worldPosition = value; foreach (Transform c in children) c.position += shift; }
		}
		public Transform parent
		{
			get { return parentTransform; }
			set { if (parentTransform != null) parentTransform.children.Remove(this); parentTransform = value; if (value != null) value.children.Add(this); }
		}
		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
			return children[index];
		}
		public Transform FindChild(string name)
		{
			foreach (Transform c in children) if (c.name == name) return c;
			// A missing child is created as a placeholder at this transform's position, where
			// Unity returns null.
			GameObject child = new GameObject(name, true, gameObject.inScene);
			child.transform.position = position;
			child.transform.parent = this;
			return child.transform;
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } set { if (value.magnitude > 0) rotation = Quaternion.LookRotation(value); } }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { forward = worldPosition - position; }
		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }
	}

	public class UnityException : Exception { public UnityException(string message) : base(message) { } }
}
