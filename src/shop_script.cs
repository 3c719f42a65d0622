using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop popup. game_manager.artifact_shop_1 to _8 are 1 once an item is bought,
/// artifact_shop_set_1 to _3 once a discount set is; the sets hold items 1 to 3, 5 and 6, and 7
/// and 8, as shop_set_item_N_info_text lists them. The items work where their effects are read:
/// player_act (1 revival, 4 exp), sword_script.item_total_set (2, 5 to 8).
/// </summary>
public class shop_script : MonoBehaviour
{
	public text_script text_manager_text_script;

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

	void Start()
	{
		shop_item_get_pop_obj.SetActive(false);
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
