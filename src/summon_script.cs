using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The summons caught from chests. Summon N (0 to 14) has the letter "a" + N, as gold_get_script
/// appends them to game_manager.summon_save_string, and its level in game_manager.summon_X_lv
/// (at most 10; "o", the last one, has no level field and counts as level 1). The one called in
/// battle is game_manager.summon_now_string; summon_now_set turns it into summon_atk, summon_speed
/// and summon_show_combo, which player_act reads.
/// </summary>
public class summon_script : MonoBehaviour
{
	/// <summary>
	/// Set by gold_get_script right before summon_get_set when a chest gives a new summon; -1 when
	/// none is waiting to be called.
	/// </summary>
	public static int get_summon_num;
	/// <summary>
	/// Percent of damage_total a summon hit does: 100 a level, doubled by the Summoner's Book
	/// (game_manager.dark_summon_atk_bool).
	/// </summary>
	public static int summon_atk;
	/// <summary>
	/// Swings that call the summon: 30 less its level, so 20 at level 10, the least combo
	/// player_act summons at.
	/// </summary>
	public static int summon_show_combo;
	/// <summary>Seconds between the summon's attacks.</summary>
	public static float summon_speed;

	const string summon_letter = "abcdefghijklmno";

	public text_script text_manager_text_script;
	public player_act player_spine_player_act;

	//소환 팝업
	public Text summon_now_name_Text;
	public Text summon_now_atk_Text;
	public Image summon_show_Image;
	public sprite_script summon_show_sprite_script;
	public Text summon_0_Text;
	public Text summon_1_Text;
	public Text summon_2_Text;
	public Text summon_3_Text;
	public Text summon_4_Text;
	public Text summon_5_Text;
	public Text summon_6_Text;
	public Text summon_7_Text;
	public Text summon_8_Text;
	public Text summon_9_Text;
	public Text summon_10_Text;
	public Text summon_11_Text;
	public Text summon_12_Text;
	public Text summon_13_Text;
	public Text summon_14_Text;

	Vector3 summon_show_pos;

	/// <summary>
	/// game_manager saves the summons but does not read them back, so they are read here, before
	/// the first battle reads summon_now_string.
	/// </summary>
	void Awake()
	{
		game_manager.summon_ent_lv = PlayerPrefs.GetInt("SUMMON_ENT_LV");
		game_manager.summon_wolf_lv = PlayerPrefs.GetInt("SUMMON_WOLF_LV");
		game_manager.summon_white_wolf_lv = PlayerPrefs.GetInt("SUMMON_WHITE_WOLF_LV");
		game_manager.summon_lizard_lv = PlayerPrefs.GetInt("SUMMON_LIZARD_LV");
		game_manager.summon_turtle_lv = PlayerPrefs.GetInt("SUMMON_TURTLE_LV");
		game_manager.summon_crab_lv = PlayerPrefs.GetInt("SUMMON_CRAB_LV");
		game_manager.summon_golem_lv = PlayerPrefs.GetInt("SUMMON_GOLEM_LV");
		game_manager.summon_ice_golem_lv = PlayerPrefs.GetInt("SUMMON_ICE_GOLEM_LV");
		game_manager.summon_fire_golem_lv = PlayerPrefs.GetInt("SUMMON_FIRE_GOLEM_LV");
		game_manager.summon_sandman_lv = PlayerPrefs.GetInt("SUMMON_SANDMAN_LV");
		game_manager.summon_iron_golem_lv = PlayerPrefs.GetInt("SUMMON_IRON_GOLEM_LV");
		game_manager.summon_skeleton_lv = PlayerPrefs.GetInt("SUMMON_SKELETON_LV");
		game_manager.summon_oger_lv = PlayerPrefs.GetInt("SUMMON_OGER_LV");
		game_manager.summon_oger_king_lv = PlayerPrefs.GetInt("SUMMON_OGER_KING_LV");
		game_manager.summon_save_string = PlayerPrefs.GetString("SUMMON_SAVE_STRING");
		game_manager.summon_now_string = PlayerPrefs.GetString("SUMMON_NOW_STRING");

		get_summon_num = -1;
		summon_show_pos = summon_show_Image.transform.position;
		summon_show_Image.gameObject.SetActive(false);
		summon_now_set();
	}

	int[] summon_level_all()
	{
		return new int[] {
			game_manager.summon_ent_lv, game_manager.summon_wolf_lv, game_manager.summon_white_wolf_lv, game_manager.summon_lizard_lv,
			game_manager.summon_turtle_lv, game_manager.summon_crab_lv, game_manager.summon_golem_lv, game_manager.summon_ice_golem_lv,
			game_manager.summon_fire_golem_lv, game_manager.summon_sandman_lv, game_manager.summon_iron_golem_lv, game_manager.summon_skeleton_lv,
			game_manager.summon_oger_lv, game_manager.summon_oger_king_lv,
			game_manager.summon_save_string.Contains("o") ? 1 : 0 };
	}

	/// <summary>
	/// A summon a chest just gave (get_summon_num) is called from now on and saved as
	/// SUMMON_NOW_STRING. Every summon with a level is kept in summon_save_string (the first one,
	/// given by gold_get_script.summon_ent_first_get, only raises its level), and the popup lists
	/// each owned summon's level.
	/// </summary>
	public void summon_get_set()
	{
		int[] summon_level = summon_level_all();

		for (int i = 0; i < summon_level.Length; i++)
		{
			if (summon_level[i] > 0 && !game_manager.summon_save_string.Contains(summon_letter.Substring(i, 1)))
			{
				game_manager.summon_save_string += summon_letter.Substring(i, 1);
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
			}
		}

		if (get_summon_num >= 0)
		{
			game_manager.summon_now_string = summon_letter.Substring(get_summon_num, 1);
			PlayerPrefs.SetString("SUMMON_NOW_STRING", game_manager.summon_now_string);
			get_summon_num = -1;
			summon_now_set();
		}

		Text[] summon_text = { summon_0_Text, summon_1_Text, summon_2_Text, summon_3_Text, summon_4_Text, summon_5_Text, summon_6_Text, summon_7_Text,
			summon_8_Text, summon_9_Text, summon_10_Text, summon_11_Text, summon_12_Text, summon_13_Text, summon_14_Text };
		for (int i = 0; i < summon_text.Length; i++)
		{
			if (summon_level[i] > 0)
			{
				summon_text[i].text = "Lv." + summon_level[i];
			}
			else
			{
				summon_text[i].text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Sets the called summon's attack, speed and the combo that calls it from its level, and shows
	/// its name and attack in the popup. With no summon called they are 0.
	/// </summary>
	public void summon_now_set()
	{
		int num = summon_letter.IndexOf(game_manager.summon_now_string);
		int level = 0;
		if (game_manager.summon_now_string != string.Empty && num >= 0)
		{
			level = summon_level_all()[num];
		}

		summon_speed = 1f;
		if (level > 0)
		{
			summon_atk = 100 * level;
			if (game_manager.dark_summon_atk_bool)
			{
				summon_atk *= 2;
			}
			summon_show_combo = 30 - level;

			text_manager_text_script.set_text_summon_name(num);
			summon_now_name_Text.text = text_manager_text_script.summon_name_string + " Lv." + level;
			summon_now_atk_Text.text = "ATK " + summon_atk + "%";
		}
		else
		{
			summon_atk = 0;
			summon_show_combo = 0;
			summon_now_name_Text.text = string.Empty;
			summon_now_atk_Text.text = string.Empty;
		}
	}

	/// <summary>
	/// The equip button of summon num in the summon popup: an owned one is called from now on,
	/// saved as SUMMON_NOW_STRING and shown beside the hero; an unowned one changes nothing.
	/// </summary>
	public void summon_use_click(int num)
	{
		if (summon_level_all()[num] < 1)
		{
			return;
		}
		game_manager.summon_now_string = summon_letter.Substring(num, 1);
		PlayerPrefs.SetString("SUMMON_NOW_STRING", game_manager.summon_now_string);
		summon_now_set();
		summon_pos_up();
	}

	/// <summary>
	/// The popup shows the called summon beside the hero, raised to y 305 and z -9 in front of the
	/// dark backdrop as home_ui_script raises the hero for the cloth popup.
	/// </summary>
	public void summon_pos_up()
	{
		int num = summon_letter.IndexOf(game_manager.summon_now_string);
		if (game_manager.summon_now_string != string.Empty && num >= 0)
		{
			summon_show_Image.sprite = summon_show_sprite_script.sprite_img[num];
			summon_show_Image.transform.position = new Vector3(player_spine_player_act.transform.position.x + 150f, 305f, -9f);
			summon_show_Image.gameObject.SetActive(true);
		}
	}

	public void summon_pos_reset()
	{
		summon_show_Image.gameObject.SetActive(false);
		summon_show_Image.transform.position = summon_show_pos;
	}
}
