using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The armour the hero owns and wears. game_manager.armor_save_string holds one letter per owned
/// armour, as gold_get_script appends them: letter "a" is armour 1 through "s", armour 19 (the
/// chest's armor_h_get gives 8 for "h"); armour 0 is the clothes the hero starts in. The worn one
/// is game_manager.armor_now_num, which sword_script.item_total_set turns into defense_bonus and
/// upgrade_bonus.
/// </summary>
public class armor_script : MonoBehaviour
{
	/// <summary>
	/// Set by gold_get_script right before armor_get_set when a chest gives an armour; 0 when none
	/// is waiting to be put on.
	/// </summary>
	public static int get_armor_num;
	public static bool armor_h_get_bool;
	public static bool armor_i_get_bool;
	public static bool armor_j_get_bool;
	public static bool armor_k_get_bool;
	public static bool armor_l_get_bool;
	public static bool armor_m_get_bool;
	public static bool armor_n_get_bool;
	public static bool armor_o_get_bool;
	public static bool armor_p_get_bool;
	public static bool armor_q_get_bool;
	public static bool armor_r_get_bool;
	public static bool armor_s_get_bool;

	public sword_script sword_manager_sword_script;
	public text_script text_manager_text_script;

	//치장 팝업: 가진 방어구의 착용 버튼, 입고 있는 방어구 이름
	public Text armor_now_name_Text;
	public GameObject armor_use_0_obj;
	public GameObject armor_use_1_obj;
	public GameObject armor_use_2_obj;
	public GameObject armor_use_3_obj;
	public GameObject armor_use_4_obj;
	public GameObject armor_use_5_obj;
	public GameObject armor_use_6_obj;
	public GameObject armor_use_7_obj;
	public GameObject armor_use_8_obj;
	public GameObject armor_use_9_obj;
	public GameObject armor_use_10_obj;
	public GameObject armor_use_11_obj;
	public GameObject armor_use_12_obj;
	public GameObject armor_use_13_obj;
	public GameObject armor_use_14_obj;
	public GameObject armor_use_15_obj;
	public GameObject armor_use_16_obj;
	public GameObject armor_use_17_obj;
	public GameObject armor_use_18_obj;
	public GameObject armor_use_19_obj;

	/// <summary>
	/// game_manager saves the armour but does not read it back, so it is read here, before
	/// game_manager.Start builds the totals and before any chest reads the get_bool flags.
	/// </summary>
	void Awake()
	{
		game_manager.armor_save_string = PlayerPrefs.GetString("ARMOR_SAVE_STRING");
		game_manager.armor_now_num = PlayerPrefs.GetInt("ARMOR_NOW_NUM");
		get_armor_num = 0;
		armor_get_bool_set();
	}

	void armor_get_bool_set()
	{
		armor_h_get_bool = game_manager.armor_save_string.Contains("h");
		armor_i_get_bool = game_manager.armor_save_string.Contains("i");
		armor_j_get_bool = game_manager.armor_save_string.Contains("j");
		armor_k_get_bool = game_manager.armor_save_string.Contains("k");
		armor_l_get_bool = game_manager.armor_save_string.Contains("l");
		armor_m_get_bool = game_manager.armor_save_string.Contains("m");
		armor_n_get_bool = game_manager.armor_save_string.Contains("n");
		armor_o_get_bool = game_manager.armor_save_string.Contains("o");
		armor_p_get_bool = game_manager.armor_save_string.Contains("p");
		armor_q_get_bool = game_manager.armor_save_string.Contains("q");
		armor_r_get_bool = game_manager.armor_save_string.Contains("r");
		armor_s_get_bool = game_manager.armor_save_string.Contains("s");
	}

	/// <summary>
	/// Records the owned armour in the get_bool flags; an armour a chest just gave (get_armor_num)
	/// is put on, saved as ARMOR_NOW_NUM and applied to the bonuses. Then the cloth popup shows the
	/// equip button of every owned armour and the name of the worn one.
	/// </summary>
	public void armor_get_set()
	{
		armor_get_bool_set();

		if (get_armor_num > 0)
		{
			game_manager.armor_now_num = get_armor_num;
			PlayerPrefs.SetInt("ARMOR_NOW_NUM", game_manager.armor_now_num);
			get_armor_num = 0;
			sword_manager_sword_script.item_total_set();
		}

		GameObject[] armor_use_obj = { armor_use_0_obj, armor_use_1_obj, armor_use_2_obj, armor_use_3_obj, armor_use_4_obj, armor_use_5_obj, armor_use_6_obj,
			armor_use_7_obj, armor_use_8_obj, armor_use_9_obj, armor_use_10_obj, armor_use_11_obj, armor_use_12_obj, armor_use_13_obj,
			armor_use_14_obj, armor_use_15_obj, armor_use_16_obj, armor_use_17_obj, armor_use_18_obj, armor_use_19_obj };

		armor_use_obj[0].SetActive(true);
		for (int i = 1; i < armor_use_obj.Length; i++)
		{
			armor_use_obj[i].SetActive(game_manager.armor_save_string.Contains(((char)('a' + i - 1)).ToString()));
		}

		text_manager_text_script.set_text_armor_name(game_manager.armor_now_num);
		armor_now_name_Text.text = text_manager_text_script.armor_name_string;
	}

	/// <summary>
	/// The equip button of armour num in the cloth popup: an owned one (armour 0 always is) is worn,
	/// saved as ARMOR_NOW_NUM and applied to the bonuses; an unowned one changes nothing.
	/// </summary>
	public void armor_use_click(int num)
	{
		if (num > 0 && !game_manager.armor_save_string.Contains(((char)('a' + num - 1)).ToString()))
		{
			return;
		}
		game_manager.armor_now_num = num;
		PlayerPrefs.SetInt("ARMOR_NOW_NUM", game_manager.armor_now_num);
		sword_manager_sword_script.item_total_set();
		armor_get_set();
	}
}
