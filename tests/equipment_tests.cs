using UnityEngine;
using Xunit;

public class equipment_tests
{
	static void hero()
	{
		helpers.saved_game();
		PlayerPrefs.SetInt("PLAYER_LEVEL", 5);
		PlayerPrefs.SetInt("STAT_ATK", 2);
		PlayerPrefs.SetInt("STAT_HP", 1);
		PlayerPrefs.SetInt("SWORD_NOW_NUM", 1);
		PlayerPrefs.SetInt("SWORD_1_LEVEL", 3);
		PlayerPrefs.SetInt("ARTIFACT_2_LEVEL", 1);
	}

	[Fact]
	public void the_start_and_a_level_up_build_the_totals()
	{
		var game = helpers.start_play(hero);
		// ((5 + 2) * 10 + sword 1 at level 3: 2 * 10 * 3) = 130, +20% from artifact 2.
		Assert.Equal(156, game_manager.damage_total);
		Assert.Equal(600, game_manager.player_max_hp);
		Assert.Equal(600, battle_ui_script.hp_player_now);
		Assert.Equal("weapon/001", scenes.find<player_act>().skeleton_ani.skeleton.attachments["weapon"]);

		game_manager.player_now_exp = 100000;
		scenes.find<battle_ui_script>().player_exp_set();
		Assert.True(game_manager.player_level > 5);
		Assert.Equal((long)(((game_manager.player_level + 2) * 10 + 60) * 1.2), game_manager.damage_total);
		Assert.Equal((game_manager.player_level + 1) * 100, game_manager.player_max_hp);
	}
}
