using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's statics are one per process, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class helpers
{
	/// <summary>A file for a save no other test uses.</summary>
	public static string save_path()
	{
		return Path.Combine(Path.GetTempPath(), "game_test_" + Guid.NewGuid().ToString("N") + ".json");
	}

	/// <summary>A new run of the example on the save at path (a new empty one by default); set_prefs writes the save it starts from.</summary>
	public static host start(Action set_prefs = null, string path = null)
	{
		var game = new host(path ?? save_path());
		Application.systemLanguage = SystemLanguage.English;
		UnityEngine.Random.InitState(1);
		if (set_prefs != null) set_prefs();
		return game;
	}

	/// <summary>Runs the title until the play scene has started.</summary>
	public static host start_play(Action set_prefs = null, string path = null)
	{
		var game = start(set_prefs, path);
		game.command("0.5");
		Assert.Equal(scenes.play, Engine.scene_name);
		return game;
	}

	/// <summary>A saved game past the intro, at home on stage 1.</summary>
	public static void saved_game()
	{
		PlayerPrefs.SetInt("INTRO_CHK", 100);
	}
}
