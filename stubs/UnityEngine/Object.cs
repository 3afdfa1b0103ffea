// Stand-in for the Unity engine (UnityEngine): objects, components, behaviours and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Objects, components and a scene tree with no rotation. Each object's transform sits first in
	/// its component list, and adding or destroying a component goes through the engine's lists. A
	/// destroyed object compares equal to null.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get => objectName; set => objectName = value; }

		static bool IsNull(Object o) => (object)o == null || o.destroyed;

		/// <summary>A destroyed object counts as null, as in the engine.</summary>
		public static implicit operator bool(Object o) => !IsNull(o);
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static Object Instantiate(Object original) => Engine.Instantiate(original, null);
		/// <summary>
		/// The rotation is ignored, since transforms here have none.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position);
		public static void Destroy(Object obj) => Engine.Destroy(obj, false);
		public static void DestroyImmediate(Object obj) => Engine.Destroy(obj, true);
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) go.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool asset, kept;
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.Created(this);
		}

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public Collider2D collider2D => GetComponent<Collider2D>();
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		/// <summary>Adds a component; a RectTransform takes the place of the new object's Transform.</summary>
		internal T Add<T>(T c) where T : Component
		{
			if (c is RectTransform)
			{
				c.go = this;
				components[0] = c;
				return c;
			}
			Attach(c);
			Engine.Added(c);
			return c;
		}

		/// <summary>The first component assignable to T.</summary>
		public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
		public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
		public Component[] GetComponents() => components.Where(c => !c.destroyed).ToArray();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => transform.Descendants().SelectMany(t => t.gameObject.components).Where(c => !c.destroyed).OfType<T>().ToArray();

		/// <summary>Calls the method of that name on each script of the object, as an animation event does.</summary>
		public void SendMessage(string methodName)
		{
			// A script without that method is skipped silently, where the engine by default logs
			// an error when no receiver is found.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				if (!b.destroyed) Engine.Call(b, methodName);
		}

		public static GameObject Find(string name) => Engine.Find(name);
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		/// <summary>A component's name is its object's.</summary>
		public override string name { get => go.name; set => go.name = value; }
		public Collider2D collider2D => go.collider2D;
		public Renderer renderer => go.renderer;
		public Animation animation => go.animation;
		public Camera camera => go.camera;

		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(string type) => go.GetComponent(type);
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;

		/// <summary>Runs the routine to its first yield now, then one step a frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Engine.coroutines.Add((this, routine));
			return new Coroutine();
		}
	}

	/// <summary>No rotation: a world position is the parent's plus the parent's scale times the local position.</summary>
	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
			set => localPosition = parentTransform == null ? value : Divide(value - parentTransform.position, parentTransform.lossyScale);
		}

		public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Transform parent { get => parentTransform; set => SetParent(value); }

		/// <summary>Keeps the world position and the world scale.</summary>
		public void SetParent(Transform p)
		{
			Vector3 worldPosition = position, worldScale = lossyScale;
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
			if (p != null && p.gameObject.asset) Engine.Asset(gameObject);
			localScale = p == null ? worldScale : Divide(worldScale, p.lossyScale);
			position = worldPosition;
		}

		static Vector3 Divide(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);

		public Transform GetChild(int index) => children[index];

		/// <summary>A child by name, or by a path of child names.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		/// <summary>The direct children, as they are when the loop starts.</summary>
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

		internal IEnumerable<Transform> Descendants() => new[] { this }.Concat(children.ToArray().SelectMany(c => c.Descendants()));

		/// <summary>
		/// Both return the direction unchanged, since nothing rotates here. The engine would turn
		/// it by the transform's rotation.
		/// </summary>
		public Vector3 TransformDirection(Vector3 direction) => direction;
		public Vector3 InverseTransformDirection(Vector3 direction) => direction;
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 offsetMin, offsetMax;

		/// <summary>
		/// The rectangle is centred on the origin, as if the pivot were always in the middle.
		/// </summary>
		public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);

	}
}
