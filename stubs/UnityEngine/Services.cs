// Stand-in for the Unity engine (UnityEngine): application, input, time, preferences, resources, logging and web requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName => Engine.sceneName;
		public static int loadedLevel => Engine.sceneIndex;

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLoad = name;
		public static void LoadLevel(int index) => Engine.pendingLoad = index >= 0 && index < Engine.scenes.Count ? Engine.scenes[index].name : "#" + index;

		/// <summary>
		/// Only prints the address to the engine's output with a "url: " prefix, which the tests
		/// search for; Unity instead opens the address in the browser or app.
		/// </summary>
		public static void OpenURL(string url) => Engine.Print("url: " + url);

		public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
		{
			"fr" => SystemLanguage.French,
			"en" => SystemLanguage.English,
			"es" => SystemLanguage.Spanish,
			"pt" => SystemLanguage.Portuguese,
			_ => SystemLanguage.Unknown,
		};
	}

	public static class Time
	{
		public static float time => Engine.time;
		public static float deltaTime => Engine.TimeStep;
	}

	public static class Screen
	{
		public static int width => Engine.screenWidth;
		public static int height => Engine.screenHeight;
	}

	public static class Input
	{
		public static Vector3 mousePosition => Engine.mousePosition;
		/// <summary>
		/// Only button 0 is ever reported here, so any other button gives false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && Engine.mouseUp;
		/// <summary>
		/// Only Escape is reported; every other key gives false, unlike Unity.
		/// </summary>
		public static bool GetKey(KeyCode key) => key == KeyCode.Escape && Engine.escape;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print("log: " + message);
	}

	/// <summary>Preferences kept in a file, written on each change.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		internal static string file;

		internal static void Open(string path)
		{
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] f = line.Split('\t', 3);
				if (f.Length == 3) values[f[0]] = f[1] == "i" ? int.Parse(f[2], CultureInfo.InvariantCulture) : f[2];
			}
		}

		static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int i ? "i\t" + i.ToString(CultureInfo.InvariantCulture) : "s\t" + p.Value)));
		}

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);

		static void Set(string key, object value)
		{
			if (values.TryGetValue(key, out object old) && old.Equals(value)) return;
			values[key] = value;
			Save();
		}

		public static void DeleteKey(string key) { if (values.Remove(key)) Save(); }
	}

	/// <summary>Prefabs the host registered by path, else files under the output's Resources folder, compared without case.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static Dictionary<string, string> files;

		public static Object Load(string path) => Load(path, typeof(Object));

		public static Object Load(string path, Type type)
		{
			if (prefabs.TryGetValue(path, out Object prefab)) return prefab;
			bool sprite = type == typeof(Sprite);
			string key = path + (sprite ? "|sprite" : "");
			if (loaded.TryGetValue(key, out Object done)) return done;
			files ??= FileIndex();
			if (!files.TryGetValue(path, out string file)) return null;
			string name = Path.GetFileNameWithoutExtension(file);
			Object asset = Path.GetExtension(file).ToLowerInvariant() switch
			{
				".json" or ".txt" => new TextAsset { name = name, text = File.ReadAllText(file) },
				".png" => sprite ? new Sprite { name = name } : new Texture2D { name = name },
				_ => null,
			};
			return loaded[key] = asset;
		}

		static Dictionary<string, string> FileIndex()
		{
			string root = Path.Combine(AppContext.BaseDirectory, "Resources");
			var index = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (Directory.Exists(root))
				foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
					index[Path.ChangeExtension(Path.GetRelativePath(root, f), null).Replace('\\', '/')] = f;
			return index;
		}
	}

	/// <summary>A real HTTP GET, done before the coroutine that made it resumes.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string text = "";
		public string error;

		/// <summary>
		/// The request finishes inside the constructor, blocking for up to the ten-second timeout,
		/// and any failure ends up in error; Unity's WWW returns at once and completes over later
		/// frames.
		/// </summary>
		public WWW(string url)
		{
			try
			{
				using HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
				text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}
}
