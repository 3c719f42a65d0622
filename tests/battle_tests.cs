/*
 * Plays the battle scene through the host by clicks, arrow-key taps and numeric commands that let
 * game time pass, then checks the game's static counters, hit points, animations, time scale and
 * labels. battle builds the shared start in which the commands are already open. tap picks the key
 * from the side the prompt shows: command_now_num 1 is answered with RightArrow and any other
 * value with LeftArrow. tap_until and wait_until step time until a condition holds, and fail once
 * their budget runs out.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The battle, played through the play scene on a saved game: one test a job, then the rules and
/// refusals the jobs rest on. Strength and vitality points (STAT_ATK, STAT_HP) set how many hits a
/// monster takes and how many blows the hero survives.
/// </summary>
public class battle_tests
{
	/// <summary>A saved game that has left home for a battle and met its first monster.</summary>
	static host battle(Action set_prefs = null)
	{
		// The lambda runs before the play scene is built, so set_prefs overrides keys from the
		// base save.
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			if (set_prefs != null) set_prefs();
		});
		// The first test shows the commands opening between 1 and 3 seconds after the start, so
		// after 3 seconds the returned game already takes taps.
		game.command("click player_act.battle_start");
		game.command("3");
		Assert.True(game_manager.command_start);
		return game;
	}

	/// <summary>The key for the side the prompt now asks for (right_side) or for the other side.</summary>
	static string tap(bool right_side)
	{
		// command_now_num 1 means the right side. Passing false flips the key, so the tap lands on
		// the wrong side on purpose.
		return (game_manager.command_now_num != 1) == right_side ? "key LeftArrow" : "key RightArrow";
	}

	/// <summary>Taps the prompted side until the condition holds; the host gives up after 30 s.</summary>
	static void tap_until(host game, Func<bool> done)
	{
		// 600 taps spaced 0.05 s apart make up the 30 s; the loop stops as soon as done holds.
		for (int i = 0; i < 600 && !done(); i++)
		{
			game.command(tap(true));
			game.command("0.05");
		}
		// Checked again after the loop, so running out of time fails the test instead of letting
		// it go on from a wrong state.
		Assert.True(done());
	}

	static void wait_until(host game, Func<bool> done)
	{
		// The same 30 s budget, in 300 steps of 0.1 s with no taps.
		for (int i = 0; i < 300 && !done(); i++) game.command("0.1");
		Assert.True(done());
	}

	static string formatted(long number)
	{
		// The formatter leaves its result in the static number_string instead of returning it, so
		// these two lines must run in this order.
		scenes.find<game_manager>().number_string_convert(number);
		return game_manager.number_string;
	}

	[Fact]
	public void battle_start_runs_in_sets_a_monster_and_opens_the_commands()
	{
		var game = helpers.start_play(helpers.saved_game);
		var hero = scenes.find<player_act>();
		var background = scenes.find<bg_repeat_script>();

		game.command("click player_act.battle_start");
		// Half a second in, the hero is running and battle_ready is 2, but the commands are still
		// closed.
		game.command("0.5");
		Assert.Equal(2, player_act.battle_ready);
		Assert.Equal("run", hero.skeleton_ani.AnimationName);
		Assert.False(game_manager.command_start);

		// By one second the home screen is hidden and the prompt row still stands left of the
		// middle.
		game.command("0.5");
		Assert.False(hero.home_obj.activeSelf);
		Assert.True(game_manager.command_now_x_pos_1 < 0);

		// At three seconds the row reaches 0, battle_ready drops to 1 and the first monster's full
		// hp appears in the bar.
		game.command("2");
		Assert.Equal(1, player_act.battle_ready);
		Assert.True(game_manager.command_start);
		Assert.Equal(0f, game_manager.command_now_x_pos_1);
		Assert.Equal("START!", scenes.find<game_manager>().text_Text.text);
		Assert.Equal(1, monster_script.now_monster_num);
		Assert.True(monster_script.monster_hp > 0);
		Assert.Equal(monster_script.monster_hp, battle_ui_script.hp_monster_now);
		Assert.Equal(1, bg_repeat_script.bg_name);
		// The sprite shown is the one the background list holds at index bg_name.
		Assert.Same(background.bg_sprite_script.sprite_img[1], background.bg_1_SpriteRenderer.sprite);
	}

	[Fact]
	public void a_tap_on_the_prompted_side_hits_and_the_other_side_misses()
	{
		var game = battle(() =>
		{
			// A later stage and many vitality points keep both sides standing through the hit and
			// the miss below.
			PlayerPrefs.SetInt("STAGE_NUM", 30);
			PlayerPrefs.SetInt("STAT_HP", 1000);
		});
		var hero = scenes.find<player_act>();
		var effects = scenes.find<effect_script>();

		long monster_hp = battle_ui_script.hp_monster_now;
		game.command(tap(true));
		Assert.Equal(1, game_manager.combo_count);
		Assert.Equal("attack_1", hero.skeleton_ani.AnimationName);
		Assert.True(effects.sword_effect_1_obj.activeSelf);
		Assert.True(damage_num_script.damage_ran > 0);
		// The hit's damage is kept in damage_ran, and the monster's bar drops by exactly that
		// amount.
		Assert.Equal(monster_hp - damage_num_script.damage_ran, battle_ui_script.hp_monster_now);
		Assert.Equal(formatted(damage_num_script.damage_ran), scenes.find<damage_num_script>().damage_num_1_Text.text);
		game.command("0.5");
		Assert.False(effects.sword_effect_1_obj.activeSelf);

		long player_hp = battle_ui_script.hp_player_now;
		// A wrong-side tap resets the combo and closes the commands. damage_ran now holds the blow
		// the hero takes.
		game.command(tap(false));
		Assert.Equal(0, game_manager.combo_count);
		Assert.Equal("Miss !", scenes.find<game_manager>().text_Text.text);
		Assert.False(game_manager.command_start);
		Assert.Equal(player_hp - damage_num_script.damage_ran, battle_ui_script.hp_player_now);
		// One second later the commands open again.
		game.command("1");
		Assert.True(game_manager.command_start);

		// A prompt passing the end of its row is drawn again; the one reaching the middle sets the side.
		var prompt = scenes.find<command_script>();
		for (int i = 0; i < 6; i++)
		{
			// AddComponent copies the object's name onto the collider, and that name is what tells
			// the handler which trigger it met. Engine.call invokes the handler by its name, six
			// times, to cover redraws of both sides.
			Engine.call(prompt, "OnTriggerEnter2D", new GameObject("command_re").AddComponent<CircleCollider2D>());
			Engine.call(prompt, "OnTriggerEnter2D", new GameObject("command_now").AddComponent<CircleCollider2D>());
			// Sprite index 1 marks a left prompt, and it must go with command_now_num 0.
			bool left = prompt.command_1_Image.sprite == prompt.command_1_sprite_script.sprite_img[1];
			Assert.Equal(left ? 0 : 1, game_manager.command_now_num);
		}
	}

	[Fact]
	public void kills_give_exp_and_drops_and_lead_through_the_boss_to_the_next_stage()
	{
		var game = battle(() =>
		{
			PlayerPrefs.SetInt("STAGE_SUB_NUM", 4);
			// No strength points: a hero who fells a normal monster in four hits meets the boss at once (event_script.stage_no_delay).
			PlayerPrefs.SetInt("STAT_HP", 1000);
		});
		var drops = scenes.find<gold_get_script>();
		long gold = game_manager.gold_total;
		long exp = game_manager.player_now_exp;

		// Exp is paid at the kill itself. After 1.5 s the gold drop is counted and the next
		// monster already has its full hp.
		tap_until(game, () => game_manager.stage_monster_kill == 1);
		Assert.Equal(1, game_manager.stage_monster_kill);
		Assert.True(game_manager.player_now_exp > exp);
		game.command("1.5");
		Assert.Equal(monster_script.monster_hp, battle_ui_script.hp_monster_now);
		Assert.True(game_manager.gold_total > gold);
		Assert.Equal(formatted(game_manager.gold_total), drops.gold_num_Text.text);

		// now_monster_num 0 marks the boss; reaching it from sub-stage 4 moves the count to 5.
		tap_until(game, () => monster_script.now_monster_num == 0);
		Assert.Equal(5, game_manager.stage_sub_num);
		Assert.True(game_manager.player_level > 1);
		Assert.Equal("Lv." + game_manager.player_level, scenes.find<battle_ui_script>().lv_text_Text.text);

		int key = game_manager.key_total;
		int gem = game_manager.gem_total;
		tap_until(game, () => battle_ui_script.hp_monster_now <= 0);
		// The boss's keys and gems can land after its hp reaches zero, so the test waits for both
		// totals to rise.
		wait_until(game, () => game_manager.key_total > key && game_manager.gem_total > gem);

		// The clear hands on through event_script.event_chk to the next stage's first monster.
		wait_until(game, () => game_manager.stage_num == 2 && game_manager.command_start);
		// The stage count moves to 2 and starts again at sub-stage 1 with a normal monster.
		Assert.Equal(1, game_manager.stage_sub_num);
		Assert.Equal(1, monster_script.now_monster_num);

		// Near the level cap the next level's threshold still fits: the bar starts empty, not below it.
		helpers.start_play(() => { helpers.saved_game(); PlayerPrefs.SetInt("PLAYER_LEVEL", 49000); });
		Assert.InRange(battle_ui_script.exp_percent, 0f, 0.001f);
	}

	[Fact]
	public void the_monsters_blows_hurt_and_a_dead_hero_revives_after_the_ad_or_goes_home()
	{
		var game = battle(() => PlayerPrefs.SetInt("STAT_HP", 1000));
		var hero = scenes.find<player_act>();
		long hp = battle_ui_script.hp_player_now;
		// A hero who never taps still takes the monster's blows, which play the damage animation
		// and effect.
		wait_until(game, () => battle_ui_script.hp_player_now < hp);
		Assert.Equal("damage", hero.skeleton_ani.AnimationName);
		Assert.True(scenes.find<effect_script>().player_damage_FX_obj.activeSelf);

		// At stage 100 with the base vitality, the monster's blows are expected to kill the hero.
		game = battle(() => PlayerPrefs.SetInt("STAGE_NUM", 100));
		hero = scenes.find<player_act>();
		wait_until(game, () => battle_ui_script.hp_player_now <= 0);
		Assert.False(game_manager.command_start);
		wait_until(game, () => hero.continue_pop_obj.activeSelf);
		Assert.Equal("die", hero.skeleton_ani.AnimationName);
		Assert.True(hero.continue_ad_icon_obj.activeSelf);
		// The continue popup leaves time running at normal speed.
		Assert.Equal(1f, Time.timeScale);

		// The ad counts as finished at once: unityad_wait is already false. Revival restores full
		// hp after 0.6 s, and the commands reopen a second later.
		game.command("click player_act.game_continue");
		Assert.False(hero.continue_pop_obj.activeSelf);
		Assert.False(player_act.unityad_wait);
		game.command("0.6");
		Assert.Equal(game_manager.player_max_hp, battle_ui_script.hp_player_now);
		Assert.Equal("revival", hero.skeleton_ani.AnimationName);
		game.command("1");
		Assert.True(game_manager.command_start);

		// After a second death the ad is offered again.
		wait_until(game, () => hero.continue_pop_obj.activeSelf);
		Assert.True(hero.continue_ad_icon_obj.activeSelf);
		// battle_out reaches battle_ready 5 and the home screen within a second and closes the
		// popup.
		game.command("click player_act.battle_out");
		game.command("1");
		Assert.Equal(5, player_act.battle_ready);
		Assert.True(hero.home_obj.activeSelf);
		Assert.False(hero.continue_pop_obj.activeSelf);
	}

	[Fact]
	public void a_boss_big_attack_is_beaten_by_six_right_taps_and_lost_to_a_wrong_one_or_the_timer()
	{
		var game = battle(() =>
		{
			PlayerPrefs.SetInt("STAGE_SUB_NUM", 4);
			PlayerPrefs.SetInt("STAT_HP", 1000);
		});
		var manager = scenes.find<game_manager>();
		var boss = scenes.find<monster_script>();
		var steps = new[] { manager.command_attack_1_Image, manager.command_attack_2_Image, manager.command_attack_3_Image,
			manager.command_attack_4_Image, manager.command_attack_5_Image, manager.command_attack_6_Image };
		tap_until(game, () => monster_script.now_monster_num == 0);

		// Step 1 means the boss's big attack has begun, with time slowed to 0.1.
		wait_until(game, () => game_manager.command_attack_step == 1);
		Assert.True(monster_script.boss_big_attack);
		Assert.Equal(0.1f, Time.timeScale);
		int combo = game_manager.combo_count;
		// Each step's image shows sprite index 0 for left and any other sprite for right. Six
		// matching taps add six to the combo and end the sequence at normal speed.
		foreach (var step in steps)
			game.command(step.sprite == manager.command_attack_sprite_script.sprite_img[0] ? "key LeftArrow" : "key RightArrow");
		Assert.Equal("PERFECT!", boss.combo_3_text_text.text);
		Assert.Equal(combo + 6, game_manager.combo_count);
		Assert.Equal(0, game_manager.command_attack_step);
		Assert.Equal(1f, Time.timeScale);

		wait_until(game, () => game_manager.command_attack_step == 1);
		long hp = battle_ui_script.hp_player_now;
		// The opposite key on the first step fails the whole sequence at once.
		game.command(steps[0].sprite == manager.command_attack_sprite_script.sprite_img[0] ? "key RightArrow" : "key LeftArrow");
		Assert.Equal("FAILED!", boss.combo_3_text_text.text);
		Assert.Equal(0, game_manager.command_attack_step);
		Assert.Equal(1f, Time.timeScale);
		// A companion's hit that lands while the hero's number waits does not change that number.
		for (int i = 0; i < 120 && battle_ui_script.hp_player_now == hp; i++) Engine.frame();
		scenes.find<damage_num_script>().damage_num_friend_1();
		game.command("0.5");
		Assert.True(battle_ui_script.hp_player_now < hp);
		Assert.Equal(formatted(hp - battle_ui_script.hp_player_now), scenes.find<damage_num_script>().damage_num_player_Text.text);

		wait_until(game, () => game_manager.command_attack_step == 1);
		// The label is cleared first, so FAILED! after the wait can come only from the timer
		// running out, not from the earlier wrong tap.
		boss.combo_3_text_text.text = string.Empty;
		wait_until(game, () => game_manager.command_attack_step == 0);
		Assert.Equal("FAILED!", boss.combo_3_text_text.text);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void fever_fills_with_hits_and_at_100_takes_either_side()
	{
		var game = battle(() => PlayerPrefs.SetInt("STAT_HP", 1000));
		var effects = scenes.find<effect_script>();
		var gauge = scenes.find<battle_ui_script>().fever_bar_obj;
		// One hit followed by half a second fills the fever gauge by 1 and widens its bar.
		game.command(tap(true));
		game.command("0.5");
		Assert.Equal(1f, battle_ui_script.fever_num);
		Assert.True(gauge.transform.localScale.x > 0);

		// At full fever time slows to 0.02 and command_now_num becomes 2, which tap answers with
		// LeftArrow.
		tap_until(game, () => battle_ui_script.fever_bool);
		Assert.True(battle_ui_script.fever_num > 99f);
		Assert.Equal(0.02f, Time.timeScale);
		Assert.True(effects.fever_text_obj.activeSelf);
		Assert.Equal(2, game_manager.command_now_num);

		// After two seconds time runs normally again, and during fever a left tap and a right tap
		// both count.
		game.command("2");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(effects.fever_text_obj.activeSelf);
		Assert.True(battle_ui_script.fever_bool);
		int combo = game_manager.combo_count;
		game.command("key LeftArrow");
		game.command("0.05");
		game.command("key RightArrow");
		Assert.Equal(combo + 2, game_manager.combo_count);

		// Once fever runs out, the gauge empties to 0.
		wait_until(game, () => !battle_ui_script.fever_bool);
		Assert.Equal(0f, battle_ui_script.fever_num);
	}

	[Fact]
	public void companions_pets_and_the_summon_attack_on_their_own()
	{
		var game = battle(() =>
		{
			PlayerPrefs.SetInt("STAGE_NUM", 30);
			PlayerPrefs.SetInt("STAT_HP", 1000);
			// Companion 1 owned, pets 1 and 2 at level 1, summon "b" owned and selected, wolf
			// summon at level 10.
			PlayerPrefs.SetInt("FRIEND_1_GET_BOOL", 1);
			PlayerPrefs.SetInt("PET_1_LEVEL", 1);
			PlayerPrefs.SetInt("PET_2_LEVEL", 1);
			PlayerPrefs.SetString("SUMMON_SAVE_STRING", "b");
			PlayerPrefs.SetString("SUMMON_NOW_STRING", "b");
			PlayerPrefs.SetInt("SUMMON_WOLF_LV", 10);
		});
		var hero = scenes.find<player_act>();
		var numbers = scenes.find<damage_num_script>();
		long monster_hp = battle_ui_script.hp_monster_now;
		// Within three seconds the companion hits on its own and its number is shown.
		game.command("3");
		Assert.NotEqual(string.Empty, numbers.damage_num_friend_1_Text.text);
		Assert.True(battle_ui_script.hp_monster_now < monster_hp);

		// The summon comes at its combo (20 at level 10) and then strikes every summon_speed seconds.
		for (int i = 0; i < summon_script.summon_show_combo; i++)
		{
			Assert.False(game_manager.summon_active_bool);
			game.command(tap(true));
			game.command("0.05");
		}
		Assert.True(game_manager.summon_active_bool);
		Assert.Equal(1f, hero.summon_wolf_skeleton_ani.skeleton.a);
		Assert.True(scenes.find<effect_script>().summon_effect_obj.activeSelf);
		game.command("1.5");
		Assert.NotEqual(string.Empty, numbers.damage_num_summon_Text.text);

		// After a miss and a second's wait, UpArrow uses pet 1 to heal the hero and starts its
		// counter at 10.
		game.command(tap(false));
		game.command("1");
		long hp = battle_ui_script.hp_player_now;
		game.command("key UpArrow");
		Assert.True(battle_ui_script.hp_player_now > hp);
		Assert.Equal("10", hero.pet_1_count_text.text);

		monster_hp = battle_ui_script.hp_monster_now;
		// DownArrow uses pet 2: a lightning strike cuts the monster's hp by damage_ran, and the
		// counter clears after 10.5 s.
		game.command("key DownArrow");
		Assert.Equal("10", hero.pet_2_count_text.text);
		Assert.True(scenes.find<effect_script>().lightning_effect_obj.activeSelf);
		Assert.Equal(monster_hp - damage_num_script.damage_ran, battle_ui_script.hp_monster_now);
		game.command("10.5");
		Assert.Equal(string.Empty, hero.pet_2_count_text.text);
	}

	[Fact]
	public void auto_play_attacks_by_itself_and_stops_on_a_tap()
	{
		var game = battle(() =>
		{
			PlayerPrefs.SetInt("STAGE_NUM", 30);
			PlayerPrefs.SetInt("STAT_HP", 1000);
		});
		var hero = scenes.find<player_act>();
		// The auto-play popup pauses time by setting the scale to 0; choosing auto play restores
		// it.
		game.command("click player_act.auto_play_pop_open");
		Assert.True(hero.auto_play_pop.activeSelf);
		Assert.Equal(0f, Time.timeScale);

		game.command("click player_act.auto_play_btn");
		Assert.False(hero.auto_play_pop.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(game_manager.auto_play);
		Assert.True(hero.auto_play_bottom_obj.activeSelf);
		// Turning auto play on shows the banner ad.
		Assert.True(scenes.find<admob_script>().banner_view.shown);
		long monster_hp = battle_ui_script.hp_monster_now;
		// In two seconds auto play lowers the monster's hp without building any combo.
		game.command("2");
		Assert.True(battle_ui_script.hp_monster_now < monster_hp);
		Assert.Equal(0, game_manager.combo_count);

		// A tap ends auto play and counts as a normal hit. With no taps in the next two seconds,
		// the monster's hp stays the same.
		game.command(tap(true));
		Assert.False(game_manager.auto_play);
		Assert.Equal(1, game_manager.combo_count);
		monster_hp = battle_ui_script.hp_monster_now;
		game.command("2");
		Assert.Equal(monster_hp, battle_ui_script.hp_monster_now);

		// At the boss a blow holds auto play for a second; stopping it, or going home, then keeps it stopped.
		game = battle(() =>
		{
			PlayerPrefs.SetInt("STAGE_NUM", 3);
			PlayerPrefs.SetInt("STAGE_SUB_NUM", 4);
			PlayerPrefs.SetInt("STAT_HP", 1000);
		});
		hero = scenes.find<player_act>();
		// This second game starts at stage 3, sub-stage 4, and taps on to the boss.
		tap_until(game, () => monster_script.now_monster_num == 0);
		wait_until(game, () => game_manager.command_start);
		// Both ways of leaving are tried in turn. auto_play_true_chk shows that a blow has put
		// auto play on hold. The 1.5 s wait outlasts that hold, and the name of the way out labels
		// any failed assert.
		foreach (var leave in new[] { "auto_play_end", "battle_out" })
		{
			game.command("click player_act.auto_play_pop_open");
			game.command("click player_act.auto_play_btn");
			wait_until(game, () => monster_script.auto_play_true_chk);
			game.command("click player_act." + leave);
			game.command("1.5");
			Assert.False(game_manager.auto_play, leave);
			Assert.False(hero.auto_play_bottom_obj.activeSelf, leave);
		}
	}

	[Fact]
	public void the_home_button_asks_first_and_then_leaves_the_battle()
	{
		var game = helpers.start_play(helpers.saved_game);
		var hero = scenes.find<player_act>();

		// Asked while the party still runs in, the popup waits until the commands open.
		game.command("click player_act.battle_start");
		// During the run-in the request is held behind home_pop_wait_obj, and the popup appears
		// once the commands open.
		game.command("1");
		game.command("click player_act.battle_out_pop_open");
		Assert.False(hero.home_back_pop_obj.activeSelf);
		Assert.True(hero.home_pop_wait_obj.activeSelf);
		wait_until(game, () => hero.home_back_pop_obj.activeSelf);
		// The open popup pauses time; closing it restores the scale of 1.
		Assert.Equal(0f, Time.timeScale);
		Assert.False(hero.home_pop_wait_obj.activeSelf);

		game.command("click player_act.battle_out_pop_close");
		Assert.Equal(1f, Time.timeScale);
		game.command("click player_act.battle_out_pop_open");
		Assert.Equal("home_back", home_ui_script.pop_open_name);
		// battle_out sets battle_ready to 4 at once and to 5 a second later, with the home screen
		// back and the background at full brightness.
		game.command("click player_act.battle_out");
		Assert.False(hero.home_back_pop_obj.activeSelf);
		Assert.Equal(4, player_act.battle_ready);
		game.command("1");
		Assert.Equal(5, player_act.battle_ready);
		Assert.True(hero.home_obj.activeSelf);
		Assert.False(home_ui_script.home_ui_close);
		Assert.False(game_manager.battle_start);
		Assert.Equal(1f, scenes.find<bg_repeat_script>().bg_1_SpriteRenderer.color.r);
	}

	[Fact]
	public void a_boss_dungeon_costs_keys_drops_gems_and_ends_at_home_and_the_companion_fights_on()
	{
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("FRIEND_1_GET_BOOL", 1);
			PlayerPrefs.SetInt("STAGE_NUM", 5);
			PlayerPrefs.SetInt("STAGE_SUB_NUM", 3);
			PlayerPrefs.SetInt("KEY_TOTAL", 100);
			PlayerPrefs.SetInt("STAT_ATK", 1000);
			PlayerPrefs.SetInt("STAT_HP", 1000);
		});
		var hero = scenes.find<player_act>();
		// With 100 keys the first dungeon's no-cost mark is hidden, and its label shows the key
		// price.
		game.command("click player_act.dungeon_no_cost_chk");
		Assert.False(hero.dungeon_no_cost_obj_1.activeSelf);
		Assert.Equal(hero.dungeon_key_cost_1.ToString(), hero.dungeon_key_text_1.text);

		// The boss dungeon takes its key cost and selects background 0. Three seconds later the
		// fight opens at sub-stage 5 against the boss.
		game.command("click player_act.dungeon_start_boss");
		Assert.Equal(100 - hero.dungeon_key_cost_1, game_manager.key_total);
		Assert.Equal(0, bg_repeat_script.bg_name);
		game.command("3");
		Assert.True(game_manager.command_start);
		Assert.Equal(5, game_manager.stage_sub_num);
		Assert.Equal(0, monster_script.now_monster_num);

		long gold = game_manager.gold_total;
		int gem = game_manager.gem_total;
		tap_until(game, () => battle_ui_script.hp_monster_now <= 0);
		// After the boss falls the hero returns home. The stage and sub-stage are back to the 5
		// and 3 from before the dungeon, and the dungeon flag is cleared.
		wait_until(game, () => player_act.battle_ready == 5);
		Assert.True(game_manager.gold_total > gold);
		Assert.True(game_manager.gem_total > gem);
		Assert.True(hero.home_obj.activeSelf);
		Assert.Equal(5, game_manager.stage_num);
		Assert.Equal(3, game_manager.stage_sub_num);
		Assert.False(player_act.dungeon_start_boss_bool);

		// In the next battle the companion fights again and kills a monster the hero leaves alone.
		int killed = archive_script.monster_kill_count;
		game.command("click player_act.battle_start");
		game.command("6");
		// The companion's kill must be counted within six seconds while the hero does not tap.
		Assert.True(archive_script.monster_kill_count > killed);
	}

	[Fact]
	public void a_normal_dungeon_keeps_sending_monsters_and_no_keys_means_no_dungeon()
	{
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("STAT_ATK", 1000);
			PlayerPrefs.SetInt("STAT_HP", 1000);
		});
		var hero = scenes.find<player_act>();
		game.command("click player_act.dungeon_no_cost_chk");
		// The base save has no keys, so the second dungeon shows its no-cost mark. Start is
		// refused, and the hero is still home after three seconds.
		Assert.True(hero.dungeon_no_cost_obj_2.activeSelf);
		game.command("click player_act.dungeon_start_nomal");
		game.command("3");
		Assert.False(player_act.dungeon_start_normal_bool);
		Assert.Equal(5, player_act.battle_ready);

		// Keys are given by writing the static directly, and the check is clicked again to
		// refresh.
		game_manager.key_total = 100;
		game.command("click player_act.dungeon_no_cost_chk");
		game.command("click player_act.dungeon_start_nomal");
		Assert.Equal(100 - hero.dungeon_key_cost_2, game_manager.key_total);
		game.command("3");
		Assert.Equal(3, game_manager.stage_sub_num);
		// Fifteen kills leave the sub-stage at 3 and the monster number at 1, so a normal dungeon
		// never advances to a boss.
		for (int kill = 0; kill < 15; kill++)
		{
			int killed = archive_script.monster_kill_count;
			tap_until(game, () => archive_script.monster_kill_count > killed);
		}
		Assert.Equal(3, game_manager.stage_sub_num);
		Assert.Equal(1, monster_script.now_monster_num);

		// Auto play is not offered in a dungeon.
		wait_until(game, () => game_manager.command_start);
		game.command("click player_act.auto_play_pop_open");
		Assert.True(hero.auto_play_no_pop.activeSelf);
		Assert.False(hero.auto_play_pop.activeSelf);
		game.command("click player_act.auto_play_no_pop_close");
		game.command("click player_act.battle_out_pop_open");
		game.command("click player_act.battle_out");
		game.command("1");
		Assert.Equal(5, player_act.battle_ready);
		// After leaving the dungeon, the sub-stage reads 1, not the dungeon's 3.
		Assert.Equal(1, game_manager.stage_sub_num);
	}

	[Fact]
	public void chests_give_gold_a_sword_armour_or_a_summon()
	{
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("EVENT_OK_COUNT", 19);
		});
		var drops = scenes.find<gold_get_script>();
		long gold = game_manager.gold_total;
		// After four seconds this chest has paid gold and marked sword 1 as a new find, with level
		// -1 and the blacksmith flag shown.
		game.command("click gold_get_script.treasure_chest_show");
		game.command("4");
		Assert.Equal(-1, game_manager.sword_1_level);
		Assert.Equal(1, blacksmith_script.new_sword_get_num);
		Assert.True(drops.new_blacksmith_obj.activeSelf);
		Assert.True(game_manager.gold_total > gold);

		// The gold chest's roll: 0 or 1 armour, 2 to 4 the summon of the monster's face, 5 a sword.
		UnityEngine.Random.InitState(3);
		// With seed 3 the roll picks armour, and the test accepts any armour from h to s.
		game.command("click gold_get_script.treasure_chest_gold_show");
		game.command("3");
		Assert.True(armor_script.armor_h_get_bool || armor_script.armor_i_get_bool || armor_script.armor_j_get_bool
			|| armor_script.armor_k_get_bool || armor_script.armor_l_get_bool || armor_script.armor_m_get_bool
			|| armor_script.armor_n_get_bool || armor_script.armor_o_get_bool || armor_script.armor_p_get_bool
			|| armor_script.armor_q_get_bool || armor_script.armor_r_get_bool || armor_script.armor_s_get_bool);

		// With face 31 and seed 4242 the roll picks the summon: the wolf reaches level 1 and "b"
		// is added to the saved summons.
		monster_script.monster_face_num = 31;
		UnityEngine.Random.InitState(4242);
		game.command("click gold_get_script.treasure_chest_gold_show");
		game.command("3");
		Assert.Equal(1, game_manager.summon_wolf_lv);
		Assert.Contains("b", game_manager.summon_save_string);
	}

	[Fact]
	public void rewarded_ads_grant_what_they_were_shown_for()
	{
		var game = helpers.start_play(helpers.saved_game);
		long damage = game_manager.damage_total;
		// x2 doubles damage_total on the spot.
		game.command("click game_manager.x2_time_go");
		Assert.Equal(2, game_manager.x2_int);
		Assert.Equal(damage * 2, game_manager.damage_total);

		long gold = game_manager.gold_total;
		int gem = game_manager.gem_total;
		// The second bonus opens its popup and pays both gold and gems.
		game.command("click game_manager.bonus_time_go_2");
		Assert.True(scenes.find<game_manager>().bonus_pop.activeSelf);
		Assert.True(game_manager.gold_total > gold);
		Assert.True(game_manager.gem_total > gem);
	}

	[Fact]
	public void the_background_follows_the_stage_and_the_dungeon()
	{
		var game = helpers.start_play(helpers.saved_game);
		var background = scenes.find<bg_repeat_script>();
		int[] stages = { 10, 11, 60, 61 };
		// The pairs pin the edges: stage 10 still shows 1, 11 moves to 2, 60 shows 6, and 61
		// returns to 1.
		int[] names = { 1, 2, 6, 1 };
		for (int i = 0; i < stages.Length; i++)
		{
			game_manager.stage_num = stages[i];
			game.command("click bg_repeat_script.bg_set");
			Assert.Equal(names[i], bg_repeat_script.bg_name);
			Assert.Same(background.bg_sprite_script.sprite_img[names[i]], background.bg_2_SpriteRenderer.sprite);
		}
		// A normal dungeon overrides the stage and selects background 0.
		player_act.dungeon_start_normal_bool = true;
		game.command("click bg_repeat_script.bg_set");
		Assert.Equal(0, bg_repeat_script.bg_name);

		// bg_dark dims the background over half a second. The reset restores full colour and moves
		// the second background back to x 1280.
		game.command("click bg_repeat_script.bg_dark");
		game.command("0.5");
		Assert.True(background.bg_1_SpriteRenderer.color.r < 1f);
		game.command("click bg_repeat_script.bg_reset_position");
		Assert.Equal(1f, background.bg_1_SpriteRenderer.color.r);
		Assert.Equal(1280f, background.bg_2_SpriteRenderer.transform.position.x);
	}

	[Fact]
	public void pet_keys_need_their_pets()
	{
		var game = battle(() => PlayerPrefs.SetInt("STAT_HP", 1000));
		var hero = scenes.find<player_act>();
		// A miss and a second's wait give the same state as the pet test above. This test sets no
		// pet levels, so neither key may change hp or the pet counters.
		game.command(tap(false));
		game.command("1");
		long hp = battle_ui_script.hp_player_now;
		long monster_hp = battle_ui_script.hp_monster_now;
		game.command("key UpArrow");
		game.command("key DownArrow");
		Assert.Equal(hp, battle_ui_script.hp_player_now);
		Assert.Equal(monster_hp, battle_ui_script.hp_monster_now);
		Assert.Equal(string.Empty, hero.pet_1_count_text.text);
		Assert.Equal(string.Empty, hero.pet_2_count_text.text);
	}
}
