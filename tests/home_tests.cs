/*
 * Drives the game through the test host, using the text commands "click", "key", "quit" and a
 * number of seconds to run, and checks the home screen, the timers, the save and the number
 * display. Each test writes a starting save with PlayerPrefs before the scene loads, then reads
 * the results from the game's statics, its objects and PlayerPrefs. Tests that reuse one save path
 * start a second run on the same file to check what the first run wrote.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class home_tests
{
	/// <summary>
	/// A save past every event gate used below: 20 events, player level 120 and stage 20. The
	/// revival test takes its stage 20 and event count from here.
	/// </summary>
	static void unlocked_game()
	{
		helpers.saved_game();
		PlayerPrefs.SetInt("EVENT_OK_COUNT", 20);
		PlayerPrefs.SetInt("PLAYER_LEVEL", 120);
		PlayerPrefs.SetInt("STAGE_NUM", 20);
	}

	[Fact]
	public void home_buttons_open_their_popup_and_close_it_escape_asks_to_quit()
	{
		var path = helpers.save_path();
		// The path is kept so the saved file can be read after the quit at the end.
		var game = helpers.start_play(unlocked_game, path);
		var home = scenes.find<home_ui_script>();
		// One second at home before the first click.
		game.command("1");
		// Each entry gives the handler to click, the name pop_open_name should then hold, and the
		// popup object that should be shown. Several entries reach the same popup from a second
		// button.
		var buttons = new[]
		{
			("btn_sword_click", "weapon", home.weapon_pop_obj), ("btn_blacksmith_click", "blacksmith", home.blacksmith_pop_obj),
			("btn_cloth_click", "cloth", home.cloth_pop_obj), ("btn_artifact_click", "artifact", home.artifact_pop_obj),
			("btn_revival_click", "revival", home.revival_pop_obj), ("btn_dungeon_click", "dungeon", home.dungeon_pop_obj),
			("btn_shop_click", "shop", home.shop_pop_obj), ("pop_click_summon", "summon", home.summon_pop_obj),
			("btn_achieve_click", "archive", home.archive_pop_obj), ("option_click", "option", home.option_pop_obj),
			("pop_click_main_summon", "summon", home.summon_pop_obj), ("pop_click_main_sword", "weapon", home.weapon_pop_obj),
			("pop_click_main_armor", "cloth", home.cloth_pop_obj),
		};
		foreach (var (button, name, popup) in buttons)
		{
			game.command("click home_ui_script." + button);
			// The walk to the building takes a second.
			game.command("1.5");
			Assert.Equal(name, home_ui_script.pop_open_name);
			Assert.True(popup.activeSelf, button);
			// The option popup has its own close handler. All the others share pop_close, which
			// must also clear pop_open_name.
			game.command(name == "option" ? "click home_ui_script.option_pop_close" : "click home_ui_script.pop_close");
			Assert.False(popup.activeSelf, button);
			Assert.Equal("", home_ui_script.pop_open_name);
		}

		game.command("click home_ui_script.btn_shop_click");
		game.command("1.5");
		// Escape closes an open popup rather than asking to quit, and time runs at normal speed
		// afterwards.
		game.command("key Escape");
		Assert.False(home.shop_pop_obj.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// After a half-second wait, Escape with nothing open brings up the end popup. Quitting
		// from it ends the run, and the save file on disk then holds SAVE_GAME_CLOSE_TIME.
		game.command("0.5");
		game.command("key Escape");
		Assert.Equal("end_pop", home_ui_script.pop_open_name);
		Assert.True(home.end_pop_obj.activeSelf);
		game.command("click game_manager.game_quit");
		Assert.True(game.ended);
		Assert.Contains("SAVE_GAME_CLOSE_TIME", File.ReadAllText(path));
	}

	[Fact]
	public void locked_buildings_stay_shut_and_escape_closes_the_end_popup()
	{
		// Nine events is below both gates checked here.
		var game = helpers.start_play(() => { helpers.saved_game(); PlayerPrefs.SetInt("EVENT_OK_COUNT", 9); });
		var home = scenes.find<home_ui_script>();
		game.command("1");
		// The popup is hidden first, so the assertion below shows that the clicks did not open it.
		home.archive_pop_obj.SetActive(false);
		// The achievement hall opens at 10 events, the second tap at the building as the first.
		game.command("click home_ui_script.btn_achieve_click");
		game.command("1.5");
		game.command("click home_ui_script.btn_achieve_click");
		Assert.False(home.archive_pop_obj.activeSelf);
		// The dungeon opens at 13 events, the second tap too.
		game.command("click home_ui_script.btn_dungeon_click");
		game.command("1.5");
		game.command("click home_ui_script.btn_dungeon_click");
		Assert.False(home.dungeon_pop_obj.activeSelf);

		// The first Escape with nothing open shows the end popup. The second, 0.6 seconds later,
		// hides it again without ending the run.
		game.command("click home_ui_script.pop_close");
		game.command("key Escape");
		game.command("0.6");
		game.command("key Escape");
		Assert.False(home.end_pop_obj.activeSelf);
		Assert.Equal("", home_ui_script.pop_open_name);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(game.ended);
	}

	[Fact]
	public void revival_from_level_100_trades_progress_for_gems()
	{
		var game = helpers.start_play(() =>
		{
			unlocked_game();
			// Level 99 is below the level the test name gives, so the revival popup shows its "not
			// yet" set.
			PlayerPrefs.SetInt("PLAYER_LEVEL", 99);
			PlayerPrefs.SetString("GOLD_TOTAL", "5000");
			PlayerPrefs.SetInt("GEM_TOTAL", 7);
			PlayerPrefs.SetInt("SWORD_3_LEVEL", 5);
			PlayerPrefs.SetInt("STAT_ATK", 3);
		});
		var home = scenes.find<home_ui_script>();
		game.command("1");
		game.command("click home_ui_script.btn_revival_click");
		Assert.True(home.revival_no_set.activeSelf);
		Assert.False(home.revival_ok_set.activeSelf);
		game.command("click home_ui_script.pop_close");

		// The level is raised in the static directly, so the same run reaches the allowed case.
		game_manager.player_level = 120;
		game.command("click home_ui_script.btn_revival_click");
		Assert.True(home.revival_ok_set.activeSelf);
		// Sword 3 gives 2, level 120 gives 144 and stage 20 gives 90.
		Assert.Equal("236", home.revival_gem_text.text);
		// The five-second wait lets the revival finish. The gem total is the 7 saved plus the 236
		// shown.
		game.command("click home_ui_script.revival_click");
		game.command("5");
		// Everything else goes back to a start: stage and level 1, no gold, sword 3 at level 1 and
		// no attack stat.
		Assert.Equal(1, game_manager.stage_num);
		Assert.Equal(1, game_manager.player_level);
		Assert.Equal(0, game_manager.gold_total);
		Assert.Equal(243, game_manager.gem_total);
		Assert.Equal(1, game_manager.sword_3_level);
		Assert.Equal(0, game_manager.stat_atk);
		Assert.Equal(1, PlayerPrefs.GetInt("REVIVAL_COUNT"));
		Assert.Equal(243, PlayerPrefs.GetInt("GEM_TOTAL"));
		// The revival flag is cleared again once the revival is done.
		Assert.False(home_ui_script.revival_bool);
	}

	[Fact]
	public void stat_popups_open_and_close_and_spent_points_are_stored()
	{
		// Two unspent stat points, so one can be spent and one remains to show.
		var game = helpers.start_play(() => { helpers.saved_game(); PlayerPrefs.SetInt("STAT_TOTAL", 2); });
		var home = scenes.find<home_ui_script>();
		game.command("1");
		game.command("click home_ui_script.state_pop_click_auto");
		Assert.True(home.state_pop_obj.activeSelf);
		Assert.True(home.state_stat_pop_obj.activeSelf);
		Assert.Equal("state", home_ui_script.pop_open_name);
		Assert.Equal("2", home.stat_total_text.text);

		// A spent point is written to PlayerPrefs at once, with no pause or quit in between: 2
		// becomes 1 left and 1 in attack.
		game.command("click home_ui_script.stat_atk_click");
		Assert.Equal(1, PlayerPrefs.GetInt("STAT_TOTAL"));
		Assert.Equal(1, PlayerPrefs.GetInt("STAT_ATK"));

		game.command("click home_ui_script.stat_info_pop_open");
		Assert.True(home.stat_info_pop.activeSelf);
		game.command("click home_ui_script.stat_info_pop_close");
		Assert.False(home.stat_info_pop.activeSelf);
		game.command("click home_ui_script.pop_stat_point_close");
		Assert.False(home.state_stat_pop_obj.activeSelf);
		// The point sub-popup can be closed and reopened while the stat popup stays open.
		game.command("click home_ui_script.pop_stat_point_open");
		Assert.True(home.state_stat_pop_obj.activeSelf);

		// Escape closes the whole stat popup, clears pop_open_name and puts time back to normal
		// speed.
		game.command("key Escape");
		Assert.False(home.state_pop_obj.activeSelf);
		Assert.Equal("", home_ui_script.pop_open_name);
		Assert.Equal(1f, Time.timeScale);

		// The auto-play stat button closes the popup it opened, and time runs again.
		game.command("click home_ui_script.state_pop_click_auto");
		game.command("click home_ui_script.state_pop_click_auto");
		Assert.False(home.state_pop_obj.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void x2_and_the_bonuses_count_down()
	{
		var game = helpers.start_play(() => { helpers.saved_game(); PlayerPrefs.SetInt("STAGE_NUM", 20); });
		var manager = scenes.find<game_manager>();
		game.command("1");

		// The double effect is stored at once as X2_INT 2.
		game.command("click game_manager.x2_time_go");
		Assert.Equal(2, game_manager.x2_int);
		Assert.Equal(2, PlayerPrefs.GetInt("X2_INT"));
		// After 2.5 seconds the top timer counts down from 10 minutes and the shop timer from 30
		// minutes.
		game.command("2.5");
		Assert.Equal("9:58", manager.top_x2_text.text);
		Assert.Equal("29:57", manager.shop_x2_text.text);
		Assert.False(manager.shop_ad_atk_btn_obj.activeSelf);
		// The double effect ends at 600 seconds, the wait for the next ad at 1800.
		game_manager.x2_time_progress = 595;
		game.command("8");
		// Once the effect ends, the multiplier falls back to 1 and the shop's ad button comes back
		// only after the longer wait.
		Assert.Equal(1, game_manager.x2_int);
		game_manager.x2_time_progress = 1795;
		game.command("8");
		Assert.True(manager.shop_ad_atk_btn_obj.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("X2_INT"));

		// A bonus is paid straight into the totals and shown in a popup. The gold line uses the
		// unit format: 36000 shows as "36.0K".
		game.command("click game_manager.bonus_time_go");
		Assert.True(manager.bonus_pop.activeSelf);
		Assert.Equal(36000, game_manager.gold_total);
		Assert.Equal(2070, game_manager.iron_total);
		Assert.Equal(2, game_manager.gem_total);
		Assert.Equal("36.0K", manager.bonus_gold_text.text);
		game.command("click game_manager.bonus_pop_close");
		Assert.False(manager.bonus_pop.activeSelf);
		game.command("1.5");
		Assert.Equal("29:58", manager.shop_bonus_text.text);
		Assert.Equal(1, PlayerPrefs.GetInt("BONUS_TIME_ACT_CHK"));

		// The second bonus adds 160000 gold, 12070 iron and 7 gems on top of the first. Its iron
		// line shows "12.0K", and it runs a 60-minute timer.
		game.command("click game_manager.bonus_time_go_2");
		Assert.Equal(196000, game_manager.gold_total);
		Assert.Equal(14140, game_manager.iron_total);
		Assert.Equal(9, game_manager.gem_total);
		Assert.Equal("12.0K", manager.bonus_iron_text.text);
		game.command("1.5");
		Assert.Equal("59:58", manager.shop_bonus_text_2.text);

		// Both bonus timers are pushed just short of their 30- and 60-minute ends. After they run
		// out, the ad buttons return and both active flags are stored as 0.
		game_manager.bonus_time_progress = 1795;
		game_manager.bonus_time_progress_2 = 3595;
		game.command("8");
		Assert.True(manager.bonus_ad_atk_btn_obj.activeSelf);
		Assert.True(manager.bonus_ad_atk_btn_obj_2.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("BONUS_TIME_ACT_CHK"));
		Assert.Equal(0, PlayerPrefs.GetInt("BONUS_TIME_ACT_CHK_2"));
	}

	[Fact]
	public void countdowns_running_at_the_last_save_are_shortened_by_the_time_away()
	{
		helpers.start_play(() =>
		{
			helpers.saved_game();
			// A close time 200 seconds in the past, with bonus, double and blacksmith timers all
			// running at that save.
			PlayerPrefs.SetString("SAVE_GAME_CLOSE_TIME", DateTime.Now.AddSeconds(-200).ToString());
			PlayerPrefs.SetInt("BONUS_TIME_ACT_CHK", 1);
			PlayerPrefs.SetInt("BONUS_TIME_PROGRESS", 100);
			PlayerPrefs.SetInt("X2_INT", 2);
			PlayerPrefs.SetInt("X2_TIME_PROGRESS", 100);
			PlayerPrefs.SetInt("BLACKSMITH_MAKING_NOW", 1);
			PlayerPrefs.SetInt("BLACKSMITH_TIME_TOTAL", 600);
			PlayerPrefs.SetInt("BLACKSMITH_TIME_PROGRESS", 100);
		});
		var manager = scenes.find<game_manager>();
		// 1800 - (101 + 200) seconds left; the close time is kept to the second, so 1 more may have passed.
		Assert.StartsWith("24:5", manager.shop_bonus_text.text);
		Assert.StartsWith("24:5", manager.shop_x2_text.text);
		Assert.StartsWith("5:0", manager.top_x2_text.text);
		Assert.StartsWith("4:5", manager.blacksmith_maje_time_text_home.text);
		Assert.Equal(2, game_manager.x2_int);
	}

	[Fact]
	public void a_new_countdown_ignores_an_earlier_absence_and_a_first_start_has_none()
	{
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			// A close time 13 hours back sets comback_second_bonus to that absence. The check
			// allows five seconds of slack for the time taken to start.
			PlayerPrefs.SetString("SAVE_GAME_CLOSE_TIME", DateTime.Now.AddHours(-13).ToString());
		});
		var manager = scenes.find<game_manager>();
		Assert.InRange(game_manager.comback_second_bonus, 13 * 3600, 13 * 3600 + 5);
		// Countdowns started now run from full length (29:58 and 9:59 after 1.5 seconds) and are
		// not shortened by the 13 hours.
		game.command("click game_manager.bonus_time_go");
		game.command("click game_manager.x2_time_go_start");
		game.command("1.5");
		Assert.Equal("29:58", manager.shop_bonus_text.text);
		Assert.Equal("9:59", manager.top_x2_text.text);

		// A save with no close time gives a comeback of 0 seconds.
		helpers.start_play(helpers.saved_game);
		Assert.Equal(0, game_manager.comback_second);
	}

	[Fact]
	public void progress_saved_on_pause_focus_and_quit_is_read_back_by_the_next_run()
	{
		var path = helpers.save_path();
		var game = helpers.start_play(helpers.saved_game, path);
		game_manager.gold_total = 123456789;
		game_manager.iron_total = 4567;
		game_manager.key_total = 8;
		game_manager.gem_total = 90;
		// Pausing writes the totals. Gold is stored as a string, since it is a long.
		Engine.send_message("OnApplicationPause", true);
		Assert.Equal("123456789", PlayerPrefs.GetString("GOLD_TOTAL"));
		Engine.send_message("OnApplicationPause", false);

		game_manager.player_level = 42;
		game_manager.player_now_exp = 3000;
		game_manager.stage_num = 17;
		// Losing focus also writes, shown here by the stage number.
		Engine.send_message("OnApplicationFocus", false);
		Assert.Equal(17, PlayerPrefs.GetInt("STAGE_NUM"));
		Engine.send_message("OnApplicationFocus", true);

		game_manager.sword_7_level = 9;
		game_manager.sword_now_num = 7;
		game_manager.stat_total = 3;
		game_manager.stat_hp = 4;
		game_manager.stat_atk = 5;
		game_manager.stat_cri = 6;
		game_manager.stat_lucky = 7;
		game_manager.artifact_5_level = 2;
		game_manager.friend_3_get_bool = 1;
		game_manager.pet_1_level = 1;
		game_manager.summon_wolf_lv = 2;
		archive_script.combo_max = 33;
		// Quitting writes the rest: swords, stats, artifacts, friends, pets, summons and the best
		// combo.
		game.command("quit");
		Assert.True(game.ended);

		// A new run on the same file reads every value back. The gold counter then shows 123456789
		// in the unit format as "123M".
		helpers.start_play(null, path);
		Assert.Equal(123456789, game_manager.gold_total);
		Assert.Equal(4567, game_manager.iron_total);
		Assert.Equal(8, game_manager.key_total);
		Assert.Equal(90, game_manager.gem_total);
		Assert.Equal(42, game_manager.player_level);
		Assert.Equal(3000, game_manager.player_now_exp);
		Assert.Equal(17, game_manager.stage_num);
		Assert.Equal(9, game_manager.sword_7_level);
		Assert.Equal(7, game_manager.sword_now_num);
		Assert.Equal(new[] { 3, 4, 5, 6, 7 }, new[] { game_manager.stat_total, game_manager.stat_hp, game_manager.stat_atk, game_manager.stat_cri, game_manager.stat_lucky });
		Assert.Equal(2, game_manager.artifact_5_level);
		Assert.Equal(1, game_manager.friend_3_get_bool);
		Assert.Equal(1, game_manager.pet_1_level);
		Assert.Equal(2, game_manager.summon_wolf_lv);
		Assert.Equal(33, archive_script.combo_max);
		Assert.Equal("123M", scenes.find<gold_get_script>().gold_num_Text.text);
	}

	[Fact]
	public void nothing_is_saved_before_the_intro_is_done()
	{
		// No save is given, so the run is still in the intro. Pause, focus loss and quit all leave
		// the save empty, including the close time.
		var game = helpers.start_play();
		game_manager.gold_total = 500;
		Engine.send_message("OnApplicationPause", true);
		Engine.send_message("OnApplicationFocus", false);
		game.command("quit");
		Assert.False(PlayerPrefs.HasKey("GOLD_TOTAL"));
		Assert.False(PlayerPrefs.HasKey("SAVE_GAME_CLOSE_TIME"));
	}

	[Fact]
	public void reset_and_test_buttons()
	{
		var game = helpers.start_play(() => { helpers.saved_game(); PlayerPrefs.SetInt("EVENT_OK_COUNT", 4); PlayerPrefs.SetInt("STAGE_NUM", 5); });
		var manager = scenes.find<game_manager>();
		game.command("1");

		// The stage test buttons move the stage number and the event count together: 5 and 4
		// become 6 and 5, then two steps down give 4 and 3.
		game.command("click game_manager.test_stage_plus");
		Assert.Equal(6, game_manager.stage_num);
		Assert.Equal(5, game_manager.event_ok_count);
		game.command("click game_manager.test_stage_minus");
		game.command("click game_manager.test_stage_minus");
		Assert.Equal(4, game_manager.stage_num);
		Assert.Equal(3, game_manager.event_ok_count);
		game.command("click game_manager.event_reset");
		Assert.Equal(0, PlayerPrefs.GetInt("EVENT_OK_COUNT"));

		// Two presses leave friends 1 and 3 owned and pet 2 at level 1.
		game.command("click game_manager.test_friend_show");
		game.command("click game_manager.test_friend_show");
		Assert.Equal(new[] { 1, 0, 1, 0, 0 }, new[] { game_manager.friend_1_get_bool, game_manager.friend_2_get_bool, game_manager.friend_3_get_bool, game_manager.friend_4_get_bool, game_manager.friend_5_get_bool });
		Assert.Equal(1, game_manager.pet_2_level);

		game.command("click game_manager.test_gold_get");
		Assert.Equal(100000000000, game_manager.gold_total);
		Assert.Equal("100G", scenes.find<gold_get_script>().gold_num_Text.text);

		// The command bar is moved off its place, and command_re_set brings its position and
		// stored x back to 0, with command_1_2 at -174.
		manager.command_set_1_obj.transform.localPosition = new Vector3(-300, 5, 0);
		game_manager.command_now_x_pos_1 = -300;
		game.command("click game_manager.command_re_set");
		Assert.Equal(0f, manager.command_set_1_obj.transform.localPosition.x);
		Assert.Equal(0f, game_manager.command_now_x_pos_1);
		Assert.Equal(-174f, manager.command_1_2.transform.localPosition.x);

		bool shown = manager.test_btn_set.activeSelf;
		game.command("click game_manager.test_btn_on_off");
		Assert.Equal(!shown, manager.test_btn_set.activeSelf);
		game.command("click player_act.player_ghost_enabled");
		Assert.True(scenes.find<player_act>().this_SkeletonGhost.ghostingEnabled);

		// The intro-skip delete keeps INTRO_CHK at 100 but puts level, gold and stage back to a
		// new game.
		game.command("click game_manager.all_delete_intro_skip");
		game.command("1.5");
		Assert.Equal(100, PlayerPrefs.GetInt("INTRO_CHK"));
		Assert.Equal(1, game_manager.player_level);
		Assert.Equal(0, game_manager.gold_total);
		Assert.Equal(1, game_manager.stage_num);

		// The full delete removes INTRO_CHK as well. Because the intro has started again, the quit
		// below saves nothing.
		game.command("click game_manager.all_delete");
		game.command("1.5");
		// The scene starts again as a first run: the intro has begun.
		Assert.Equal(1, game_manager.intro_chk);
		Assert.False(PlayerPrefs.HasKey("INTRO_CHK"));
		game.command("quit");
		Assert.False(PlayerPrefs.HasKey("GOLD_TOTAL"));
	}

	[Fact]
	public void counters_show_large_numbers_with_three_digits_and_a_unit()
	{
		helpers.start_play(helpers.saved_game);
		var manager = scenes.find<game_manager>();
		var gold_text = scenes.find<gold_get_script>().gold_num_Text;
		// Four or fewer digits are shown as they are. Above that, three significant digits are
		// kept without rounding, followed by K, M, G, T, P or E, up to long.MaxValue as "9.22E".
		var shown = new[]
		{
			(9999L, "9999"), (12345L, "12.3K"), (123456L, "123K"), (1234567L, "1.23M"), (12345678L, "12.3M"),
			(123456789L, "123M"), (1234567890L, "1.23G"), (12345678901L, "12.3G"), (123456789012L, "123G"),
			(1234567890123L, "1.23T"), (12345678901234L, "12.3T"), (123456789012345L, "123T"),
			(1234567890123456L, "1.23P"), (12345678901234567L, "12.3P"), (123456789012345678L, "123P"),
			(long.MaxValue, "9.22E"),
		};
		foreach (var (number, text) in shown)
		{
			game_manager.gold_total = number;
			manager.get_total_set();
			Assert.Equal(text, gold_text.text);
			// number_string_convert_2 must give the same text through number_string_2 as the gold
			// counter shows.
			manager.number_string_convert_2(number);
			Assert.Equal(text, game_manager.number_string_2);
		}
		// A negative total is shown as "0".
		game_manager.gold_total = -5;
		manager.get_total_set();
		Assert.Equal("0", gold_text.text);
	}
}
