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
	}
}
