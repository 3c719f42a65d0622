using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

/// <summary>
/// The shop popup. game_manager.artifact_shop_1 to _8 are 1 once an item is bought,
/// artifact_shop_set_1 to _3 once a discount set is; the sets hold items 1 to 3, 5 and 6, and 7
/// and 8, as shop_set_item_N_info_text lists them. The items work where their effects are read:
/// player_act (1 revival, 4 exp), sword_script.item_total_set (2, 5 to 8). The consumables
/// popups exchange iron and gold and sell the gem packs.
/// </summary>
public class shop_script : MonoBehaviour
{
	public text_script text_manager_text_script;
	public game_manager game_manager_game_manager;

	//구매 버튼: 산 아이템은 숨김
	public GameObject shop_item_1_btn_obj;
	public GameObject shop_item_2_btn_obj;
	public GameObject shop_item_3_btn_obj;
	public GameObject shop_item_4_btn_obj;
	public GameObject shop_item_5_btn_obj;
	public GameObject shop_item_6_btn_obj;
	public GameObject shop_item_7_btn_obj;
	public GameObject shop_item_8_btn_obj;
	public GameObject shop_set_item_1_btn_obj;
	public GameObject shop_set_item_2_btn_obj;
	public GameObject shop_set_item_3_btn_obj;

	//아이템 획득 팝업
	public GameObject shop_item_get_pop_obj;
	public Image shop_item_get_Image;
	public sprite_script shop_item_get_sprite_script;
	public Text shop_item_get_Text;

	//구매 확인 팝업, 보석 부족 팝업
	public GameObject shop_buy_pop_obj;
	public GameObject shop_no_gem_pop_obj;

	/// <summary>
	/// Gems for items 1 to 8, then for sets 1 to 3: a set costs its items less a fifth.
	/// </summary>
	int[] shop_cost = { 5000, 5000, 5000, 5000, 5000, 5000, 5000, 5000, 12000, 8000, 8000 };
	/// <summary>What the confirm buys: an index of shop_cost.</summary>
	int select_num;

	/// <summary>Iron or gold one exchange gives, for as much of the other.</summary>
	const long exchange_count = 1000;

	void Start()
	{
		shop_item_get_pop_obj.SetActive(false);
		shop_buy_pop_obj.SetActive(false);
		shop_no_gem_pop_obj.SetActive(false);
	}

	/// <summary>
	/// Item num's buy button (1 to 8): opens the confirm while shop_set shows the button.
	/// </summary>
	public void shop_item_buy(int num)
	{
		GameObject[] shop_item_btn_obj = { shop_item_1_btn_obj, shop_item_2_btn_obj, shop_item_3_btn_obj, shop_item_4_btn_obj,
			shop_item_5_btn_obj, shop_item_6_btn_obj, shop_item_7_btn_obj, shop_item_8_btn_obj };

		if (shop_item_btn_obj[num - 1].activeSelf)
		{
			select_num = num - 1;
			shop_buy_pop_obj.SetActive(true);
		}
	}

	/// <summary>
	/// Set num's buy button (1 to 3): opens the confirm while shop_set shows the button.
	/// </summary>
	public void shop_set_item_buy(int num)
	{
		GameObject[] shop_set_item_btn_obj = { shop_set_item_1_btn_obj, shop_set_item_2_btn_obj, shop_set_item_3_btn_obj };

		if (shop_set_item_btn_obj[num - 1].activeSelf)
		{
			select_num = num + 7;
			shop_buy_pop_obj.SetActive(true);
		}
	}

	/// <summary>
	/// The confirm's buy button: takes the gems and sets the flag, which player_state_set spreads
	/// (shop_set, the totals) and game_save keeps. Short of gems, the "not enough" popup opens
	/// instead.
	/// </summary>
	public void shop_buy_ok()
	{
		if (game_manager.gem_total < shop_cost[select_num])
		{
			shop_no_gem_pop_obj.SetActive(true);
			return;
		}

		game_manager.gem_total -= shop_cost[select_num];

		if (select_num == 0) game_manager.artifact_shop_1 = 1;
		if (select_num == 1) game_manager.artifact_shop_2 = 1;
		if (select_num == 2) game_manager.artifact_shop_3 = 1;
		if (select_num == 3) game_manager.artifact_shop_4 = 1;
		if (select_num == 4) game_manager.artifact_shop_5 = 1;
		if (select_num == 5) game_manager.artifact_shop_6 = 1;
		if (select_num == 6) game_manager.artifact_shop_7 = 1;
		if (select_num == 7) game_manager.artifact_shop_8 = 1;
		if (select_num == 8) game_manager.artifact_shop_set_1 = 1;
		if (select_num == 9) game_manager.artifact_shop_set_2 = 1;
		if (select_num == 10) game_manager.artifact_shop_set_3 = 1;

		shop_buy_pop_obj.SetActive(false);
		game_manager_game_manager.player_state_set();
		game_manager_game_manager.game_save();

		if (select_num < 8) shop_item_get_set(select_num + 1);
		else sound_script.sound_singleton.item_get_play();
	}

	/// <summary>
	/// The confirm's cancel and the "not enough" popup's button: closes both.
	/// </summary>
	public void shop_buy_pop_close()
	{
		shop_buy_pop_obj.SetActive(false);
		shop_no_gem_pop_obj.SetActive(false);
	}

	/// <summary>
	/// The gold popup's exchange: exchange_count iron for as much gold; short of iron, nothing.
	/// </summary>
	public void gold_exchange()
	{
		if (game_manager.iron_total >= exchange_count)
		{
			game_manager.iron_total -= exchange_count;
			game_manager.gold_total += exchange_count;
			game_manager_game_manager.get_total_set();
		}
	}

	/// <summary>
	/// The iron popup's exchange: exchange_count gold for as much iron; short of gold, nothing.
	/// </summary>
	public void iron_exchange()
	{
		if (game_manager.gold_total >= exchange_count)
		{
			game_manager.gold_total -= exchange_count;
			game_manager.iron_total += exchange_count;
			game_manager_game_manager.get_total_set();
		}
	}

	/// <summary>
	/// Gem pack num (1 to 3: 5500, 11000 or 22000 gems), bought through the store once each. Paid,
	/// its gems are added and its BUY_GEM_ key saved; unpaid, nothing changes.
	/// </summary>
	public void buy_gem(int num)
	{
		int[] gem_count = { 5500, 11000, 22000 };
		int[] buy_gem_chk = { game_manager.buy_gem_5500, game_manager.buy_gem_11000, game_manager.buy_gem_22000 };

		if (buy_gem_chk[num - 1] == 1) return;

		Store.InitiatePurchase("gem_" + gem_count[num - 1], (bool paid) =>
		{
			if (!paid) return;

			if (num == 1) game_manager.buy_gem_5500 = 1;
			if (num == 2) game_manager.buy_gem_11000 = 1;
			if (num == 3) game_manager.buy_gem_22000 = 1;
			PlayerPrefs.SetInt("BUY_GEM_" + gem_count[num - 1], 1);

			game_manager.gem_total += gem_count[num - 1];
			game_manager_game_manager.get_total_set();
			game_manager_game_manager.game_save();
		});
	}

	/// <summary>
	/// A bought set gives its items. Each item's buy button shows until it is bought, each set's
	/// until it or one of its items is.
	/// </summary>
	public void shop_set()
	{
		if (game_manager.artifact_shop_set_1 == 1)
		{
			game_manager.artifact_shop_1 = 1;
			game_manager.artifact_shop_2 = 1;
			game_manager.artifact_shop_3 = 1;
		}
		if (game_manager.artifact_shop_set_2 == 1)
		{
			game_manager.artifact_shop_5 = 1;
			game_manager.artifact_shop_6 = 1;
		}
		if (game_manager.artifact_shop_set_3 == 1)
		{
			game_manager.artifact_shop_7 = 1;
			game_manager.artifact_shop_8 = 1;
		}

		shop_item_1_btn_obj.SetActive(game_manager.artifact_shop_1 == 0);
		shop_item_2_btn_obj.SetActive(game_manager.artifact_shop_2 == 0);
		shop_item_3_btn_obj.SetActive(game_manager.artifact_shop_3 == 0);
		shop_item_4_btn_obj.SetActive(game_manager.artifact_shop_4 == 0);
		shop_item_5_btn_obj.SetActive(game_manager.artifact_shop_5 == 0);
		shop_item_6_btn_obj.SetActive(game_manager.artifact_shop_6 == 0);
		shop_item_7_btn_obj.SetActive(game_manager.artifact_shop_7 == 0);
		shop_item_8_btn_obj.SetActive(game_manager.artifact_shop_8 == 0);

		shop_set_item_1_btn_obj.SetActive(game_manager.artifact_shop_1 == 0 && game_manager.artifact_shop_2 == 0 && game_manager.artifact_shop_3 == 0);
		shop_set_item_2_btn_obj.SetActive(game_manager.artifact_shop_5 == 0 && game_manager.artifact_shop_6 == 0);
		shop_set_item_3_btn_obj.SetActive(game_manager.artifact_shop_7 == 0 && game_manager.artifact_shop_8 == 0);
	}

	/// <summary>
	/// Shows what was just got: 0 the war drum of the x2 ad (game_manager.x2_time_go_start), 1 to
	/// 8 the shop's items, with the picture of that number and the name the language setter gave.
	/// </summary>
	public void shop_item_get_set(int num)
	{
		Text[] shop_item_text = { text_manager_text_script.shop_ad_atk_text, text_manager_text_script.shop_item_1_text, text_manager_text_script.shop_item_2_text,
			text_manager_text_script.shop_item_3_text, text_manager_text_script.shop_item_4_text, text_manager_text_script.shop_item_5_text,
			text_manager_text_script.shop_item_6_text, text_manager_text_script.shop_item_7_text, text_manager_text_script.shop_item_8_text };

		sound_script.sound_singleton.item_get_play();
		shop_item_get_Image.sprite = shop_item_get_sprite_script.sprite_img[num];
		shop_item_get_Text.text = shop_item_text[num].text;
		shop_item_get_pop_obj.SetActive(true);
	}
}
