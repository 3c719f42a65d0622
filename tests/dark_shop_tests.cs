using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class dark_shop_tests
{
	/// <summary>The base gem prices of items 1 to 15, as dark_dice_set sets them.</summary>
	static readonly int[] base_cost = { 40000, 15000, 15000, 20000, 20000, 20000, 20000, 20000, 15000, 30000, 30000, 25000, 25000, 30000, 25000 };

	static T field<T>(string name)
	{
		return (T)typeof(dark_shop_script).GetField(name).GetValue(scenes.find<dark_shop_script>());
	}

	static host start_shop(string owned = "", int gems = 0, int event_ok_count = 0)
	{
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("GEM_TOTAL", gems);
			PlayerPrefs.SetInt("EVENT_OK_COUNT", event_ok_count);
			PlayerPrefs.SetString("DARK_ITEM_GET_STRING", owned);
		});
		return game;
	}

	static void roll(host game, int seed)
	{
		UnityEngine.Random.InitState(seed);
		game.command("click dark_shop_script.dark_dice_set");
	}

	/// <summary>The items whose boxes the roll placed, top row first.</summary>
	static System.Collections.Generic.List<int> offered()
	{
		var items = new System.Collections.Generic.List<int>();
		for (int n = 1; n <= 15; n++)
			if (field<GameObject>("box_" + n).transform.localPosition.x == 0) items.Add(n);
		items.Sort((a, b) => field<GameObject>("box_" + b).transform.localPosition.y.CompareTo(field<GameObject>("box_" + a).transform.localPosition.y));
		return items;
	}

	[Fact]
	public void the_merchant_offers_unowned_artifacts_at_rolled_prices()
	{
		var game = start_shop("c");
		roll(game, 1);
		// Seed 1 draws two offers from "abilmn" (below stage 500, "c" owned).
		var items = offered();
		Assert.Equal(2, items.Count);
		for (int i = 0; i < 2; i++)
		{
			int n = items[i];
			Assert.Contains("abcdefghijklmno".Substring(n - 1, 1), "abilmn");
			Assert.Equal(-65 - 110 * i, field<GameObject>("box_" + n).transform.localPosition.y);
			Assert.True(field<GameObject>("box_" + n + "_btn").activeSelf);
			int price = int.Parse(field<Text>("dark_cost_" + n + "_text").text);
			Assert.InRange(price, base_cost[n - 1] * 0.8, base_cost[n - 1] * 1.2 - 100);
			Assert.Equal(0, price % 100);
		}
		Assert.NotEqual(items[0], items[1]);
		Assert.False(dark_shop_script.dark_cat_hide_bool);
	}

	[Fact]
	public void the_last_artifact_is_offered_alone_and_then_the_merchant_goes()
	{
		// From stage 500 all fifteen are sold: with fourteen owned, "o" is the one left.
		var game = start_shop("abcdefghijklmn", 0, 500);
		roll(game, 2);
		Assert.Equal(new Vector3(0, -65, 0), field<GameObject>("box_15").transform.localPosition);
		Assert.InRange(int.Parse(field<Text>("dark_cost_15_text").text), 20000, 29900);

		// Below stage 500 only the seven early ones are sold; owning them sends the merchant away.
		game = start_shop("nmlicba");
		roll(game, 1);
		Assert.False(field<GameObject>("dark_cat_obj").activeSelf);
		Assert.True(dark_shop_script.dark_cat_hide_bool);
	}

	[Fact]
	public void asking_to_buy_shows_the_item_or_the_lack_of_gems()
	{
		var game = start_shop("a", 20000);
		roll(game, 2);
		Assert.Equal(new System.Collections.Generic.List<int> { 9 }, offered());
		string price = field<Text>("dark_cost_9_text").text;

		game.command("click dark_shop_script.dark_buy 9");
		Assert.True(field<GameObject>("dark_buy_pop").activeSelf);
		Assert.Equal("Stone of dimension", field<Text>("select_name").text);
		Assert.Equal("Weapon use level limit 30% reduction", field<Text>("select_info").text);
		Assert.Equal(price, field<Text>("dark_cost_text").text);

		// Item 1 costs at least 32000 gems.
		game.command("click dark_shop_script.gem_no_pop_close");
		game.command("click dark_shop_script.dark_buy 1");
		Assert.True(field<GameObject>("gem_no_pop").activeSelf);
		Assert.False(field<GameObject>("dark_buy_pop").activeSelf);
		game.command("click dark_shop_script.gem_no_pop_close");
		Assert.False(field<GameObject>("gem_no_pop").activeSelf);
	}

	[Fact]
	public void buying_records_applies_pays_and_lists_the_item_newest_first()
	{
		var game = start_shop("bcilmn", 100000);
		game.command("click dark_shop_script.dark_shop_set");
		Assert.False(field<GameObject>("dark_no_500_text_obj").activeSelf);
		roll(game, 1);
		int price = int.Parse(field<Text>("dark_cost_1_text").text);

		game.command("click dark_shop_script.dark_buy 1");
		game.command("click dark_shop_script.dark_item_buy");
		Assert.Equal("abcilmn", PlayerPrefs.GetString("DARK_ITEM_GET_STRING"));
		Assert.Equal(1, game_manager.pet_3_level);
		Assert.Equal(100000 - price, game_manager.gem_total);
		Assert.Equal(new Vector3(0, -360, 0), field<GameObject>("box_1").transform.localPosition);
		Assert.Equal(-475f, field<GameObject>("box_2").transform.localPosition.y);
		Assert.False(field<GameObject>("box_1_btn").activeSelf);
		Assert.Equal("46.7%", field<Text>("collect_text").text);
		Assert.False(field<GameObject>("dark_buy_pop").activeSelf);
		Assert.True(field<GameObject>("dark_no_500_text_obj").activeSelf);

		game = start_shop("abcdefghijklmno", 0, 500);
		game.command("click dark_shop_script.dark_shop_set");
		Assert.Equal("100%", field<Text>("collect_text").text);
		Assert.False(field<GameObject>("dark_no_500_text_obj").activeSelf);
	}

	[Fact]
	public void the_stone_of_dimension_lowers_every_limit_by_30_percent_once()
	{
		var game = start_shop("", 100000);
		roll(game, 1);
		game.command("click dark_shop_script.dark_buy 9");
		// dark_item_buy calls sword_limit_set, then dark_item_set applies "i" again.
		game.command("click dark_shop_script.dark_item_buy");
		Assert.Equal(1, game_manager.sword_0_limit);
		Assert.Equal(2, game_manager.sword_1_limit);
		Assert.Equal(64, game_manager.sword_23_limit);
		Assert.Equal(1540, game_manager.sword_62_limit);

		// After a restart Start sets the limits and lowers them again for the saved "i".
		start_shop("i");
		Assert.Equal(1540, game_manager.sword_62_limit);
	}

	[Fact]
	public void saved_items_work_in_the_fight_after_a_restart()
	{
		// Nero's accessories, Pudy's Helm, Shadow Cloak and Summoner's Book; a level-1 Ent called.
		foreach (var owned in new[] { "", "jklm" })
		{
			var game = helpers.start_play(() =>
			{
				helpers.saved_game();
				PlayerPrefs.SetInt("EVENT_OK_COUNT", 19);
				PlayerPrefs.SetString("DARK_ITEM_GET_STRING", owned);
				PlayerPrefs.SetString("SUMMON_NOW_STRING", "a");
				PlayerPrefs.SetInt("SUMMON_ENT_LV", 1);
			});
			bool with = owned != "";
			var player = scenes.find<player_act>();
			var numbers = scenes.find<damage_num_script>();
			game_manager.damage_total = 1000;

			// Nero's magic hits for 200% of damage_total, twice with the accessories.
			game_manager.command_start = true;
			battle_ui_script.hp_monster_now = 100000;
			player.skill_attack();
			Assert.Equal(with ? 96000 : 98000, battle_ui_script.hp_monster_now);

			// Pudy heals 10% of max hp, 20% with the helm.
			game_manager.player_max_hp = 10000;
			battle_ui_script.hp_player_now = 1;
			player.skill_heal();
			Assert.Equal(with ? 2001 : 1001, battle_ui_script.hp_player_now);

			// The Ent at 100% hits for 800..1200, doubled by the book once, also after the summon popup.
			foreach (var command in new[] { "0", "click home_ui_script.pop_click_main_summon" })
			{
				game.command(command);
				numbers.damage_num_summon();
				Engine.frame();
				Assert.InRange(damage_num_script.damage_ran, with ? 1600 : 800, with ? 2400 : 1200);
			}

			// A monster hit of 800..1200 loses 50% at combo 500 with the cloak, at most 90%.
			game_manager.monster_power = 1000;
			battle_ui_script.hp_player_now = 1000000;
			game_manager.combo_count = 500;
			numbers.damage_num_show_player();
			Engine.frame();
			Assert.InRange(damage_num_script.damage_ran, with ? 400 : 800, with ? 600 : 1200);
			game_manager.combo_count = 5000;
			numbers.damage_num_show_player();
			Engine.frame();
			Assert.InRange(damage_num_script.damage_ran, with ? 80 : 800, with ? 120 : 1200);
		}
	}

	[Fact]
	public void the_atk_hp_and_gold_items_count_in_the_totals()
	{
		// From stage 500 with all but the Ring of Darkness owned: the Claw and the Belt give
		// ATK +2500%, the Feather and the Shield HP +3500%, the Shield defence +20%.
		var game = start_shop("abcefghijklmno", 100000, 500);
		Assert.Equal(2500f, game_manager.damage_bonus);
		Assert.Equal(3500f, game_manager.hp_bonus);
		Assert.Equal(20, game_manager.defense_bonus);
		Assert.Equal(300, game_manager.cri_damage_bonus);
		Assert.Equal(2000, game_manager.gold_bonus);
		long before = game_manager.damage_total;

		// The ring, the one left, counts as soon as it is bought.
		roll(game, 1);
		game.command("click dark_shop_script.dark_buy 4");
		game.command("click dark_shop_script.dark_item_buy");
		Assert.Equal(4500f, game_manager.damage_bonus);
		Assert.Equal(before / 26 * 46, game_manager.damage_total);

		// The Devil's Belt: at combo 100 the hero's hit (0.8 to 1.21 ATK without a critical) doubles.
		game_manager.cri_rate = -1;
		game_manager.combo_count = 100;
		battle_ui_script.hp_monster_now = 100000000;
		scenes.find<damage_num_script>().damage_num_show();
		Assert.InRange(100000000 - battle_ui_script.hp_monster_now, game_manager.damage_total * 1.6, game_manager.damage_total * 2.42);
	}

	[Fact]
	public void deleting_the_save_takes_the_items_away()
	{
		var game = start_shop("abcijklm");
		Assert.Equal(1, game_manager.auto_sword_get);
		Assert.True(game_manager.dark_defence_item_bool);

		// The statics outlive the scene reload; Start clears them from the emptied save.
		game.command("click game_manager.all_delete_intro_skip");
		game.command("2");
		Assert.Equal(0, game_manager.pet_3_level + game_manager.auto_sword_get + game_manager.auto_stat_get + game_manager.pet_1_up + game_manager.pet_2_up);
		Assert.False(game_manager.dark_defence_item_bool || game_manager.dark_summon_atk_bool);
		Assert.Equal(2200, game_manager.sword_62_limit);
	}

	[Fact]
	public void the_items_are_named_in_the_chosen_language()
	{
		// No language saved: the device's, English.
		var game = start_shop();
		Assert.Equal("Baby Dragon", field<Text>("dark_item_1_name").text);
		game.command("click text_script.text_japan_set");
		Assert.Equal("別の次元の石", field<Text>("dark_item_9_name").text);
	}
}
