using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The artifact popup. treasure_save_string has one character per artifact, 1 to 24: "0" while
/// not owned and "1" once owned, so home_ui_script.item_ready_icon_chk counts the owned ones as
/// the characters that are not "0". Their levels are game_manager.artifact_N_level, which
/// sword_script.item_total_set turns into bonuses.
/// </summary>
public class treasure_script : MonoBehaviour
{
	public static string treasure_save_string;

	public game_manager game_manager_game_manager;
	public sword_script sword_manager_sword_script;
	public battle_ui_script battle_bottom_ui_set_battle_ui_script;

	//성물 팝업
	public Text treasure_get_cost_Text;
	public GameObject treasure_new_icon_obj;
	public Text treasure_1_Text;
	public Text treasure_2_Text;
	public Text treasure_3_Text;
	public Text treasure_4_Text;
	public Text treasure_5_Text;
	public Text treasure_6_Text;
	public Text treasure_7_Text;
	public Text treasure_8_Text;
	public Text treasure_9_Text;
	public Text treasure_10_Text;
	public Text treasure_11_Text;
	public Text treasure_12_Text;
	public Text treasure_13_Text;
	public Text treasure_14_Text;
	public Text treasure_15_Text;
	public Text treasure_16_Text;
	public Text treasure_17_Text;
	public Text treasure_18_Text;
	public Text treasure_19_Text;
	public Text treasure_20_Text;
	public Text treasure_21_Text;
	public Text treasure_22_Text;
	public Text treasure_23_Text;
	public Text treasure_24_Text;

	/// <summary>
	/// game_manager.game_save writes treasure_save_string but nothing reads it back, so it is read
	/// here; a missing or short save is filled up with "0".
	/// </summary>
	void Awake()
	{
		treasure_save_string = PlayerPrefs.GetString("TREASURE_SAVE_STRING").PadRight(24, '0');
		treasure_new_icon_obj.SetActive(false);
	}

	/// <summary>
	/// The level an artifact is strengthened up to; 10 is the summons' cap
	/// (gold_get_script) and keeps player_act's and home_ui_script's companion speeds above 0.
	/// </summary>
	const int treasure_level_max = 10;

	int[] artifact_level_all()
	{
		return new int[] { game_manager.artifact_1_level, game_manager.artifact_2_level, game_manager.artifact_3_level, game_manager.artifact_4_level,
			game_manager.artifact_5_level, game_manager.artifact_6_level, game_manager.artifact_7_level, game_manager.artifact_8_level,
			game_manager.artifact_9_level, game_manager.artifact_10_level, game_manager.artifact_11_level, game_manager.artifact_12_level,
			game_manager.artifact_13_level, game_manager.artifact_14_level, game_manager.artifact_15_level, game_manager.artifact_16_level,
			game_manager.artifact_17_level, game_manager.artifact_18_level, game_manager.artifact_19_level, game_manager.artifact_20_level,
			game_manager.artifact_21_level, game_manager.artifact_22_level, game_manager.artifact_23_level, game_manager.artifact_24_level };
	}

	/// <summary>
	/// Gems the next artifact costs: 300 and 200 more for each one owned, the sum
	/// item_ready_icon_chk marks the home button at.
	/// </summary>
	int treasure_get_cost()
	{
		return 300 + treasure_save_string.Replace("0", "").Length * 200;
	}

	/// <summary>
	/// Shows each owned artifact's level against its Max (empty while not owned) and the gems the
	/// next artifact costs. The new icon shows while the gems cover it and an artifact is left to get.
	/// </summary>
	public void treasure_get_set()
	{
		int[] artifact_level = artifact_level_all();
		Text[] treasure_text = { treasure_1_Text, treasure_2_Text, treasure_3_Text, treasure_4_Text, treasure_5_Text, treasure_6_Text,
			treasure_7_Text, treasure_8_Text, treasure_9_Text, treasure_10_Text, treasure_11_Text, treasure_12_Text,
			treasure_13_Text, treasure_14_Text, treasure_15_Text, treasure_16_Text, treasure_17_Text, treasure_18_Text,
			treasure_19_Text, treasure_20_Text, treasure_21_Text, treasure_22_Text, treasure_23_Text, treasure_24_Text };

		for (int i = 0; i < treasure_text.Length; i++)
		{
			if (treasure_save_string[i] != '0')
			{
				treasure_text[i].text = "Lv." + artifact_level[i] + "/" + treasure_level_max;
			}
			else
			{
				treasure_text[i].text = string.Empty;
			}
		}

		game_manager_game_manager.number_string_convert(treasure_get_cost());
		treasure_get_cost_Text.text = game_manager.number_string;
		treasure_new_icon_obj.SetActive(treasure_save_string.Contains("0") && game_manager.gem_total >= treasure_get_cost());
	}

	/// <summary>
	/// The get button: for the price the popup shows, one of the artifacts not yet owned, drawn at
	/// random, is got at level 1. Short of gems, or with all 24 owned, nothing happens.
	/// </summary>
	public void treasure_get()
	{
		int left = 24 - treasure_save_string.Replace("0", "").Length;
		if (left > 0 && game_manager.gem_total >= treasure_get_cost())
		{
			// The draw counts along the artifacts still at "0".
			int num = -1;
			for (int pick = Random.Range(0, left); pick >= 0; pick--)
			{
				num = treasure_save_string.IndexOf('0', num + 1);
			}

			sound_script.sound_singleton.item_get_play();
			game_manager.gem_total -= treasure_get_cost();
			treasure_save_string = treasure_save_string.Substring(0, num) + "1" + treasure_save_string.Substring(num + 1);
			artifact_level_up(num + 1);
		}
	}

	/// <summary>
	/// Artifact num's strengthen button (1 to 24): an owned artifact under its Max goes up a level
	/// for the price the popup shows. Otherwise nothing
	/// happens.
	/// </summary>
	public void treasure_upgrade(int num)
	{
		if (treasure_save_string[num - 1] != '0' && artifact_level_all()[num - 1] < treasure_level_max && game_manager.gem_total >= treasure_get_cost())
		{
			sound_script.sound_singleton.level_up_play();
			game_manager.gem_total -= treasure_get_cost();
			artifact_level_up(num);
		}
	}

	/// <summary>
	/// Raises artifact num one level, saves the game and refreshes the bonuses, the HP label, the
	/// gems, the popup and the new icon.
	/// </summary>
	void artifact_level_up(int num)
	{
		if (num == 1) game_manager.artifact_1_level++;
		if (num == 2) game_manager.artifact_2_level++;
		if (num == 3) game_manager.artifact_3_level++;
		if (num == 4) game_manager.artifact_4_level++;
		if (num == 5) game_manager.artifact_5_level++;
		if (num == 6) game_manager.artifact_6_level++;
		if (num == 7) game_manager.artifact_7_level++;
		if (num == 8) game_manager.artifact_8_level++;
		if (num == 9) game_manager.artifact_9_level++;
		if (num == 10) game_manager.artifact_10_level++;
		if (num == 11) game_manager.artifact_11_level++;
		if (num == 12) game_manager.artifact_12_level++;
		if (num == 13) game_manager.artifact_13_level++;
		if (num == 14) game_manager.artifact_14_level++;
		if (num == 15) game_manager.artifact_15_level++;
		if (num == 16) game_manager.artifact_16_level++;
		if (num == 17) game_manager.artifact_17_level++;
		if (num == 18) game_manager.artifact_18_level++;
		if (num == 19) game_manager.artifact_19_level++;
		if (num == 20) game_manager.artifact_20_level++;
		if (num == 21) game_manager.artifact_21_level++;
		if (num == 22) game_manager.artifact_22_level++;
		if (num == 23) game_manager.artifact_23_level++;
		if (num == 24) game_manager.artifact_24_level++;

		game_manager_game_manager.game_save();
		sword_manager_sword_script.item_total_set();
		sword_manager_sword_script.damage_total_set();
		sword_manager_sword_script.player_hp_total_set();
		// As home_ui_script.stat_hp_click: at home the HP is refilled to the new maximum.
		if (player_act.battle_ready == 5)
		{
			battle_ui_script.hp_player_now = game_manager.player_max_hp;
		}
		battle_bottom_ui_set_battle_ui_script.hp_player_set();
		game_manager_game_manager.get_total_set();
		treasure_get_set();
	}

	public void new_icon_hide()
	{
		treasure_new_icon_obj.SetActive(false);
	}
}
