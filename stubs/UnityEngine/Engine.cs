// Stand-in for the Unity engine's player loop: the scene, frames, messages, mouse input, Instantiate and Destroy.
// The calls a host makes (register scenes and prefab assets, run frames, press and release over an object) are here too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static TextWriter Out = Console.Out;
		/// <summary>Exceptions the scripts threw; the engine logs them and goes on, as the real one does.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static float TimeStep = 0.05f;

		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static string sceneName = "", pendingLoad;
		internal static int sceneIndex = -1;
		internal static float time;
		internal static int screenWidth = 1080, screenHeight = 1920;
		internal static bool mouseDown, mouseUp, escape;
		internal static Vector3 mousePosition;
		static GameObject pointer, hovered, pressed;
		static Action input;

		public static void Print(string line) => Out.WriteLine(line);

		public static void Reset()
		{
			foreach (GameObject root in Roots().ToArray()) DestroyNow(root);
			scenes.Clear(); objects.Clear(); behaviours.Clear(); coroutines.Clear(); pendingAwake.Clear(); pendingDestroy.Clear();
			Resources.prefabs.Clear(); Exceptions.Clear();
			sceneName = ""; pendingLoad = null; sceneIndex = -1; time = 0f;
			mouseDown = mouseUp = escape = false; pointer = hovered = pressed = null; input = null;
		}

		public static void SetScreen(int width, int height) { screenWidth = width; screenHeight = height; }
		public static void OpenPrefs(string file) => PlayerPrefs.Open(file);
		public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;

		/// <summary>
		/// Attaches a component made by the host, its inspector fields already set, before the object is parented. As the engine's
		/// serializer does, a public string field left null reads "" and a public array field an empty array.
		/// </summary>
		public static T Add<T>(GameObject go, T component) where T : Component
		{
			foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsDefined(typeof(NonSerializedAttribute))))
				if (f.GetValue(component) == null && f.FieldType == typeof(string)) f.SetValue(component, "");
				else if (f.GetValue(component) == null && f.FieldType.IsArray) f.SetValue(component, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			return go.Add(component);
		}

		/// <summary>A scene the game can load by name, or by its index in the order registered.</summary>
		public static void RegisterScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>A prefab that Resources.Load finds under that path.</summary>
		public static void RegisterResource(string path, GameObject prefab) => Resources.prefabs[path] = Asset(prefab);

		/// <summary>Takes an object and its children out of the scene: a prefab asset, never found, no messages.</summary>
		public static GameObject Asset(GameObject prefab)
		{
			foreach (Transform t in prefab.transform.Descendants())
			{
				t.gameObject.asset = true;
				objects.Remove(t.gameObject);
				foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>())
				{
					behaviours.Remove(b);
					pendingAwake.Remove(b);
				}
			}
			return prefab;
		}

		public static IEnumerable<GameObject> Roots() => objects.Where(o => o.transform.parentTransform == null).ToArray();

		internal static void Created(GameObject go) => objects.Add(go);

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour b && !c.gameObject.asset)
			{
				behaviours.Add(b);
				pendingAwake.Add(b);
			}
		}

		/// <summary>Calls a script's message by name, public or private, if its class has one.</summary>
		internal static void Call(MonoBehaviour b, string name)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(b.GetType(), name)] = m;
			}
			if (m == null) return;
			try { m.Invoke(b, null); }
			catch (TargetInvocationException e) { Report(e.InnerException, b.GetType().Name + "." + name); }
		}

		static void Report(Exception e, string where)
		{
			Exceptions.Add(e);
			Print($"exception: {e.GetType().Name}: {e.Message} ({where})");
		}

		static void FlushAwake()
		{
			while (pendingAwake.Count > 0)
			{
				MonoBehaviour b = pendingAwake[0];
				pendingAwake.RemoveAt(0);
				if (b.destroyed || b.awoken) continue;
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		/// <summary>Awake, Start, the mouse messages asked for, Update, coroutine steps, destroys, then a pending scene load.</summary>
		public static void Frame()
		{
			time += TimeStep;
			FlushAwake();
			for (MonoBehaviour[] starting; (starting = behaviours.Where(b => !b.started && b.enabled && !b.destroyed).ToArray()).Length > 0;)
				foreach (MonoBehaviour b in starting)
				{
					b.started = true;
					Call(b, "Start");
				}
			Action asked = input;
			input = null;
			asked?.Invoke();
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && b.enabled && !b.destroyed) Call(b, "Update");
			foreach (var c in coroutines.ToArray())
			{
				bool more = false;
				try { more = !c.owner.destroyed && c.routine.MoveNext(); }
				catch (Exception e) { Report(e, c.owner.GetType().Name + " coroutine"); }
				if (!more) coroutines.Remove(c);
			}
			foreach (Object o in pendingDestroy.ToArray()) DestroyNow(o);
			pendingDestroy.Clear();
			mouseDown = mouseUp = escape = false;
			if (pendingLoad != null) LoadNow();
		}

		/// <summary>Frames for that much game time.</summary>
		public static void Wait(float seconds)
		{
			for (float t = 0f; t < seconds; t += TimeStep) Frame();
		}

		static void LoadNow()
		{
			string name = pendingLoad;
			pendingLoad = null;
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0)
			{
				Print($"error: Level '{name}' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject root in Roots())
				if (!root.kept) DestroyNow(root);
			sceneName = name;
			sceneIndex = index;
			Print("scene: " + name);
			scenes[index].build();
			FlushAwake();
		}

		// Mouse input: one frame each, with the messages a touch screen sends.
		static bool Clickable(GameObject go) => go && go.GetComponent<Collider2D>() is Collider2D c && c.enabled;

		static void Send(GameObject go, string message)
		{
			if (go) foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray()) if (!b.destroyed) Call(b, message);
		}

		static void PointAt(GameObject go)
		{
			pointer = go;
			Camera camera = Camera.main;
			mousePosition = camera ? camera.WorldToScreenPoint(go.transform.position) : go.transform.position;
		}

		static void Step(Action action)
		{
			input = action;
			Frame();
		}

		/// <summary>Presses over an object: it gets OnMouseEnter, OnMouseDown and OnMouseOver if its collider is on.</summary>
		public static void Press(GameObject go) => Step(() =>
		{
			mouseDown = true;
			PointAt(go);
			if (!Clickable(go)) return;
			hovered = pressed = go;
			Send(go, "OnMouseEnter");
			Send(go, "OnMouseDown");
			Send(go, "OnMouseOver");
		});

		/// <summary>Moves the pressed finger over another object.</summary>
		public static void Move(GameObject go) => Step(() =>
		{
			Send(hovered, "OnMouseExit");
			hovered = null;
			PointAt(go);
			if (!Clickable(go)) return;
			hovered = go;
			Send(go, "OnMouseEnter");
			Send(go, "OnMouseOver");
		});

		/// <summary>Releases: the object under the finger gets OnMouseOver, the pressed one OnMouseUp; the next frame, the lifted finger leaves.</summary>
		public static void Release()
		{
			Step(() =>
			{
				mouseUp = true;
				if (Clickable(pointer)) Send(pointer, "OnMouseOver");
				Send(pressed, "OnMouseUp");
				pressed = null;
			});
			Step(() =>
			{
				Send(hovered, "OnMouseExit");
				hovered = pointer = null;
			});
		}

		/// <summary>The phone's back key, down for one frame.</summary>
		public static void Escape() => Step(() => escape = true);

		internal static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			bool anchored = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject root in Roots())
				foreach (Transform t in anchored ? new[] { root.transform } : root.transform.Descendants())
					if (t.name == parts[0] && Descend(t, parts, 1) is Transform found) return found.gameObject;
			return null;
		}

		static Transform Descend(Transform t, string[] parts, int i)
		{
			if (i == parts.Length) return t;
			foreach (Transform c in t.children.ToArray())
				if (c.name == parts[i] && Descend(c, parts, i + 1) is Transform found) return found;
			return null;
		}

		/// <summary>A copy of the whole hierarchy at the root: new instances, public fields copied, references inside the copy remapped.</summary>
		internal static Object Instantiate(Object original, Vector3? position)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, map);
			foreach (var pair in map)
				if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.position;
			FlushAwake();
			return map[original];
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { layer = source.layer };
			map[source] = copy;
			foreach (Component c in source.components.Where(c => !c.destroyed))
			{
				Component n;
				if (c is Transform)
				{
					if (c is RectTransform) copy.components[0] = new RectTransform { go = copy };
					n = copy.transform;
				}
				else
				{
					n = (Component)Activator.CreateInstance(c.GetType(), true);
					copy.Attach(n);
					Added(n);
				}
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject c = Clone(child.gameObject, map);
				c.transform.parentTransform = copy.transform;
				copy.transform.children.Add(c.transform);
			}
			return copy;
		}

		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || t.Assembly == typeof(Engine).Assembly))
						f.SetValue(copy, Remap(f.GetValue(source), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			switch (value)
			{
				case Object o:
					return map.TryGetValue(o, out Object mapped) ? mapped : o;
				case Array a:
					Array array = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) array.SetValue(Remap(a.GetValue(i), map), i);
					return array;
				case IDictionary d:
					var dictionary = (IDictionary)Activator.CreateInstance(d.GetType());
					foreach (DictionaryEntry e in d) dictionary[e.Key] = Remap(e.Value, map);
					return dictionary;
				default:
					return value;
			}
		}

		internal static void Destroy(Object o, bool now)
		{
			if (!o) return;
			if (now) DestroyNow(o);
			else pendingDestroy.Add(o);
		}

		static void DestroyNow(Object o)
		{
			if (!o) return;
			if (o is GameObject go)
			{
				foreach (Transform t in go.transform.Descendants().Reverse())
				{
					foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToArray()) Call(b, "OnDestroy");
					t.gameObject.destroyed = true;
					foreach (Component c in t.gameObject.components) c.destroyed = true;
					objects.Remove(t.gameObject);
				}
				go.transform.parentTransform?.children.Remove(go.transform);
				behaviours.RemoveAll(b => b.destroyed);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour m) Call(m, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour b) behaviours.Remove(b);
			}
			else o.destroyed = true;
		}
	}
}
