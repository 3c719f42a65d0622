/*
 * Each test seeds a save through helpers.start_play, whose setup action writes PlayerPrefs before
 * the scene starts. It then drives the game with text commands: "click script.method args" presses
 * a button, "show" dumps the UI texts as "name: text", "quit" ends the run, and a bare number lets
 * that many seconds of game time pass, as the countdown checks show. It checks the static fields
 * on game_manager and the other scripts, the on-screen texts and the prefs written back. Tests
 * that take a helpers.save_path run twice on the same save, the second start having an empty
 * setup, to prove that what the first run changed was stored and is read again. The fixtures below
 * stack on one another, and a key a test sets after calling one overrides the fixture's value.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class equipment_tests
{
	/// <summary>Level 5, strength 2, vitality 1, sword 1 at level 3 in hand, artifact 2 at level 1.</summary>
	static void hero()
	{
		// Called first so that every key set below overwrites what the base save holds; the other
		// fixtures call hero or this in the same way before adding their own keys.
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
		// (5 + 2) * 10 + sword 1 at level 3 (2 * 10 * 3) = 130, +20% from artifact 2.
		Assert.Equal(156, game_manager.damage_total);
		// Max HP is (level + vitality) * 100, so (5 + 1) * 100 = 600; the level-up check and the
		// vitality click below follow the same rule.
		Assert.Equal(600, game_manager.player_max_hp);
		Assert.Equal(600, battle_ui_script.hp_player_now);
		// The 20 here is artifact 2 at level 1, the +20% that multiplies the 130 into 156.
		Assert.Equal(20, game_manager.damage_bonus);
		// The held sword's number, padded to three digits, picks the skeleton's weapon attachment;
		// sword 2 gives "weapon/002" in a later test.
		Assert.Equal("weapon/001", scenes.find<player_act>().skeleton_ani.skeleton.attachments["weapon"]);
		Assert.Contains("hp_player_text_Text: 600/600", game.command("show"));

		// Enough experience for several levels at once; player_exp_set turns it into levels and
		// rebuilds the totals.
		game_manager.player_now_exp = 100000;
		scenes.find<battle_ui_script>().player_exp_set();
		Assert.True(game_manager.player_level > 5);
		// Only the level term grows: strength 2 still adds 2 * 10 a point, the sword adds 60, and
		// the 20% is applied before the cast to long drops the fraction.
		Assert.Equal((long)(((game_manager.player_level + 2) * 10 + 60) * 1.2), game_manager.damage_total);
		Assert.Equal((game_manager.player_level + 1) * 100, game_manager.player_max_hp);
	}

	[Fact]
	public void stat_points_raise_hp_attack_agility_and_luck()
	{
		var game = helpers.start_play(() =>
		{
			hero();
			PlayerPrefs.SetInt("STAT_TOTAL", 4);
			PlayerPrefs.SetInt("STAT_CRI", 99);
		});
		// STAT_TOTAL 4 pays for exactly the four clicks below, one point each; the HP click
		// refills the current HP to the new maximum of (5 + 2) * 100.
		game.command("click home_ui_script.stat_hp_click");
		Assert.Equal(700, game_manager.player_max_hp);
		Assert.Equal(700, battle_ui_script.hp_player_now);
		// Strength 3: (5 + 3) * 10 + 60 = 140, and 140 * 1.2 = 168.
		game.command("click home_ui_script.stat_atk_click");
		Assert.Equal(168, game_manager.damage_total);
		Assert.Equal(3, PlayerPrefs.GetInt("STAT_ATK"));
		// Agility goes from 99 to 100, and that click raises the swings from the base 2 to 3;
		// auto_play_sec is always one over the hit count.
		game.command("click home_ui_script.stat_cri_click");
		Assert.Equal(3, sword_script.auto_play_hit);
		Assert.Equal(1f / 3, game_manager.auto_play_sec);
		game.command("click home_ui_script.stat_lucky_click");
		Assert.Equal(1, game_manager.gold_bonus);
		Assert.Equal(1, game_manager.iron_bonus);
		Assert.Equal(0, game_manager.stat_total);

		// No point left: nothing changes.
		game.command("click home_ui_script.stat_atk_click");
		game.command("click home_ui_script.stat_hp_click");
		Assert.Equal(168, game_manager.damage_total);
		Assert.Equal(700, game_manager.player_max_hp);
		// The two clicks made with no points left change nothing; the strength point is not spent
		// a fifth time.
		Assert.Equal(3, game_manager.stat_atk);
	}

	[Fact]
	public void the_state_popup_shows_the_totals()
	{
		var game = helpers.start_play(hero);
		game.command("click home_ui_script.state_pop_click");
		// Each line of the second state text is one figure; the first two pair a total with its
		// bonus in a coloured tag, and the fifth gives the swings per second.
		var line = scenes.find<home_ui_script>().state_text_2_Text.text.Split('\n');
		Assert.StartsWith("600<color=#5CCC30> (+0%)", line[0]);
		Assert.StartsWith("156<color=#5CCC30> (+20%)", line[1]);
		Assert.StartsWith("200%", line[2]);
		Assert.StartsWith("5%", line[3]);
		Assert.Equal("2 Hit/sec", line[4]);
	}

	[Fact]
	public void the_weapon_popup_lists_the_swords_and_marks_an_affordable_upgrade()
	{
		var game = helpers.start_play(() =>
		{
			hero();
			// Overrides hero's sword 1 level; -1 marks a sword that is waiting at the blacksmith,
			// and its entry stays blank.
			PlayerPrefs.SetInt("SWORD_1_LEVEL", 2);
			PlayerPrefs.SetInt("SWORD_2_LEVEL", -1);
			PlayerPrefs.SetInt("SWORD_9_LEVEL", 4);
			PlayerPrefs.SetString("GOLD_TOTAL", "400");
			PlayerPrefs.SetString("LANGUAGE_STRING", "JAPAN");
		});
		game.command("click home_ui_script.btn_sword_click");
		var sword = scenes.find<sword_script>();
		Assert.Equal("weapon", home_ui_script.pop_open_name);
		// Entries read "Lv.level/cap"; sword 0 is capped at 1 and sword 1 at 3.
		Assert.Equal("Lv.1/1", sword.sword_0_Text.text);
		Assert.Equal("Lv.2/3", sword.sword_1_Text.text);
		Assert.Equal("", sword.sword_2_Text.text);
		// Sword 9 needs level 24 to be worn; the hero is level 5.
		Assert.Equal("プレイヤーのレベル不足！ Lv ： 24", sword.sword_9_Text.text);
		// Three swords count as owned: 0, 1 and 9. Sword 2 at -1 does not.
		Assert.Equal(3, sword_script.sword_get_total_int);
		Assert.Equal("3/62", sword.sword_collect_Text.text);
		// A sword's ATK is 2 * 10 * level for sword 1, so 40 at level 2 and 60 after one more.
		Assert.Equal("ATK 40", sword.sword_now_atk_Text.text);
		Assert.Equal("ATK 60", sword.sword_upgrade_atk_Text.text);
		Assert.Equal("400", sword.sword_upgrade_cost_Text.text);

		// The upgrade costs 400, which equals the gold held. Equal counts as affordable, so the
		// new-sword mark stays on; with one gold less it goes off.
		game.command("click home_ui_script.pop_close");
		Assert.True(sword.new_sword.activeSelf);
		game_manager.gold_total = 399;
		game.command("click home_ui_script.pop_close");
		Assert.False(sword.new_sword.activeSelf);
	}

	static void chest_ready()
	{
		hero();
		// Adds a progress count of 19 to the hero; the chest and summon tests build on this
		// fixture.
		PlayerPrefs.SetInt("EVENT_OK_COUNT", 19);
	}

	[Fact]
	public void chests_give_armour_and_summons_that_are_kept_and_applied()
	{
		// One save path is shared by both runs, so the second start reads what the first saved.
		var path = helpers.save_path();
		var game = helpers.start_play(chest_ready, path);
		// Seed 0 rolls a summon from the gold chest; monster 31 gives the wolf, "b".
		monster_script.monster_face_num = 31;
		UnityEngine.Random.InitState(0);
		scenes.find<gold_get_script>().treasure_chest_gold_show();
		// Lets the chest's reward run to its end before the summon is checked.
		game.command("2.5");
		Assert.Equal("b", game_manager.summon_now_string);
		Assert.Equal("b", PlayerPrefs.GetString("SUMMON_NOW_STRING"));
		// A summon hits for 100 per level: the wolf at level 1 gives 100, at level 3 300, and the
		// Ent at level 2 200.
		Assert.Equal(100, summon_script.summon_atk);
		Assert.Equal(29, summon_script.summon_show_combo);
		Assert.Equal(1f, summon_script.summon_speed);

		var summon = scenes.find<summon_script>();
		game.command("click home_ui_script.pop_click_main_summon");
		Assert.Equal("Lv.1", summon.summon_1_Text.text);
		Assert.True(summon.summon_show_Image.gameObject.activeSelf);
		Assert.Equal(305f, summon.summon_show_Image.transform.position.y);
		game.command("click home_ui_script.pop_close");
		Assert.False(summon.summon_show_Image.gameObject.activeSelf);

		// Seed 1 then rolls armour "q", armour 17.
		UnityEngine.Random.InitState(1);
		scenes.find<gold_get_script>().treasure_chest_gold_show();
		game.command("2.5");
		// Armour letters count from "a" as 1, so "q" is armour 17, as "h" is 8 and "k" is 11 in
		// later tests.
		Assert.True(armor_script.armor_q_get_bool);
		Assert.False(armor_script.armor_h_get_bool);
		Assert.Equal(17, game_manager.armor_now_num);
		Assert.Equal(17, PlayerPrefs.GetInt("ARMOR_NOW_NUM"));
		Assert.Equal(17, game_manager.defense_bonus);
		game.command("click home_ui_script.pop_click_main_armor");
		Assert.True(scenes.find<armor_script>().armor_use_17_obj.activeSelf);
		Assert.False(scenes.find<armor_script>().armor_use_16_obj.activeSelf);
		game.command("click home_ui_script.pop_close");

		// Both come back on the next start.
		game.command("quit");
		// The empty setup writes nothing, so every value checked comes from what the first run
		// saved.
		game = helpers.start_play(() => { }, path);
		Assert.True(armor_script.armor_q_get_bool);
		Assert.Equal(17, game_manager.armor_now_num);
		Assert.Equal("b", game_manager.summon_now_string);
		Assert.Equal(1, game_manager.summon_wolf_lv);
		Assert.Equal(100, summon_script.summon_atk);
	}

	[Fact]
	public void the_artifact_popup_shows_owned_artifacts_and_the_next_price()
	{
		var path = helpers.save_path();
		var game = helpers.start_play(() =>
		{
			hero();
			PlayerPrefs.SetInt("EVENT_OK_COUNT", 3);
			// One character per artifact: artifacts 1 and 2 are owned.
			PlayerPrefs.SetString("TREASURE_SAVE_STRING", "1100");
			PlayerPrefs.SetInt("ARTIFACT_1_LEVEL", 2);
			PlayerPrefs.SetInt("GEM_TOTAL", 700);
		}, path);
		// Artifact 1 at level 2: HP +40%.
		Assert.Equal(840, game_manager.player_max_hp);
		game.command("click home_ui_script.btn_artifact_click");
		game.command("1.5");
		var treasure = scenes.find<treasure_script>();
		Assert.Equal("artifact", home_ui_script.pop_open_name);
		Assert.Equal("Lv.2/10", treasure.treasure_1_Text.text);
		Assert.Equal("Lv.1/10", treasure.treasure_2_Text.text);
		Assert.Equal("", treasure.treasure_3_Text.text);
		// The next artifact costs 700, exactly the gems held. The new-artifact mark is on while
		// the popup is open and off once it closes.
		Assert.Equal("700", treasure.treasure_get_cost_Text.text);
		Assert.True(treasure.treasure_new_icon_obj.activeSelf);
		game.command("click home_ui_script.pop_close");
		Assert.False(treasure.treasure_new_icon_obj.activeSelf);

		game.command("quit");
		game = helpers.start_play(() => { }, path);
		// After a restart the saved string is padded with zeros to 24 characters.
		Assert.Equal("110000000000000000000000", PlayerPrefs.GetString("TREASURE_SAVE_STRING"));
	}

	[Fact]
	public void achievements_count_show_progress_and_mark_a_reached_goal()
	{
		var path = helpers.save_path();
		var game = helpers.start_play(() =>
		{
			hero();
			PlayerPrefs.SetInt("EVENT_OK_COUNT", 10);
			PlayerPrefs.SetString("MONSTER_KILL_COUNT", "12");
			PlayerPrefs.SetInt("COMBO_MAX", 7);
		}, path);
		var archive = scenes.find<archive_script>();
		Assert.Equal(12, archive_script.monster_kill_count);
		game.command("click home_ui_script.btn_achieve_click");
		game.command("1.5");
		// Each entry reads "value/goal" with a goal of 10: level 5, attack total 156, 12 kills,
		// best combo 7.
		Assert.Equal("5/10", archive.archive_2_Text.text);
		Assert.Equal("156/10", archive.archive_3_Text.text);
		Assert.Equal("12/10", archive.archive_4_Text.text);
		Assert.Equal("7/10", archive.archive_8_Text.text);

		game.command("click home_ui_script.pop_close");
		// The kill count of 12 is past its goal of 10, so closing the popup leaves the
		// new-achievement mark on.
		Assert.True(scenes.find<home_ui_script>().new_achive.activeSelf);

		// Set just before quitting to prove heal_count is saved too.
		archive_script.heal_count = 3;
		game.command("quit");
		game = helpers.start_play(() => { }, path);
		Assert.Equal(12, archive_script.monster_kill_count);
		Assert.Equal(3, archive_script.heal_count);
		Assert.Equal(7, archive_script.combo_max);
	}

	static void forge()
	{
		hero();
		// Progress count 1 is enough for the blacksmith to be in town.
		PlayerPrefs.SetInt("EVENT_OK_COUNT", 1);
		// Swords 4 and 7 both wait. A make is under way with a two-second countdown, so it ends
		// during the three seconds below.
		PlayerPrefs.SetInt("SWORD_4_LEVEL", -1);
		PlayerPrefs.SetInt("SWORD_7_LEVEL", -1);
		PlayerPrefs.SetInt("BLACKSMITH_MAKING_NOW", 1);
		PlayerPrefs.SetInt("BLACKSMITH_TIME_TOTAL", 2);
	}

	[Fact]
	public void the_blacksmith_makes_the_waiting_sword_when_the_countdown_ends()
	{
		var game = helpers.start_play(forge);
		var blacksmith = scenes.find<blacksmith_script>();
		var home = scenes.find<home_ui_script>();
		// Cleared first, so that its coming back can only come from the make's end.
		home.new_blacksmith.SetActive(false);
		game.command("3");
		// Of the two waiting swords, the lower-numbered one is made, at level 1; the other stays
		// at -1.
		Assert.Equal(1, game_manager.sword_4_level);
		Assert.Equal(1, PlayerPrefs.GetInt("SWORD_4_LEVEL"));
		Assert.Equal(-1, game_manager.sword_7_level);
		Assert.Equal(0, game_manager.blacksmith_making_now);
		Assert.Equal(0, PlayerPrefs.GetInt("BLACKSMITH_MAKING_NOW"));
		Assert.Equal(4, blacksmith_script.new_sword_get_num);
		Assert.True(blacksmith_script.new_sword_get_bool);
		Assert.Equal(1, archive_script.blacksmith_make_count);
		Assert.True(blacksmith.make_end_pop_obj.activeSelf);
		Assert.True(home.new_blacksmith.activeSelf);

		game.command("click home_ui_script.pop_close");
		Assert.False(blacksmith.make_end_pop_obj.activeSelf);
		Assert.False(blacksmith_script.new_sword_get_bool);
		// Sword 7 still waits and the blacksmith is free.
		Assert.True(home.new_blacksmith.activeSelf);

		// Hidden first, so that the check below shows opening the blacksmith turned it on again.
		blacksmith.make_btn_set_obj.SetActive(false);
		game.command("click home_ui_script.btn_blacksmith_click");
		game.command("1.5");
		Assert.Equal("blacksmith", home_ui_script.pop_open_name);
		Assert.True(blacksmith.make_btn_set_obj.activeSelf);
	}

	/// <summary>Swords 5 and 7 wait at the blacksmith, who is in town.</summary>
	static void waiting_swords(string iron, int gems)
	{
		helpers.saved_game();
		PlayerPrefs.SetInt("EVENT_OK_COUNT", 1);
		PlayerPrefs.SetInt("SWORD_5_LEVEL", -1);
		PlayerPrefs.SetInt("SWORD_7_LEVEL", -1);
		// Iron, like gold, is saved as a string; no hero is set up here.
		PlayerPrefs.SetString("IRON_TOTAL", iron);
		PlayerPrefs.SetInt("GEM_TOTAL", gems);
	}

	[Fact]
	public void the_normal_make_takes_iron_and_counts_down_through_a_restart()
	{
		var path = helpers.save_path();
		var game = helpers.start_play(() => waiting_swords("1500", 0), path);
		game.command("click home_ui_script.btn_blacksmith_click");
		game.command("1.5");
		// A normal make counts down from five minutes, 300 seconds.
		Assert.Contains("blacksmith_maje_time_text: 5:00", game.command("show"));
		game.command("click blacksmith_script.btn_make_iron");
		// It takes 1000 iron, from 1500 to 500, and hides the make buttons while it runs.
		Assert.Equal(500, game_manager.iron_total);
		Assert.False(scenes.find<blacksmith_script>().make_btn_set_obj.activeSelf);
		game.command("2.5");
		var shown = game.command("show");
		// 300 - 2.5 = 297.5 seconds left, shown as 4:57 both in the popup and on the home screen.
		Assert.Contains("blacksmith_maje_time_text: 4:57", shown);
		Assert.Contains("blacksmith_maje_time_text_home: 4:57", shown);
		Assert.Equal("blacksmith_work", scenes.find<npc_script>().npc_blacksmith_skeleton_ani.state.current_name(0));

		game.command("quit");
		game = helpers.start_play(() => { }, path);
		var manager = scenes.find<game_manager>();
		game.command("1");
		// The countdown goes on after a restart from where the save left it.
		Assert.StartsWith("4:5", manager.blacksmith_maje_time_text_home.text);
		game.command("300");
		Assert.Equal(1, game_manager.sword_5_level);
		Assert.Equal(0, game_manager.blacksmith_making_now);
		Assert.Equal("", manager.blacksmith_maje_time_text_home.text);

		// Sword 7 waits, but 500 iron is short of the cost.
		game.command("click blacksmith_script.btn_make_iron");
		// The failed click neither takes iron nor starts a make.
		Assert.Equal(500, game_manager.iron_total);
		Assert.Equal(0, game_manager.blacksmith_making_now);
	}

	[Fact]
	public void a_make_that_ended_while_the_game_was_closed_makes_the_sword_at_the_start()
	{
		var path = helpers.save_path();
		var game = helpers.start_play(() => waiting_swords("1500", 0), path);
		game.command("click home_ui_script.btn_blacksmith_click");
		game.command("1.5");
		game.command("click blacksmith_script.btn_make_iron");
		game.command("60");
		game.command("quit");

		// The close time is set 600 seconds back, longer than the four minutes left, so the start
		// finishes the make at once.
		helpers.start_play(() => PlayerPrefs.SetString("SAVE_GAME_CLOSE_TIME", DateTime.Now.AddSeconds(-600).ToString()), path);
		Assert.Equal(1, game_manager.sword_5_level);
		Assert.Equal(1, PlayerPrefs.GetInt("SWORD_5_LEVEL"));
		Assert.Equal(0, game_manager.blacksmith_making_now);
		// The 1000 iron was paid once, in the first run; the finished make at start costs nothing
		// more.
		Assert.Equal(500, game_manager.iron_total);
	}

	[Fact]
	public void with_the_golden_anvil_the_normal_make_makes_the_sword_at_once()
	{
		var game = helpers.start_play(() =>
		{
			waiting_swords("1500", 0);
			// With ARTIFACT_SHOP_3 the make skips the countdown but still costs the iron.
			PlayerPrefs.SetInt("ARTIFACT_SHOP_3", 1);
		});
		game.command("click home_ui_script.btn_blacksmith_click");
		game.command("1.5");
		game.command("click blacksmith_script.btn_make_iron");
		Assert.Equal(1, game_manager.sword_5_level);
		Assert.Equal(500, game_manager.iron_total);
		Assert.Equal(0, game_manager.blacksmith_making_now);
		Assert.True(scenes.find<blacksmith_script>().make_end_pop_obj.activeSelf);
	}

	[Fact]
	public void the_gem_make_makes_the_sword_at_once_while_gems_last()
	{
		var game = helpers.start_play(() => waiting_swords("0", 150));
		game.command("click blacksmith_script.btn_make_gem");
		// A gem make costs 100 gems, 150 to 50. The second click has too few gems and leaves sword
		// 7 waiting.
		Assert.Equal(50, game_manager.gem_total);
		Assert.Equal(1, game_manager.sword_5_level);
		Assert.True(scenes.find<blacksmith_script>().make_end_pop_obj.activeSelf);
		game.command("click blacksmith_script.btn_make_gem");
		Assert.Equal(50, game_manager.gem_total);
		Assert.Equal(-1, game_manager.sword_7_level);
	}

	[Fact]
	public void the_ad_make_makes_the_sword_once_the_ad_is_watched()
	{
		var game = helpers.start_play(() => waiting_swords("0", 0));
		game.command("click blacksmith_script.btn_make_ad");
		Assert.Equal(1, game_manager.sword_5_level);
		Assert.Equal(1, PlayerPrefs.GetInt("SWORD_5_LEVEL"));
	}

	[Fact]
	public void a_sword_made_during_auto_play_waits_behind_the_auto_mark()
	{
		var game = helpers.start_play(forge);
		var blacksmith = scenes.find<blacksmith_script>();
		var home = scenes.find<home_ui_script>();
		home.new_auto_sword.SetActive(false);
		// While auto play runs, the end of a make raises the auto flag and the auto-sword mark
		// instead of the end popup.
		game_manager.auto_play = true;
		game.command("3");
		Assert.True(blacksmith_script.black_make_end_use_autoplay_bool);
		Assert.False(blacksmith.make_end_pop_obj.activeSelf);
		Assert.True(home.new_auto_sword.activeSelf);

		// Opening the blacksmith shows the end popup that was missed.
		blacksmith.blacksmith_first_set();
		Assert.True(blacksmith.make_end_pop_obj.activeSelf);
		Assert.False(blacksmith_script.black_make_end_use_autoplay_bool);
		Assert.False(home.new_auto_sword.activeSelf);

		// The way to the weapons, open while the hero fights, closes the end popup and the blacksmith.
		home.blacksmith_pop_obj.SetActive(true);
		// Setting the attack animation is what makes the hero count as fighting for the auto
		// weapon button.
		home.player_skelton_ani.AnimationName = "attack_1";
		game.command("click home_ui_script.btn_sword_click_auto");
		Assert.False(blacksmith.make_end_pop_obj.activeSelf);
		Assert.False(home.blacksmith_pop_obj.activeSelf);
		Assert.Equal("weapon", home_ui_script.pop_open_name);
		// The sword made during auto play stays made after both popups close.
		Assert.Equal(1, game_manager.sword_4_level);
	}

	[Fact]
	public void the_shop_shows_what_was_bought_and_the_x2_drum()
	{
		var game = helpers.start_play(() =>
		{
			hero();
			PlayerPrefs.SetInt("ARTIFACT_SHOP_SET_2", 1);
			PlayerPrefs.SetInt("ARTIFACT_SHOP_4", 1);
		});
		var shop = scenes.find<shop_script>();
		// Set 2 gives items 5 and 6: ATK and HP +2% a stage (stage 1).
		Assert.Equal(1, game_manager.artifact_shop_5);
		// 20 from artifact 2 plus 2 for stage 1 from the set's ATK item.
		Assert.Equal(22, game_manager.damage_bonus);
		// Bought items hide their buttons, and so does the bought set; set 1 and item 1 still
		// show.
		Assert.False(shop.shop_item_4_btn_obj.activeSelf);
		Assert.False(shop.shop_item_5_btn_obj.activeSelf);
		Assert.True(shop.shop_item_1_btn_obj.activeSelf);
		Assert.False(shop.shop_set_item_2_btn_obj.activeSelf);
		Assert.True(shop.shop_set_item_1_btn_obj.activeSelf);

		game.command("click text_script.text_italy_set");
		game.command("click game_manager.x2_time_go_start");
		Assert.True(shop.shop_item_get_pop_obj.activeSelf);
		// The bought-item popup is named in the language just chosen, Italian.
		Assert.Equal("Tamburo di guerra", shop.shop_item_get_Text.text);
		// The drum doubles the attack total. 130 * 1.22 = 158.6, cut to 158 and then doubled.
		Assert.Equal(2 * 158, game_manager.damage_total);
	}

	[Fact]
	public void the_equipped_sword_and_the_auto_speed_keep_to_their_rules()
	{
		// A saved sword that is not made yet is not held: the starting sword is.
		var game = helpers.start_play(() =>
		{
			hero();
			// Sword 1 is set to waiting, so the saved SWORD_NOW_NUM of 1 is not honoured and sword
			// 0 is held.
			PlayerPrefs.SetInt("SWORD_1_LEVEL", -1);
			PlayerPrefs.SetInt("STAT_CRI", 500);
			PlayerPrefs.SetInt("ARTIFACT_SHOP_2", 1);
			PlayerPrefs.SetInt("ARTIFACT_LILITH", 1);
		});
		Assert.Equal(0, game_manager.sword_now_num);
		// No sword term: (5 + 2) * 10 = 70, times 1.2 is 84, and 12 more is added after the bonus.
		Assert.Equal((5 + 2) * 10 * 1.2 + 12, game_manager.damage_total);
		// 2 + 5 + 2 + 1 swings is held at 5, shown as the maximum.
		Assert.Equal(5, sword_script.auto_play_hit);
		// One over the five capped hits.
		Assert.Equal(0.2f, game_manager.auto_play_sec);
		game.command("click home_ui_script.state_pop_click");
		Assert.StartsWith("5 Hit/sec<color=#e000ff>(Max)", scenes.find<home_ui_script>().state_text_2_Text.text.Split('\n')[4]);
	}

	[Fact]
	public void the_managers_keep_their_state_when_nothing_new_comes()
	{
		var game = helpers.start_play(() =>
		{
			chest_ready();
			PlayerPrefs.SetString("ARMOR_SAVE_STRING", "hk");
			PlayerPrefs.SetInt("ARMOR_NOW_NUM", 8);
			PlayerPrefs.SetString("SUMMON_SAVE_STRING", "b");
			PlayerPrefs.SetInt("SUMMON_WOLF_LV", 3);
			PlayerPrefs.SetString("SUMMON_NOW_STRING", "b");
		});
		// Opening the popups wears and calls nothing new.
		game.command("click home_ui_script.pop_click_main_armor");
		Assert.Equal(8, game_manager.armor_now_num);
		Assert.True(armor_script.armor_k_get_bool);
		game.command("click home_ui_script.pop_close");
		game.command("click home_ui_script.pop_click_main_summon");
		Assert.Equal("b", game_manager.summon_now_string);
		// Wolf level 3 gives 3 * 100. Opening the popup does not change the summon.
		Assert.Equal(300, summon_script.summon_atk);
		game.command("click home_ui_script.pop_close");

		// A summon of the Summoner's Book hits twice as hard; with none called there is no attack.
		game_manager.dark_summon_atk_bool = true;
		scenes.find<summon_script>().summon_now_set();
		// The Summoner's Book doubles it to 600 when summon_now_set runs again.
		Assert.Equal(600, summon_script.summon_atk);
		game_manager.summon_now_string = string.Empty;
		scenes.find<summon_script>().summon_now_set();
		Assert.Equal(0, summon_script.summon_atk);

		// The countdown ending with no sword waiting only frees the blacksmith.
		game_manager.blacksmith_making_now = 1;
		// With no sword at -1, ending the countdown only sets making_now back to 0: no sword
		// number, no count, no mark.
		scenes.find<blacksmith_script>().blacksmith_make_end();
		Assert.Equal(0, game_manager.blacksmith_making_now);
		Assert.Equal(0, blacksmith_script.new_sword_get_num);
		Assert.Equal(0, archive_script.blacksmith_make_count);
		Assert.False(scenes.find<home_ui_script>().new_blacksmith.activeSelf);

		// One item of a set bought hides the set.
		game_manager.artifact_shop_7 = 1;
		// Buying item 7 alone hides set 3 on the next shop_set, while item 8's own button stays.
		scenes.find<shop_script>().shop_set();
		Assert.False(scenes.find<shop_script>().shop_set_item_3_btn_obj.activeSelf);
		Assert.True(scenes.find<shop_script>().shop_item_8_btn_obj.activeSelf);
	}

	[Fact]
	public void the_equip_button_wears_an_owned_sword_the_hero_can_use_and_keeps_it()
	{
		var path = helpers.save_path();
		var game = helpers.start_play(() =>
		{
			hero();
			PlayerPrefs.SetInt("SWORD_2_LEVEL", 3);
			PlayerPrefs.SetInt("SWORD_3_LEVEL", 1);
			PlayerPrefs.SetInt("SWORD_4_LEVEL", -1);
		}, path);
		game.command("click home_ui_script.btn_sword_click");
		game.command("click sword_script.sword_use_click 2");
		// (5 + 2) * 10 + sword 2 at level 3 (3 * 10 * 3) = 160, +20%.
		Assert.Equal(192, game_manager.damage_total);
		Assert.Equal(2, PlayerPrefs.GetInt("SWORD_NOW_NUM"));
		Assert.Equal("weapon/002", scenes.find<player_act>().skeleton_ani.skeleton.attachments["weapon"]);
		Assert.Contains("sword_now_atk_Text: ATK 90", game.command("show"));

		// Sword 3 needs level 7; sword 4 waits for the blacksmith; sword 5 is not owned.
		foreach (var num in new[] { 3, 4, 5 })
			game.command("click sword_script.sword_use_click " + num);
		// None of the three refused swords is worn, and the totals stay at 192.
		Assert.Equal(2, game_manager.sword_now_num);
		Assert.Equal(192, game_manager.damage_total);

		game.command("quit");
		helpers.start_play(() => { }, path);
		Assert.Equal(2, game_manager.sword_now_num);
		// The worn sword and the total both come back after the restart.
		Assert.Equal(192, game_manager.damage_total);
	}

	[Fact]
	public void the_upgrade_button_raises_the_worn_sword_for_its_cost_up_to_the_cap()
	{
		var game = helpers.start_play(() =>
		{
			hero();
			PlayerPrefs.SetInt("SWORD_1_LEVEL", 1);
			PlayerPrefs.SetInt("SWORD_2_LEVEL", 1);
			PlayerPrefs.SetString("GOLD_TOTAL", "700");
		});
		var sword = scenes.find<sword_script>();
		game.command("click home_ui_script.btn_sword_click");
		// Sword 1 at level 1 costs 200 to raise, 700 to 500. Its ATK becomes 2 * 10 * 2 = 40, and
		// (70 + 40) * 1.2 = 132.
		game.command("click sword_script.sword_upgrade_click");
		Assert.Equal(2, game_manager.sword_1_level);
		Assert.Equal(500, game_manager.gold_total);
		Assert.Equal(1, archive_script.upgrade_count);
		Assert.Equal(2, PlayerPrefs.GetInt("SWORD_1_LEVEL"));
		Assert.Equal("500", PlayerPrefs.GetString("GOLD_TOTAL"));
		Assert.Equal(1, PlayerPrefs.GetInt("UPGRADE_COUNT"));
		Assert.Equal((long)((70 + 40) * 1.2), game_manager.damage_total);
		Assert.Equal("Lv.2/3", sword.sword_1_Text.text);
		// The next raise costs 400.
		Assert.Equal("400", sword.sword_upgrade_cost_Text.text);

		// At the cap of 3 nothing changes.
		game.command("click sword_script.sword_upgrade_click");
		game.command("click sword_script.sword_upgrade_click");
		Assert.Equal(3, game_manager.sword_1_level);
		Assert.Equal(100, game_manager.gold_total);
		Assert.Equal(2, archive_script.upgrade_count);
		Assert.False(scenes.find<text_script>().sword_cost_no_text.gameObject.activeSelf);

		// Sword 2 costs 300: not enough money.
		game.command("click sword_script.sword_use_click 2");
		game.command("click sword_script.sword_upgrade_click");
		// With 100 gold against sword 2's cost of 300, the not-enough-gold text shows and nothing
		// is paid.
		Assert.True(scenes.find<text_script>().sword_cost_no_text.gameObject.activeSelf);
		Assert.Equal(1, game_manager.sword_2_level);
		Assert.Equal(100, game_manager.gold_total);
		Assert.Equal(2, archive_script.upgrade_count);
	}

	[Fact]
	public void the_armour_button_wears_an_owned_armour()
	{
		var game = helpers.start_play(() =>
		{
			hero();
			PlayerPrefs.SetString("ARMOR_SAVE_STRING", "hk");
			PlayerPrefs.SetInt("ARMOR_NOW_NUM", 8);
		});
		var armor = scenes.find<armor_script>();
		game.command("click home_ui_script.pop_click_main_armor");
		game.command("click armor_script.armor_use_click 11");
		Assert.Equal(11, game_manager.armor_now_num);
		Assert.Equal(11, PlayerPrefs.GetInt("ARMOR_NOW_NUM"));
		// Wearing armour 11 sets upgrade_bonus to 11, and the name ends with the number.
		Assert.Equal(11, game_manager.upgrade_bonus);
		Assert.EndsWith(" 11", armor.armor_now_name_Text.text);

		// Armour 12 is not owned; the starting clothes are.
		game.command("click armor_script.armor_use_click 12");
		Assert.Equal(11, game_manager.armor_now_num);
		game.command("click armor_script.armor_use_click 0");
		// The starting clothes, armour 0, can always be worn and give no defence.
		Assert.Equal(0, game_manager.defense_bonus);
	}

	[Fact]
	public void the_summon_button_calls_an_owned_summon()
	{
		var game = helpers.start_play(() =>
		{
			hero();
			PlayerPrefs.SetString("SUMMON_SAVE_STRING", "ab");
			PlayerPrefs.SetInt("SUMMON_ENT_LV", 2);
			PlayerPrefs.SetInt("SUMMON_WOLF_LV", 3);
			PlayerPrefs.SetString("SUMMON_NOW_STRING", "b");
		});
		var summon = scenes.find<summon_script>();
		game.command("click home_ui_script.pop_click_main_summon");
		// Index 0 is the Ent, "a"; at level 2 it hits for 200 and shows sprite 0.
		game.command("click summon_script.summon_use_click 0");
		Assert.Equal("a", game_manager.summon_now_string);
		Assert.Equal("a", PlayerPrefs.GetString("SUMMON_NOW_STRING"));
		Assert.Equal(200, summon_script.summon_atk);
		Assert.Equal("Ent Lv.2", summon.summon_now_name_Text.text);
		Assert.Equal(summon.summon_show_sprite_script.sprite_img[0], summon.summon_show_Image.sprite);

		// The white wolf is not owned.
		game.command("click summon_script.summon_use_click 2");
		// The refused click leaves the Ent called and its attack unchanged.
		Assert.Equal("a", game_manager.summon_now_string);
		Assert.Equal(200, summon_script.summon_atk);
	}
}
