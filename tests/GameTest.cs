using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Scores;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in holds one scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started through the Player's own boot and screen builders, with its own preferences and
/// scores files and score server, that records what the engine and the stand-ins print.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly string folder = Directory.CreateTempSubdirectory("game").FullName;
	readonly List<string> bought = new List<string>();
	protected ScoreServer Server;

	protected GameTest()
	{
		// What one run of the game keeps in static fields starts afresh for each test.
		Global.currentLanguage = Menu1.currentLanguage = instructions_fond.currentLanguage = null;
		hints.hint_actif = Gomme.gomme_actif = Resultat.score = "false";
		Pre_intro.fbname = null;
		typeof(FB).GetProperty("IsLoggedIn").SetValue(null, false);
		typeof(ads).GetField("time", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0f);
		CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		Engine.Out = output;
		Server = Scenes.Boot(PrefsFile, ScoresFile);
	}

	protected string PrefsFile => Path.Combine(folder, "test.prefs");
	protected string ScoresFile => Path.Combine(folder, "test.scores");

	/// <summary>Runs the Player's commands and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands) Program.Run(command);
		return output.ToString().Substring(start);
	}

	/// <summary>A later run of the game, with the same preferences and scores files.</summary>
	protected void Restart()
	{
		Server.Dispose();
		Server = Scenes.Boot(PrefsFile, ScoresFile);
	}

	protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
	protected static string Scene => Application.loadedLevelName;
	protected static string Table(string key) => GameObject.Find("Global").GetComponent<Global>().ReadValue(key);
	protected static Resultat Board => GameObject.Find("/Scripts/Resultat").GetComponent<Resultat>();
	protected static string[] ChildNames(string name) => GameObject.Find(name).transform.Cast<Transform>().Select(t => t.name).ToArray();

	/// <summary>Loads a scene as the game does, and starts it.</summary>
	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>Menu1's play, the category's tile, then the grid's cell of that level.</summary>
	protected void OpenLevel(string category, int number)
	{
		if (Scene != "Menu1") Load("Menu1");
		Run("click Bouton_jouer_menu1", "click Categorie_" + category);
		GameObject cell = GameObject.Find("Panel").GetComponentsInChildren<menu2_case>().Single(c => c.numero == number).gameObject;
		Engine.Press(cell);
		Engine.Release();
		Assert.Equal(category + "Niveau" + number, Scene);
	}

	/// <summary>Draws every edge of the solution in its colour.</summary>
	protected void Solve()
	{
		foreach (string[] entry in Board.resultat.Select(e => e.Split(',')))
		{
			lignevalid edge = GameObject.Find("Forme1/" + entry[0]).GetComponent<lignevalid>();
			Run("click " + entry[1], "drag " + edge.origine.name + " " + edge.arrivee.name);
		}
	}

	/// <summary>
	/// A paid purchase, which only a test's own call to the billing stand-in can report; the store
	/// keeps the prefs in step on the next frame. It is taken back when the test ends.
	/// </summary>
	protected void Buy(string itemId)
	{
		StoreInventory.GiveItem(itemId, 1);
		bought.Add(itemId);
		Engine.Frame();
	}

	/// <summary>A time posted to the score server by HSController, as a win does.</summary>
	protected static void PostScore(string level, int seconds)
	{
		HSController scores = GameObject.Find("Global").GetComponent<HSController>();
		scores.StartCoroutine(scores.PostScores(level, seconds));
	}

	public void Dispose()
	{
		foreach (string itemId in bought) StoreInventory.GiveItem(itemId, -1);
		Server.Dispose();
		Engine.Out = Console.Out;
		Directory.Delete(folder, true);
		Assert.Empty(Engine.Exceptions);
	}
}
