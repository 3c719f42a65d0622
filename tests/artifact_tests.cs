/*
 * Drives the home screen's artifact and achievement popups on a saved game through the host's
 * click and show commands, then checks gem totals, artifact levels, bonuses and labels. Each test
 * first builds its save with home, passing the gem count and the owned-artifact string, before the
 * play scene starts. Two tests then quit and start again on the same save file, so their last
 * checks read only what was written to disk.
 */
using UnityEngine;
using Xunit;

public class artifact_tests
{
	/// <summary>A saved game at level 5 (ATK 60 with the starting sword) with the artifact and achievement popups open to it.</summary>
	static void home(int gems, string treasure)
	{
		// saved_game lays down the base save first, so each key set after it overwrites the base
		// value.
		helpers.saved_game();
		PlayerPrefs.SetInt("PLAYER_LEVEL", 5);
		PlayerPrefs.SetInt("EVENT_OK_COUNT", 10);
		PlayerPrefs.SetInt("GEM_TOTAL", gems);
		// Each character marks one artifact in order, with '1' meaning owned, as the tests' own
		// comments on "11" and on the long string show.
		PlayerPrefs.SetString("TREASURE_SAVE_STRING", treasure);
	}

	[Fact]
	public void getting_an_artifact_draws_one_not_owned_for_the_shown_price()
	{
		var path = helpers.save_path();
		// All but artifacts 2 (ATK) and 3 (HP) owned: 22 owned, the next costs 4700 and then 4900.
		var game = helpers.start_play(() => home(9599, "100111111111111111111111"), path);
		game.command("click treasure_script.treasure_get");
		// 9599 minus the 4700 price leaves 4899, which is one short of the next price of 4900; the
		// refused click below depends on that gap.
		Assert.Equal(4899, game_manager.gem_total);
		// The draw may land on either unowned artifact, so only the sum of their levels is fixed.
		Assert.Equal(1, game_manager.artifact_2_level + game_manager.artifact_3_level);
		Assert.Equal(20, game_manager.damage_bonus + game_manager.hp_bonus);
		// Removing every '1' leaves only the unowned marks: two before the draw, one after it.
		Assert.Equal(1, treasure_script.treasure_save_string.Replace("1", "").Length);
		Assert.Contains("treasure_get_cost_Text: 4900", game.command("show"));
		Assert.Contains("gem_num_Text: 4899", game.command("show"));

		// Short of gems: nothing changes.
		string saved = treasure_script.treasure_save_string;
		game.command("click treasure_script.treasure_get");
		Assert.Equal(4899, game_manager.gem_total);
		Assert.Equal(saved, treasure_script.treasure_save_string);

		// Quit writes the save, and the new start sets no keys, so these asserts see only
		// persisted values.
		game.command("quit");
		game = helpers.start_play(() => { }, path);
		Assert.Equal(4899, game_manager.gem_total);
		Assert.Equal(saved, treasure_script.treasure_save_string);
		Assert.Equal(1, game_manager.artifact_2_level + game_manager.artifact_3_level);
	}

	[Fact]
	public void strengthening_raises_an_owned_artifact_up_to_its_max()
	{
		// Artifacts 1 and 2 owned: each step costs 700.
		var game = helpers.start_play(() =>
		{
			home(1400, "11");
			PlayerPrefs.SetInt("ARTIFACT_1_LEVEL", 9);
			PlayerPrefs.SetInt("ARTIFACT_2_LEVEL", 1);
		});
		var treasure = scenes.find<treasure_script>();
		// Level 9 to 10 costs 700, taking 1400 down to 700; the label, the saved key and the
		// hero's HP all reflect level 10.
		game.command("click treasure_script.treasure_upgrade 1");
		Assert.Equal(10, game_manager.artifact_1_level);
		Assert.Equal(200, game_manager.hp_bonus);
		Assert.Equal(700, game_manager.gem_total);
		Assert.Equal("Lv.10/10", treasure.treasure_1_Text.text);
		Assert.Equal(10, PlayerPrefs.GetInt("ARTIFACT_1_LEVEL"));
		Assert.Contains("hp_player_text_Text: 1500/1500", game.command("show"));

		// At its Max, or not owned: nothing changes.
		game.command("click treasure_script.treasure_upgrade 1");
		// Artifact 3 has no mark in "11", so it is refused just like the maxed artifact 1.
		game.command("click treasure_script.treasure_upgrade 3");
		Assert.Equal(10, game_manager.artifact_1_level);
		Assert.Equal(0, game_manager.artifact_3_level);
		Assert.Equal(700, game_manager.gem_total);

		game.command("click treasure_script.treasure_upgrade 2");
		Assert.Equal(2, game_manager.artifact_2_level);
		// Level 2 of artifact 2 scales the base ATK of 60 by 1.4, giving 84.
		Assert.Equal((long)(60 * 1.4), game_manager.damage_total);
		// Short of gems: nothing changes.
		game.command("click treasure_script.treasure_upgrade 2");
		Assert.Equal(2, game_manager.artifact_2_level);
		// The step to level 2 spent the last 700, so this second step finds 0 gems.
		Assert.Equal(0, game_manager.gem_total);
	}

	[Fact]
	public void receiving_an_achievement_gives_gems_and_moves_to_the_next_goal()
	{
		var path = helpers.save_path();
		var game = helpers.start_play(() => home(0, ""), path);
		var archive = scenes.find<archive_script>();
		var home_ui = scenes.find<home_ui_script>();
		// Before anything is claimed, the home screen flags a reward that is ready.
		Assert.True(home_ui.new_achive.activeSelf);

		// Monsters killed: 0 of 10, nothing is given.
		game.command("click archive_script.archive_receive 4");
		Assert.Equal(0, game_manager.gem_total);
		Assert.Equal(0, game_manager.achieve_kill_count);

		// ATK 60 reaches 10, then stops short of 100.
		game.command("click archive_script.archive_receive 3");
		// Goal 3 is ATK: 60 meets the first goal of 10 and pays 100 gems, while the next goal of
		// 100 stays out of reach.
		Assert.Equal(100, game_manager.gem_total);
		Assert.Equal(1, game_manager.achieve_damage);
		Assert.Equal("60/100", archive.archive_3_Text.text);
		// Claiming the only ready reward clears the home flag.
		Assert.False(home_ui.new_achive.activeSelf);
		game.command("click archive_script.archive_receive 3");
		Assert.Equal(100, game_manager.gem_total);
		Assert.Equal(1, game_manager.achieve_damage);

		// The claimed step and the gems must both survive a quit and a restart on the same save.
		game.command("quit");
		game = helpers.start_play(() => { }, path);
		Assert.Equal(1, game_manager.achieve_damage);
		Assert.Equal(100, game_manager.gem_total);
	}
}
