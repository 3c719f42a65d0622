using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class story_tests
{
	/// <summary>A saved game past the intro with no language saved (the device's is English), at the given stage with its scenes seen up to event_ok.</summary>
	static host start_at(int stage, int event_ok)
	{
		return helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("STAGE_NUM", stage);
			PlayerPrefs.SetInt("EVENT_OK_COUNT", event_ok);
		});
	}

	/// <summary>Taps the side the boss prompt's current arrow shows, as the player reads it.</summary>
	static void tap_prompt_arrow()
	{
		var manager = scenes.find<game_manager>();
		var arrow = (Image)typeof(game_manager).GetField("command_attack_" + game_manager.command_attack_step + "_Image").GetValue(manager);
		Input.press(Array.IndexOf(manager.command_attack_sprite_script.sprite_img, arrow.sprite) == 0 ? KeyCode.LeftArrow : KeyCode.RightArrow);
	}

	/// <summary>Clicks "next" each time it shows until the scene is over; lines gets each left line as it is clicked past.</summary>
	static int click_through(host game, List<string> lines = null)
	{
		var story = scenes.find<event_script>();
		int clicks = 0;
		for (int i = 0; i < 100 && scenes.find<player_act>().event_pop_obj.activeSelf; i++)
		{
			game.command("0.25");
			if (story.event_next_btn_obj.activeSelf)
			{
				if (lines != null) lines.Add(story.event_text_left.text);
				game.command("click event_script.event_next_btn_click");
				clicks++;
			}
		}
		return clicks;
	}

	[Fact]
	public void the_intro_runs_from_a_new_save_to_the_normal_game_at_home()
	{
		var game = helpers.start_play();
		Assert.Equal(4159, game_manager.player_level);
		// Before the intro the soldiers guard the castle's front and no one is behind it.
		var town = scenes.find<npc_script>();
		Assert.Equal(80, town.soldier_1_obj.transform.position.x);
		Assert.Equal(280, town.soldier_2_obj.transform.position.x);
		Assert.False(town.soldier_3_obj.activeSelf);
		var steps = new List<int> { game_manager.intro_chk };
		bool info_shown = false;
		var hp_in_step_4 = new List<long>();
		for (int frame = 0; frame < 60 * 40 && game_manager.intro_chk != 100; frame++)
		{
			// The player counters the king's big attack, one arrow every few frames.
			if (game_manager.intro_chk == 2 && monster_script.boss_big_attack && game_manager.command_attack_step >= 1 && frame % 6 == 0)
				tap_prompt_arrow();
			Engine.frame();
			if (game_manager.intro_chk != steps[steps.Count - 1]) steps.Add(game_manager.intro_chk);
			if (game_manager.intro_chk == 2) Assert.Equal(500, game_manager.stage_num);
			info_shown |= scenes.find<event_script>().big_attack_info_obj.activeSelf;
			if (game_manager.intro_chk == 4 && (hp_in_step_4.Count == 0 || hp_in_step_4[hp_in_step_4.Count - 1] != battle_ui_script.hp_player_now))
				hp_in_step_4.Add(battle_ui_script.hp_player_now);
		}
		Assert.Equal(new List<int> { 0, 1, 2, 3, 4, 100 }, steps);
		Assert.True(info_shown);
		// In step 4 the first hit takes a quarter of the hero's HP, the second is fatal.
		Assert.Equal(3, hp_in_step_4.Count);
		Assert.True(hp_in_step_4[1] > 0 && hp_in_step_4[2] <= 0);

		// The play scene starts again as the normal game at home, and the people behind the castle are out.
		game.command("1");
		Assert.Equal(100, PlayerPrefs.GetInt("INTRO_CHK"));
		Assert.Equal(1, game_manager.player_level);
		Assert.Equal(1, game_manager.stage_num);
		Assert.Equal(5, player_act.battle_ready);
		Assert.True(scenes.find<npc_script>().soldier_3_obj.activeSelf);
		game.command("quit");
		Assert.Equal(1, PlayerPrefs.GetInt("PLAYER_LEVEL"));
	}

	[Fact]
	public void the_stage_400_scene_runs_from_the_boss_kill_to_the_next_stage()
	{
		var game = start_at(400, 399);
		game.command("click player_act.battle_start");
		game.command("3");
		// The party reaches Ares at sub-stage 5 and brings him down.
		game_manager.stage_sub_num = 5;
		monster_script.now_monster_num = 0;
		scenes.find<monster_script>().king_boss_set();
		battle_ui_script.hp_monster_now = 0;
		scenes.find<player_act>().monster_kill_chk();

		var story = scenes.find<event_script>();
		for (int i = 0; i < 60 && story.event_next_btn_obj.activeSelf == false; i++) game.command("0.25");
		Assert.True(scenes.find<player_act>().event_pop_obj.activeSelf);
		Assert.True(story.event_pop_left.activeSelf);
		Assert.Equal("We did it!!!  ", story.event_text_left.text);

		game.command("click event_script.event_next_btn_click");
		game.command("2");
		Assert.True(story.event_pop_right.activeSelf && !story.event_pop_left.activeSelf);
		Assert.Equal("Ares", story.event_text_right_name_text.text);
		Assert.Equal("Ahh...!!!  ", story.event_text_right.text);

		var lines = new List<string>();
		Assert.Equal(11, click_through(game, lines));
		Assert.Contains("It is possible when there is a will to protect!  ", lines);
		Assert.False(story.event_pop_left.activeSelf || story.event_pop_right.activeSelf);
		Assert.Equal(400, game_manager.event_ok_count);
		Assert.Equal(400, PlayerPrefs.GetInt("EVENT_OK_COUNT"));
		Assert.Equal(401, game_manager.stage_num);
		game.command("2");
		Assert.True(game_manager.command_start);
	}

	[Fact]
	public void a_scene_switches_auto_play_and_the_banner_off_and_they_come_back_after_it()
	{
		var game = start_at(400, 399);
		game.command("click player_act.battle_start");
		game.command("3");
		game.command("click player_act.auto_play_btn");
		var hero = scenes.find<player_act>();
		var banner = scenes.find<admob_script>().banner_view;
		game_manager.stage_sub_num = 5;
		monster_script.now_monster_num = 0;
		scenes.find<monster_script>().king_boss_set();
		battle_ui_script.hp_monster_now = 0;
		hero.monster_kill_chk();
		for (int i = 0; i < 60 && !hero.event_pop_obj.activeSelf; i++) game.command("0.25");
		Assert.False(hero.auto_play_bottom_obj.activeSelf || banner.shown || game_manager.auto_play);

		click_through(game);
		Assert.True(hero.auto_play_bottom_obj.activeSelf && banner.shown);
		game.command("2.5");
		Assert.True(game_manager.auto_play);
	}

	[Fact]
	public void a_bubble_types_its_line_and_shows_it_in_full()
	{
		var game = start_at(400, 399);
		game.command("click player_act.battle_start");
		game.command("3");
		scenes.find<event_script>().event_chk();
		var line = scenes.find<event_script>().event_text_left;
		game.command("1.05");
		Assert.StartsWith(line.text, "We did it!!!  ");
		Assert.InRange(line.text.Length, 1, 13);
		game.command("0.25");
		Assert.Equal("We did it!!!  ", line.text);
	}

	[Fact]
	public void the_town_fills_by_story_progress_and_its_people_wander()
	{
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("EVENT_OK_COUNT", 8);
			PlayerPrefs.SetInt("PLAYER_LEVEL", 5);
		});
		var town = scenes.find<npc_script>();
		var people = new[] { town.npc_blacksmith_obj, town.npc_shop_obj, town.soldier_1_obj, town.soldier_3_obj, town.npc_cloth_obj,
			town.npc_people_1_obj, town.npc_people_2_obj, town.npc_people_3_obj };
		foreach (var person in people) Assert.True(person.activeSelf, person.name);
		Assert.Equal(-350, town.npc_blacksmith_obj.transform.position.x);
		Assert.Equal(600, town.npc_shop_obj.transform.position.x);
		Assert.Equal(1530, town.soldier_2_obj.transform.position.x);
		var skins = new HashSet<string> { town.npc_people_1_skeleton_ani.skeleton.skin, town.npc_people_2_skeleton_ani.skeleton.skin,
			town.npc_people_3_skeleton_ani.skeleton.skin };
		Assert.Equal(3, skins.Count);

		var start = Array.ConvertAll(people, p => p.transform.position.x);
		game.command("20");
		for (int i = 0; i < people.Length; i++) Assert.NotEqual(start[i], people[i].transform.position.x);
		Assert.InRange(town.npc_blacksmith_obj.transform.position.x, -551, -149);
		// The third soldier's walks end on their 1-2 s limit too, not only at his 200-unit bound (3.3 s).
		for (int i = 0; i < 50 && town.soldier_3_skeleton_ani.AnimationName != "walk"; i++) game.command("0.1");
		int walked = 0;
		for (; walked < 40 && town.soldier_3_skeleton_ani.AnimationName == "walk"; walked++) game.command("0.1");
		Assert.InRange(walked, 1, 21);

		game.command("click player_act.battle_start");
		game.command("2");
		foreach (var person in people) Assert.False(person.activeSelf, person.name);
	}

	[Fact]
	public void scenes_play_once_other_stages_go_straight_on_and_the_summon_comes_back()
	{
		var game = start_at(399, 398);
		game.command("click player_act.battle_start");
		game.command("3");
		var story = scenes.find<event_script>();
		var hero = scenes.find<player_act>();
		game_manager.summon_now_string = "a";
		hero.summon_show();
		float facing = story.player_spine_obj.transform.localScale.x;

		story.event_chk();
		Assert.False(game_manager.summon_active_bool);
		Assert.True(event_script.event_sommon_hide_bool);
		Assert.Equal(-facing, story.player_spine_obj.transform.localScale.x);
		// "next" does nothing until the line has had its pause.
		game.command("0.4");
		game.command("click event_script.event_next_btn_click");
		Assert.Equal("Now it's a fight with Ares! All ready !?  ", story.event_text_left.text);
		Assert.Equal(3, click_through(game));
		Assert.Equal(facing, story.player_spine_obj.transform.localScale.x);
		Assert.Equal(399, game_manager.event_ok_count);
		Assert.Equal(400, game_manager.stage_num);
		game.command("2");
		Assert.True(game_manager.summon_active_bool);
		Assert.False(event_script.event_sommon_hide_bool);

		// A scene already seen, and a stage without one, go straight on; only a higher stage is recorded.
		game_manager.stage_num = 399;
		story.event_chk();
		Assert.False(hero.event_pop_obj.activeSelf);
		Assert.Equal(400, game_manager.stage_num);
		Assert.Equal(399, game_manager.event_ok_count);
		game.command("2");
		game_manager.stage_num = 450;
		story.event_chk();
		Assert.Equal(450, game_manager.event_ok_count);
		Assert.Equal(451, game_manager.stage_num);
		game.command("2");
		game_manager.stage_num = 12;
		story.event_chk();
		Assert.Equal(450, PlayerPrefs.GetInt("EVENT_OK_COUNT"));
		Assert.Equal(13, game_manager.stage_num);
	}

	[Fact]
	public void a_rushing_hero_skips_sub_stage_1_and_the_walks_to_normal_monsters_and_night_falls_on_a_revival()
	{
		var game = start_at(30, 30);
		game.command("click player_act.battle_start");
		game.command("3");
		var monsters = scenes.find<monster_script>();

		// Strong enough at the stage's first monster: sub-stage 1 counts as done, sub-stage 2's monster is there at once.
		game_manager.damage_total = long.MaxValue / 4;
		monsters.monster_first_set();
		Assert.True(monster_script.rush_atk_bool);
		Assert.Equal(2, game_manager.stage_sub_num);
		Assert.Equal("30-2", scenes.find<text_script>().stage_text.text);
		Assert.True(monsters.monster_set_1_obj.activeSelf && game_manager.command_start);
		// At each sub-stage's kill target the next normal monster comes without a walk; the boss after one.
		for (int sub = 2; sub < 5; sub++)
		{
			for (int kill = 0; kill < 20 && game_manager.stage_sub_num == sub; kill++) monsters.monster_set();
			Assert.Equal(sub + 1, game_manager.stage_sub_num);
			Assert.Equal(sub < 4, game_manager.command_start);
		}
		game.command("3.5");
		Assert.Equal(0, monster_script.now_monster_num);
		Assert.True(monsters.boss_set_obj.activeSelf);

		var story = scenes.find<event_script>();
		story.all_black_bg_hide_revival_void();
		Assert.True(story.all_black_bg_obj.activeSelf);
		Assert.Equal(1f, story.all_black_bg_Image.color.a);
		game.command("2.5");
		Assert.InRange(story.all_black_bg_Image.color.a, 0.01f, 0.99f);
		game.command("1");
		Assert.False(story.all_black_bg_obj.activeSelf);
	}

}
