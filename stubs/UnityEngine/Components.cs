// Stand-in for the Unity engine (UnityEngine): the built-in components and assets the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Built-in components reduced to plain fields: a collider's or renderer's bounds are its set
	/// size times the object's world scale, centred on its position, not taken from art or physics,
	/// and the camera maps screen to world as an orthographic view over Screen's size.
	/// </summary>
	public class Collider2D : Behaviour
	{
		internal virtual Vector2 Size => new Vector2(0f, 0f);
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(Size, transform.lossyScale));
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
		internal override Vector2 Size => size;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>The size of what is drawn, before the object's scale; the art would give it.</summary>
		public Vector2 size = new Vector2(1f, 1f);
		[NonSerialized] Material ownMaterial;
		public Material material => ownMaterial ??= new Material();
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale));
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] points = new Vector3[0];
		public float startWidth, endWidth;

		public void SetVertexCount(int count) => Array.Resize(ref points, count);
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetPosition(int index, Vector3 position)
		{
			if (index < points.Length) points[index] = position;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Sprite : Object { }

	public class TextAsset : Object
	{
		public string text;
		public override string ToString() => text;
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>The camera of the scene object named "Main Camera".</summary>
		public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();

		float HalfWidth => orthographicSize * Screen.width / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2f - 1f) * HalfWidth, c.y + (p.y / Screen.height * 2f - 1f) * orthographicSize, c.z + p.z);
		}

		internal Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3(((w.x - c.x) / HalfWidth + 1f) / 2f * Screen.width, ((w.y - c.y) / orthographicSize + 1f) / 2f * Screen.height, w.z - c.z);
		}
	}

	/// <summary>Records what it is asked to play; nothing moves.</summary>
	public class Animation : Behaviour
	{
		public Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		[NonSerialized] public string played;

		public void AddClip(AnimationClip clip, string newName) => clips[newName] = clip;
		public bool Play(string animation) { played = animation; return true; }
		public bool Play() { played = "(default clip)"; return true; }
	}

	public class AnimationClip : Object
	{
		public readonly List<(string path, Type type, string property, AnimationCurve curve)> curves = new List<(string, Type, string, AnimationCurve)>();
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) => curves.Add((relativePath, type, propertyName, curve));
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) =>
			new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
	}

	public class Animator : Behaviour { }

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		[NonSerialized] float playedAt = float.NegativeInfinity;

		/// <summary>
		/// Nothing is heard: Play only prints the clip's name, and isPlaying is worked out from
		/// game time and the clip's length, not from real playback.
		/// </summary>
		public bool isPlaying => clip != null && Time.time - playedAt < clip.length;

		public void Play()
		{
			if (clip == null) return;
			playedAt = Time.time;
			Engine.Print("sound: " + clip.name);
		}

		public void Stop() => playedAt = float.NegativeInfinity;
	}
}
