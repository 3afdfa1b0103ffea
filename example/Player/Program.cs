/*
 * Reads commands one line at a time from standard input and plays each one, after Scenes.Boot has
 * built the objects kept across scenes and opened Menu1. The first word of a line picks the
 * action. Clicks and drags press, move and release on objects looked up by name. Key, event and
 * wait advance frames or time, while show, tree and prefs print the current state. The score
 * server that Boot returns is disposed when Main returns.
 */
using System;
using System.Globalization;
using System.Linq;
using Scores;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Player: does the engine's part for the game's scripts. It boots the objects kept across
/// scenes, opens Menu1, then turns each typed command into taps, waits and looks.
/// </summary>
public static class Program
{
	const string Help = "commands: click OBJECT | drag FROM TO | key escape | wait SECONDS | event OBJECT METHOD | show OBJECT | tree | prefs | quit";

	static int Main(string[] args)
	{
		// Each option takes the argument after it as its value. Without one, the files
		// player.prefs and player.scores are used.
		string prefs = Option(args, "--prefs", "player.prefs"), scores = Option(args, "--scores", "player.scores");
		using ScoreServer server = Scenes.Boot(prefs, scores);
		Engine.Print(Help);
		// The loop ends at end of input or on a line that trims to quit. Quit therefore never
		// reaches Run, which would report it as unknown.
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
			Run(line.Trim());
		return 0;
	}

	static string Option(string[] args, string name, string otherwise)
	{
		int i = Array.IndexOf(args, name);
		// A flag given as the last argument has no value and falls back too. For args {"--prefs"},
		// i is 0 and i + 1 is not below the length of 1.
		return i >= 0 && i + 1 < args.Length ? args[i + 1] : otherwise;
	}

	public static void Run(string line)
	{
		// Empty entries are dropped, so a run of spaces counts as one break, and a blank line
		// yields no words and does nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		// rest keeps everything after the command word, inner spaces included. This lets click and
		// show take object names that contain spaces.
		string rest = line.Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "click" when w.Length > 1:
				if (Find(rest) is GameObject go)
				{
					Engine.Press(go);
					Engine.Release();
				}
				break;
			// drag needs exactly two names, so neither name can contain a space.
			case "drag" when w.Length == 3:
				if (Find(w[1]) is GameObject from && Find(w[2]) is GameObject to)
				{
					Engine.Press(from);
					Engine.Move(to);
					Engine.Release();
				}
				break;
			// Only escape is a known key. Any other key falls through to the unknown-command
			// message.
			case "key" when rest == "escape":
				Engine.Escape();
				Engine.Frame();
				break;
			// The invariant culture makes 0.5 parse the same under any locale. A value that fails
			// to parse fails the guard and lands in default.
			case "wait" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				Engine.Wait(seconds);
				break;
			case "event" when w.Length > 2:
				// Every word between the command and the last word joins, with single spaces, into
				// the object name, and the last word is the method. For example, event action_oxo
				// oxo sends oxo to the object action_oxo.
				if (Find(string.Join(" ", w.Skip(1).SkipLast(1))) is GameObject target)
				{
					target.SendMessage(w[^1]);
					Engine.Frame();
				}
				break;
			case "show" when w.Length > 1:
				if (Find(rest) is GameObject shown) Show(shown);
				break;
			case "tree":
				foreach (GameObject root in Engine.Roots()) Tree(root.transform, "");
				break;
			case "prefs":
				foreach (var pref in Engine.Prefs) Engine.Print(pref.Key + " = " + pref.Value);
				break;
			// A command whose guard fails, such as click with no name or drag with one name, also
			// ends up here.
			default:
				Engine.Print("unknown command: " + line + " (" + Help + ")");
				break;
		}
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		// A missing object is reported once here, and callers then skip their action through their
		// is GameObject test.
		if (!go) Engine.Print("unknown object: " + name);
		return go;
	}

	static void Tree(Transform t, string indent)
	{
		// Transform is left out of the bracketed list. An object with no other component prints
		// its bare name.
		var parts = t.gameObject.GetComponents().Where(c => !(c is Transform)).Select(c => c.GetType().Name);
		Engine.Print(indent + t.name + (parts.Any() ? " [" + string.Join(", ", parts) + "]" : ""));
		// Each level of depth adds two spaces of indent.
		foreach (Transform child in t) Tree(child, indent + "  ");
	}

	static string Off(bool enabled) => enabled ? "" : " (off)";

	/// <summary>A script's public texts and lists of texts.</summary>
	static string Fields(MonoBehaviour m) => string.Concat(m.GetType().GetFields().Where(f => !f.IsStatic)
		.Select(f => f.GetValue(m) switch { string s => " " + f.Name + "=\"" + s + "\"", string[] a => " " + f.Name + "=[" + string.Join(" | ", a) + "]", _ => "" }));

	static void Show(GameObject go)
	{
		Engine.Print(go.name + " at " + go.transform.position);
		// The arms are tried in order and the first match wins. Specific types must therefore
		// stand before the general arms that would also match them: SpriteRenderer before
		// Renderer, RectTransform before Transform, and MonoBehaviour before Behaviour.
		foreach (Component c in go.GetComponents())
			Engine.Print("  " + c switch
			{
				Text t => "Text \"" + t.text + "\" " + t.color + Off(t.enabled),
				LineRenderer l => "LineRenderer points " + string.Join(" ", l.points) + " texture " + (l.material.mainTexture?.name ?? "none") + Off(l.enabled),
				SpriteRenderer s => "SpriteRenderer sprite " + (s.sprite?.name ?? "none") + " " + s.color + Off(s.enabled),
				Renderer r => c.GetType().Name + " size " + r.bounds.size + Off(r.enabled),
				Collider2D k => c.GetType().Name + " size " + k.bounds.size + Off(k.enabled),
				Animation a => "Animation played " + (a.played ?? "nothing") + Off(a.enabled),
				CanvasGroup g => "CanvasGroup alpha " + g.alpha,
				RectTransform rt => "RectTransform size " + rt.sizeDelta + " scale " + rt.localScale,
				Transform tr => "Transform scale " + tr.localScale,
				MonoBehaviour m => c.GetType().Name + Off(m.enabled) + Fields(m),
				Behaviour b => c.GetType().Name + Off(b.enabled),
				_ => c.GetType().Name,
			});
	}
}
