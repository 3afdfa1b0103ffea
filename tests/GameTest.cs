using System;
using System.IO;
using System.Reflection;
using Scores;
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
	protected ScoreServer Server;

	protected GameTest()
	{
		// What one run of the game keeps in static fields starts afresh for each test.
		Global.currentLanguage = Menu1.currentLanguage = instructions_fond.currentLanguage = null;
		hints.hint_actif = Gomme.gomme_actif = Resultat.score = "false";
		Pre_intro.fbname = null;
		typeof(FB).GetProperty("IsLoggedIn").SetValue(null, false);
		typeof(ads).GetField("time", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0f);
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

	public void Dispose()
	{
		Server.Dispose();
		Engine.Out = Console.Out;
		Directory.Delete(folder, true);
		Assert.Empty(Engine.Exceptions);
	}
}
