using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's statics are one per process, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class helpers
{
	/// <summary>A new run of the example with an empty save; set_prefs writes the save it starts from.</summary>
	public static host start(Action set_prefs = null)
	{
		var game = new host(Path.Combine(Path.GetTempPath(), "corin_test_" + Guid.NewGuid().ToString("N") + ".json"));
		Application.systemLanguage = SystemLanguage.English;
		UnityEngine.Random.InitState(1);
		if (set_prefs != null) set_prefs();
		return game;
	}

	/// <summary>Runs the title until the play scene has started.</summary>
	public static host start_play(Action set_prefs = null)
	{
		var game = start(set_prefs);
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
