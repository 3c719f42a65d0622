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
	/// Shows each owned artifact's level (empty while not owned) and the gems the next artifact
	/// costs: 300 and 200 more for each one owned, the sum item_ready_icon_chk marks the home
	/// button at. The new icon shows while the gems cover it and an artifact is left to get.
	/// </summary>
	public void treasure_get_set()
	{
		int[] artifact_level = { game_manager.artifact_1_level, game_manager.artifact_2_level, game_manager.artifact_3_level, game_manager.artifact_4_level,
			game_manager.artifact_5_level, game_manager.artifact_6_level, game_manager.artifact_7_level, game_manager.artifact_8_level,
			game_manager.artifact_9_level, game_manager.artifact_10_level, game_manager.artifact_11_level, game_manager.artifact_12_level,
			game_manager.artifact_13_level, game_manager.artifact_14_level, game_manager.artifact_15_level, game_manager.artifact_16_level,
			game_manager.artifact_17_level, game_manager.artifact_18_level, game_manager.artifact_19_level, game_manager.artifact_20_level,
			game_manager.artifact_21_level, game_manager.artifact_22_level, game_manager.artifact_23_level, game_manager.artifact_24_level };
		Text[] treasure_text = { treasure_1_Text, treasure_2_Text, treasure_3_Text, treasure_4_Text, treasure_5_Text, treasure_6_Text,
			treasure_7_Text, treasure_8_Text, treasure_9_Text, treasure_10_Text, treasure_11_Text, treasure_12_Text,
			treasure_13_Text, treasure_14_Text, treasure_15_Text, treasure_16_Text, treasure_17_Text, treasure_18_Text,
			treasure_19_Text, treasure_20_Text, treasure_21_Text, treasure_22_Text, treasure_23_Text, treasure_24_Text };

		int treasure_get_count = 0;
		for (int i = 0; i < treasure_text.Length; i++)
		{
			if (treasure_save_string[i] != '0')
			{
				treasure_get_count++;
				treasure_text[i].text = "Lv." + artifact_level[i];
			}
			else
			{
				treasure_text[i].text = string.Empty;
			}
		}

		int treasure_get_cost = 300 + treasure_get_count * 200;
		game_manager_game_manager.number_string_convert(treasure_get_cost);
		treasure_get_cost_Text.text = game_manager.number_string;
		treasure_new_icon_obj.SetActive(treasure_get_count < 24 && game_manager.gem_total >= treasure_get_cost);
	}

	public void new_icon_hide()
	{
		treasure_new_icon_obj.SetActive(false);
	}
}
