/*
 * Tests the shop on a saved game with a set gem count, 3000 gold and 500 iron. Buying goes item
 * click, popup, then ok, and results are read from game_manager's totals, the shop buttons and
 * PlayerPrefs. Gem packs go through Store, which credits only after pay_next, and LocalUser counts
 * sign-in requests.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using Xunit;

public class shop_tests
{
	/// <summary>
	/// Gold and iron are saved as strings and gems as an int; a path lets a later start_play reload
	/// the same save file.
	/// </summary>
	static host start_shop(int gems, string path = null)
	{
		return helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("GEM_TOTAL", gems);
			PlayerPrefs.SetString("GOLD_TOTAL", "3000");
			PlayerPrefs.SetString("IRON_TOTAL", "500");
		}, path);
	}

	[Fact]
	public void an_item_bought_works_and_is_kept_sold_out()
	{
		var path = helpers.save_path();
		var game = start_shop(6000, path);
		var shop = scenes.find<shop_script>();
		game.command("click shop_script.shop_item_buy 2");
		Assert.True(shop.shop_buy_pop_obj.activeSelf);
		game.command("click shop_script.shop_buy_ok");
		Assert.False(shop.shop_buy_pop_obj.activeSelf);
		// 6000 - 1000 puts item 2's price at 5000 gems.
		Assert.Equal(1000, game_manager.gem_total);
		// The wind boots: two more auto hits a second.
		Assert.Equal(4, sword_script.auto_play_hit);

		game.command("quit");
		// The empty setup writes nothing, so every value checked below comes back from the save
		// file at path.
		game = helpers.start_play(() => { }, path);
		Assert.Equal(1, game_manager.artifact_shop_2);
		Assert.Equal(1000, game_manager.gem_total);
		Assert.Equal(4, sword_script.auto_play_hit);
		shop = scenes.find<shop_script>();
		Assert.False(shop.shop_item_2_btn_obj.activeSelf);
		Assert.False(shop.shop_set_item_1_btn_obj.activeSelf);
		game.command("click shop_script.shop_item_buy 2");
		Assert.False(shop.shop_buy_pop_obj.activeSelf);
	}

	[Fact]
	public void a_set_bought_gives_its_items()
	{
		var game = start_shop(8000);
		game.command("click shop_script.shop_set_item_buy 2");
		game.command("click shop_script.shop_buy_ok");
		// Set 2 takes all 8000 gems and marks both the set and items 5 and 6 as owned.
		Assert.Equal(0, game_manager.gem_total);
		Assert.Equal(1, PlayerPrefs.GetInt("ARTIFACT_SHOP_SET_2"));
		Assert.Equal(1, game_manager.artifact_shop_5);
		Assert.Equal(1, game_manager.artifact_shop_6);
		Assert.False(scenes.find<shop_script>().shop_item_5_btn_obj.activeSelf);
		// Stage 1: 2% attack and hp.
		Assert.Equal(2, game_manager.damage_bonus);
		Assert.Equal(2, game_manager.hp_bonus);
	}

	[Fact]
	public void exchanges_trade_iron_and_gold()
	{
		var game = start_shop(0);
		game.command("click shop_script.iron_exchange");
		Assert.Equal(2000, game_manager.gold_total);
		// One iron exchange turns 1000 gold into 1000 iron (3000 to 2000, 500 to 1500), and the
		// gold exchange below turns it back.
		Assert.Equal(1500, game_manager.iron_total);
		game.command("click shop_script.gold_exchange");
		Assert.Equal(3000, game_manager.gold_total);
		Assert.Equal(500, game_manager.iron_total);
	}

	[Fact]
	public void shortfalls_change_nothing()
	{
		var game = start_shop(4999);
		var shop = scenes.find<shop_script>();
		game.command("click shop_script.shop_item_buy 1");
		game.command("click shop_script.shop_buy_ok");
		// 4999 gems is short of item 1, so ok shows the no-gem popup instead of buying; the close
		// button hides both popups.
		Assert.True(shop.shop_no_gem_pop_obj.activeSelf);
		Assert.Equal(4999, game_manager.gem_total);
		Assert.Equal(0, game_manager.artifact_shop_1);
		game.command("click shop_script.shop_buy_pop_close");
		Assert.False(shop.shop_no_gem_pop_obj.activeSelf);
		Assert.False(shop.shop_buy_pop_obj.activeSelf);

		// 500 iron is short of an exchange.
		game.command("click shop_script.gold_exchange");
		Assert.Equal(3000, game_manager.gold_total);
		Assert.Equal(500, game_manager.iron_total);
	}

	[Fact]
	public void a_gem_pack_is_credited_once_when_paid()
	{
		var game = start_shop(0);
		game.command("click shop_script.buy_gem 2");
		Assert.Equal(0, game_manager.gem_total);
		// Without Store.pay_next the purchase is not paid, so neither the gems nor the pack's
		// bought flag change.
		Assert.Equal(0, PlayerPrefs.GetInt("BUY_GEM_11000"));

		Store.pay_next();
		game.command("click shop_script.buy_gem 2");
		Assert.Equal(11000, game_manager.gem_total);
		Assert.Equal(1, PlayerPrefs.GetInt("BUY_GEM_11000"));
		Assert.Equal(11000, PlayerPrefs.GetInt("GEM_TOTAL"));

		// Bought once, the pack does not reach the store again: the payment waits for the next pack.
		Store.pay_next();
		game.command("click shop_script.buy_gem 2");
		Assert.Equal(11000, game_manager.gem_total);
		game.command("click shop_script.buy_gem 1");
		// Pack 1 adds 16500 - 11000 = 5500 gems.
		Assert.Equal(16500, game_manager.gem_total);
	}

	[Fact]
	public void the_title_signs_in_at_start_as_the_option_switch_was_left()
	{
		var path = helpers.save_path();
		var game = start_shop(0, path);
		// The counter is read as a baseline, not assumed zero, so only sign-ins from this test are
		// compared.
		int asked = LocalUser.authenticate_count;
		game.command("click option_script.google_logout");
		game.command("quit");
		game = helpers.start_play(() => { }, path);
		// After logging out, the restart from the same save asks for no sign-in.
		Assert.Equal(asked, LocalUser.authenticate_count);

		game.command("click option_script.google_login");
		Assert.Equal(asked + 1, LocalUser.authenticate_count);
		game.command("quit");
		helpers.start_play(() => { }, path);
		// Logging in asks once on the click and again on the next start from the same save.
		Assert.Equal(asked + 2, LocalUser.authenticate_count);
	}
}
