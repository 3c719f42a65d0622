/*
 * Drives the play scene from a saved game: a stage-3 start is still at stage 3 after running, with
 * the townsfolk hidden, and pausing mid-battle opens the home-back popup and writes a close time
 * into the save file.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class play_scene_tests
{
	[Fact]
	public void a_saved_game_starts_and_runs()
	{
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("STAGE_NUM", 3);
		});
		game.command("10");
		Assert.Equal(3, game_manager.stage_num);
		// At level 1 the townsfolk stay out.
		Assert.False(scenes.find<npc_script>().npc_people_1_obj.activeSelf);
	}

	[Fact]
	public void sent_away_mid_battle_the_game_saves_and_asks_to_leave()
	{
		var path = helpers.save_path();
		var game = helpers.start_play(helpers.saved_game, path);
		game.command("click player_act.battle_start");
		game.command("3");
		game.command("pause");
		Assert.True(scenes.find<player_act>().home_back_pop_obj.activeSelf);
		Assert.Contains("\"SAVE_GAME_CLOSE_TIME\"", File.ReadAllText(path));
	}
}
