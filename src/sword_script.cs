using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns level, stats, the equipped sword, armour, artifacts and shop items into game_manager's
/// totals and bonuses, and fills the weapon popup. Sword N is owned from level 1 up to its cap
/// sword_N_limit; level 0 is not owned and -1 is a sword a chest gave that waits for the
/// blacksmith (gold_get_script).
/// </summary>
public class sword_script : MonoBehaviour
{
	/// <summary>
	/// Swords 1 to 62 that are not at level 0, counted by get_sword_total_count. Sword 0 is the
	/// starting sword and is not counted, so the chests stop giving swords at 61.
	/// </summary>
	public static int sword_get_total_int;
	/// <summary>
	/// Auto play swings a second: 2, plus 1 for every 100 agility (stat_cri) points, 2 for the
	/// wind boots (shop item 2) and 1 for Lilith's wings; at most 5. game_manager.auto_play_sec
	/// is one second over it.
	/// </summary>
	public static int auto_play_hit;

	public game_manager game_manager_game_manager;
	public text_script text_manager_text_script;
	public player_act player_spine_player_act;

	//홈 무기 강화 가능 표시
	public GameObject new_sword;

	//무기 팝업
	public Text sword_now_name_Text;
	public Text sword_now_atk_Text;
	public Text sword_upgrade_atk_Text;
	public Text sword_upgrade_cost_Text;
	public Text sword_collect_Text;

	public Text sword_0_Text;
	public Text sword_1_Text;
	public Text sword_2_Text;
	public Text sword_3_Text;
	public Text sword_4_Text;
	public Text sword_5_Text;
	public Text sword_6_Text;
	public Text sword_7_Text;
	public Text sword_8_Text;
	public Text sword_9_Text;
	public Text sword_10_Text;
	public Text sword_11_Text;
	public Text sword_12_Text;
	public Text sword_13_Text;
	public Text sword_14_Text;
	public Text sword_15_Text;
	public Text sword_16_Text;
	public Text sword_17_Text;
	public Text sword_18_Text;
	public Text sword_19_Text;
	public Text sword_20_Text;
	public Text sword_21_Text;
	public Text sword_22_Text;
	public Text sword_23_Text;
	public Text sword_24_Text;
	public Text sword_25_Text;
	public Text sword_26_Text;
	public Text sword_27_Text;
	public Text sword_28_Text;
	public Text sword_29_Text;
	public Text sword_30_Text;
	public Text sword_31_Text;
	public Text sword_32_Text;
	public Text sword_33_Text;
	public Text sword_34_Text;
	public Text sword_35_Text;
	public Text sword_36_Text;
	public Text sword_37_Text;
	public Text sword_38_Text;
	public Text sword_39_Text;
	public Text sword_40_Text;
	public Text sword_41_Text;
	public Text sword_42_Text;
	public Text sword_43_Text;
	public Text sword_44_Text;
	public Text sword_45_Text;
	public Text sword_46_Text;
	public Text sword_47_Text;
	public Text sword_48_Text;
	public Text sword_49_Text;
	public Text sword_50_Text;
	public Text sword_51_Text;
	public Text sword_52_Text;
	public Text sword_53_Text;
	public Text sword_54_Text;
	public Text sword_55_Text;
	public Text sword_56_Text;
	public Text sword_57_Text;
	public Text sword_58_Text;
	public Text sword_59_Text;
	public Text sword_60_Text;
	public Text sword_61_Text;
	public Text sword_62_Text;

	void Start()
	{
		new_sword.SetActive(false);
	}

	/// <summary>
	/// The swords' levels by number, read from game_manager's sword_N_level fields.
	/// </summary>
	public static int[] sword_level_all()
	{
		return new int[] {
			game_manager.sword_0_level, game_manager.sword_1_level, game_manager.sword_2_level, game_manager.sword_3_level, game_manager.sword_4_level,
			game_manager.sword_5_level, game_manager.sword_6_level, game_manager.sword_7_level, game_manager.sword_8_level, game_manager.sword_9_level,
			game_manager.sword_10_level, game_manager.sword_11_level, game_manager.sword_12_level, game_manager.sword_13_level, game_manager.sword_14_level,
			game_manager.sword_15_level, game_manager.sword_16_level, game_manager.sword_17_level, game_manager.sword_18_level, game_manager.sword_19_level,
			game_manager.sword_20_level, game_manager.sword_21_level, game_manager.sword_22_level, game_manager.sword_23_level, game_manager.sword_24_level,
			game_manager.sword_25_level, game_manager.sword_26_level, game_manager.sword_27_level, game_manager.sword_28_level, game_manager.sword_29_level,
			game_manager.sword_30_level, game_manager.sword_31_level, game_manager.sword_32_level, game_manager.sword_33_level, game_manager.sword_34_level,
			game_manager.sword_35_level, game_manager.sword_36_level, game_manager.sword_37_level, game_manager.sword_38_level, game_manager.sword_39_level,
			game_manager.sword_40_level, game_manager.sword_41_level, game_manager.sword_42_level, game_manager.sword_43_level, game_manager.sword_44_level,
			game_manager.sword_45_level, game_manager.sword_46_level, game_manager.sword_47_level, game_manager.sword_48_level, game_manager.sword_49_level,
			game_manager.sword_50_level, game_manager.sword_51_level, game_manager.sword_52_level, game_manager.sword_53_level, game_manager.sword_54_level,
			game_manager.sword_55_level, game_manager.sword_56_level, game_manager.sword_57_level, game_manager.sword_58_level, game_manager.sword_59_level,
			game_manager.sword_60_level, game_manager.sword_61_level, game_manager.sword_62_level };
	}

	/// <summary>
	/// Sets game_manager's sword_N_level field of sword num.
	/// </summary>
	public static void sword_level_set(int num, int level)
	{
		switch (num)
		{
			case 0: game_manager.sword_0_level = level; break;
			case 1: game_manager.sword_1_level = level; break;
			case 2: game_manager.sword_2_level = level; break;
			case 3: game_manager.sword_3_level = level; break;
			case 4: game_manager.sword_4_level = level; break;
			case 5: game_manager.sword_5_level = level; break;
			case 6: game_manager.sword_6_level = level; break;
			case 7: game_manager.sword_7_level = level; break;
			case 8: game_manager.sword_8_level = level; break;
			case 9: game_manager.sword_9_level = level; break;
			case 10: game_manager.sword_10_level = level; break;
			case 11: game_manager.sword_11_level = level; break;
			case 12: game_manager.sword_12_level = level; break;
			case 13: game_manager.sword_13_level = level; break;
			case 14: game_manager.sword_14_level = level; break;
			case 15: game_manager.sword_15_level = level; break;
			case 16: game_manager.sword_16_level = level; break;
			case 17: game_manager.sword_17_level = level; break;
			case 18: game_manager.sword_18_level = level; break;
			case 19: game_manager.sword_19_level = level; break;
			case 20: game_manager.sword_20_level = level; break;
			case 21: game_manager.sword_21_level = level; break;
			case 22: game_manager.sword_22_level = level; break;
			case 23: game_manager.sword_23_level = level; break;
			case 24: game_manager.sword_24_level = level; break;
			case 25: game_manager.sword_25_level = level; break;
			case 26: game_manager.sword_26_level = level; break;
			case 27: game_manager.sword_27_level = level; break;
			case 28: game_manager.sword_28_level = level; break;
			case 29: game_manager.sword_29_level = level; break;
			case 30: game_manager.sword_30_level = level; break;
			case 31: game_manager.sword_31_level = level; break;
			case 32: game_manager.sword_32_level = level; break;
			case 33: game_manager.sword_33_level = level; break;
			case 34: game_manager.sword_34_level = level; break;
			case 35: game_manager.sword_35_level = level; break;
			case 36: game_manager.sword_36_level = level; break;
			case 37: game_manager.sword_37_level = level; break;
			case 38: game_manager.sword_38_level = level; break;
			case 39: game_manager.sword_39_level = level; break;
			case 40: game_manager.sword_40_level = level; break;
			case 41: game_manager.sword_41_level = level; break;
			case 42: game_manager.sword_42_level = level; break;
			case 43: game_manager.sword_43_level = level; break;
			case 44: game_manager.sword_44_level = level; break;
			case 45: game_manager.sword_45_level = level; break;
			case 46: game_manager.sword_46_level = level; break;
			case 47: game_manager.sword_47_level = level; break;
			case 48: game_manager.sword_48_level = level; break;
			case 49: game_manager.sword_49_level = level; break;
			case 50: game_manager.sword_50_level = level; break;
			case 51: game_manager.sword_51_level = level; break;
			case 52: game_manager.sword_52_level = level; break;
			case 53: game_manager.sword_53_level = level; break;
			case 54: game_manager.sword_54_level = level; break;
			case 55: game_manager.sword_55_level = level; break;
			case 56: game_manager.sword_56_level = level; break;
			case 57: game_manager.sword_57_level = level; break;
			case 58: game_manager.sword_58_level = level; break;
			case 59: game_manager.sword_59_level = level; break;
			case 60: game_manager.sword_60_level = level; break;
			case 61: game_manager.sword_61_level = level; break;
			case 62: game_manager.sword_62_level = level; break;
		}
	}

	/// <summary>
	/// The swords' upgrade caps by number, as game_manager.Start sets them.
	/// </summary>
	public static int[] sword_limit_all()
	{
		return new int[] {
			game_manager.sword_0_limit, game_manager.sword_1_limit, game_manager.sword_2_limit, game_manager.sword_3_limit, game_manager.sword_4_limit,
			game_manager.sword_5_limit, game_manager.sword_6_limit, game_manager.sword_7_limit, game_manager.sword_8_limit, game_manager.sword_9_limit,
			game_manager.sword_10_limit, game_manager.sword_11_limit, game_manager.sword_12_limit, game_manager.sword_13_limit, game_manager.sword_14_limit,
			game_manager.sword_15_limit, game_manager.sword_16_limit, game_manager.sword_17_limit, game_manager.sword_18_limit, game_manager.sword_19_limit,
			game_manager.sword_20_limit, game_manager.sword_21_limit, game_manager.sword_22_limit, game_manager.sword_23_limit, game_manager.sword_24_limit,
			game_manager.sword_25_limit, game_manager.sword_26_limit, game_manager.sword_27_limit, game_manager.sword_28_limit, game_manager.sword_29_limit,
			game_manager.sword_30_limit, game_manager.sword_31_limit, game_manager.sword_32_limit, game_manager.sword_33_limit, game_manager.sword_34_limit,
			game_manager.sword_35_limit, game_manager.sword_36_limit, game_manager.sword_37_limit, game_manager.sword_38_limit, game_manager.sword_39_limit,
			game_manager.sword_40_limit, game_manager.sword_41_limit, game_manager.sword_42_limit, game_manager.sword_43_limit, game_manager.sword_44_limit,
			game_manager.sword_45_limit, game_manager.sword_46_limit, game_manager.sword_47_limit, game_manager.sword_48_limit, game_manager.sword_49_limit,
			game_manager.sword_50_limit, game_manager.sword_51_limit, game_manager.sword_52_limit, game_manager.sword_53_limit, game_manager.sword_54_limit,
			game_manager.sword_55_limit, game_manager.sword_56_limit, game_manager.sword_57_limit, game_manager.sword_58_limit, game_manager.sword_59_limit,
			game_manager.sword_60_limit, game_manager.sword_61_limit, game_manager.sword_62_limit };
	}

	/// <summary>
	/// A sword's attack: 10 per level for sword 0, 20 for sword 1 and so on, so sword 2 at level 5
	/// gives 3 * 10 * 5 = 150.
	/// </summary>
	long sword_atk(int num, int level)
	{
		return 10L * (num + 1) * level;
	}

	/// <summary>
	/// Gold for the next upgrade: 100 per level and sword number + 1, less upgrade_bonus percent.
	/// Sword 1 at level 1 costs 200.
	/// </summary>
	long sword_upgrade_cost(int num, int level)
	{
		long cost = 100L * (num + 1) * level;
		return cost - cost * game_manager.upgrade_bonus / 100;
	}

	/// <summary>
	/// Rebuilds every bonus from the artifacts, the shop items, luck, agility and the worn armour.
	/// The artifacts come in pairs laid out as 21/23 (friend attack) and 22/24 (friend speed) are,
	/// which home_ui_script and player_act read directly: in each four, the first and third share
	/// one bonus and the second and fourth the next, in the order of the state popup's lines
	/// (auto speed, defense and the two costs have other sources and are skipped).
	/// </summary>
	public void item_total_set()
	{
		// 1, 3: HP +20% a level. 2, 4: ATK +20%.
		game_manager.hp_bonus = (game_manager.artifact_1_level + game_manager.artifact_3_level) * 20;
		game_manager.damage_bonus = (game_manager.artifact_2_level + game_manager.artifact_4_level) * 20;
		// 5, 7: critical damage +20%. 6, 8: critical rate +1%.
		game_manager.cri_damage_bonus = (game_manager.artifact_5_level + game_manager.artifact_7_level) * 20;
		game_manager.cri_rate_bonus = (game_manager.artifact_6_level + game_manager.artifact_8_level) * 1;
		// 9, 11: fever +0.1 s, 2% of the 5 s base. 10, 12: gold +20%.
		game_manager.fever_time_bonus = (game_manager.artifact_9_level + game_manager.artifact_11_level) * 0.1f;
		game_manager.gold_bonus = (game_manager.artifact_10_level + game_manager.artifact_12_level) * 20;
		// 13, 15: iron +20%. 14, 16: exp +20%.
		game_manager.iron_bonus = (game_manager.artifact_13_level + game_manager.artifact_15_level) * 20;
		game_manager.exp_bonus = (game_manager.artifact_14_level + game_manager.artifact_16_level) * 20;
		// 17, 19: heal magic +1%. 18, 20: lightning magic +20%.
		game_manager.pet_heal_bonus = (game_manager.artifact_17_level + game_manager.artifact_19_level) * 1;
		game_manager.pet_skill_bonus = (game_manager.artifact_18_level + game_manager.artifact_20_level) * 20;

		// Shop items 5 to 8, alone or in their sets (shop_script), with the caps their texts give:
		// 2% ATK or HP a stage up to 1000%, 1% a level up to 2000%.
		if (game_manager.artifact_shop_5 == 1 || game_manager.artifact_shop_set_2 == 1)
		{
			game_manager.damage_bonus += System.Math.Min(game_manager.stage_num * 2, 1000);
		}
		if (game_manager.artifact_shop_6 == 1 || game_manager.artifact_shop_set_2 == 1)
		{
			game_manager.hp_bonus += System.Math.Min(game_manager.stage_num * 2, 1000);
		}
		if (game_manager.artifact_shop_7 == 1 || game_manager.artifact_shop_set_3 == 1)
		{
			game_manager.damage_bonus += System.Math.Min(game_manager.player_level, 2000);
		}
		if (game_manager.artifact_shop_8 == 1 || game_manager.artifact_shop_set_3 == 1)
		{
			game_manager.hp_bonus += System.Math.Min(game_manager.player_level, 2000);
		}

		// Luck: gold and iron +1% a point (gold_get_script reads it for the gold chest itself).
		game_manager.gold_bonus += game_manager.stat_lucky;
		game_manager.iron_bonus += game_manager.stat_lucky;

		//방어구: 1% defense and 1% off upgrades for each number of the worn armour
		game_manager.defense_bonus = game_manager.armor_now_num;
		game_manager.upgrade_bonus = game_manager.armor_now_num;

		// Dark-shop items (game_manager.dark_item_set): Ring of Darkness, Phoenix feather, Shield of
		// Transcendence, Dragon's Claw, A pocket of darkness and the Devil's Belt.
		string dark_get_string = dark_shop_script.dark_item_get_string;
		if (dark_get_string.Contains("d")) { game_manager.damage_bonus += 2000; }
		if (dark_get_string.Contains("e")) { game_manager.hp_bonus += 2000; }
		if (dark_get_string.Contains("f")) { game_manager.hp_bonus += 1500; game_manager.defense_bonus += 20; }
		if (dark_get_string.Contains("g")) { game_manager.damage_bonus += 1500; game_manager.cri_damage_bonus += 300; }
		if (dark_get_string.Contains("h")) { game_manager.gold_bonus += 2000; }
		if (dark_get_string.Contains("o")) { game_manager.damage_bonus += 1000; }

		//오토 속도
		auto_play_hit = 2 + game_manager.stat_cri / 100;
		if (game_manager.artifact_shop_2 == 1 || game_manager.artifact_shop_set_1 == 1)
		{
			auto_play_hit += 2;
		}
		if (game_manager.artifact_lilith == 1)
		{
			auto_play_hit += 1;
		}
		if (auto_play_hit > 5)
		{
			auto_play_hit = 5;
		}
		game_manager.auto_play_sec = 1f / auto_play_hit;
	}

	/// <summary>
	/// ATK: 10 a level and a strength point plus the equipped sword's attack, raised by
	/// damage_bonus percent and doubled while x2 runs.
	/// </summary>
	public void damage_total_set()
	{
		long damage_base = (game_manager.player_level + game_manager.stat_atk) * 10L + sword_atk(game_manager.sword_now_num, sword_level_all()[game_manager.sword_now_num]);
		game_manager.damage_total = (long)(damage_base * (100.0 + game_manager.damage_bonus) / 100.0) * game_manager.x2_int;
	}

	/// <summary>
	/// Max HP: 100 a level and a vitality point, raised by hp_bonus percent and doubled while x2
	/// runs.
	/// </summary>
	public void player_hp_total_set()
	{
		long hp_base = (game_manager.player_level + game_manager.stat_hp) * 100L;
		game_manager.player_max_hp = (long)(hp_base * (100.0 + game_manager.hp_bonus) / 100.0) * game_manager.x2_int;
	}

	/// <summary>
	/// The equipped sword must be owned (level 1 or more); otherwise the starting sword is used. The
	/// hero holds it as the attachment "weapon/NNN", the form player_act's intro uses.
	/// </summary>
	public void sword_now_set()
	{
		if (game_manager.sword_now_num < 0 || game_manager.sword_now_num > 62 || sword_level_all()[game_manager.sword_now_num] < 1)
		{
			game_manager.sword_now_num = 0;
		}
		player_spine_player_act.skeleton_ani.skeleton.SetAttachment("weapon", "weapon/" + game_manager.sword_now_num.ToString("000"));
	}

	/// <summary>
	/// The equip button of sword num in the weapon list: an owned sword whose use level (its cap)
	/// the hero has reached is worn and saved as SWORD_NOW_NUM; the list already shows use_lv_no
	/// for one he has not, and that one, or one not owned, changes nothing.
	/// </summary>
	public void sword_use_click(int num)
	{
		if (sword_level_all()[num] < 1 || game_manager.player_level < sword_limit_all()[num])
		{
			return;
		}
		game_manager.sword_now_num = num;
		PlayerPrefs.SetInt("SWORD_NOW_NUM", game_manager.sword_now_num);
		sword_now_set();
		damage_total_set();
		weapon_all_set();
	}

	/// <summary>
	/// The upgrade button: the worn sword goes up a level for the cost the popup shows, counted in
	/// archive_script.upgrade_count and saved. At its cap nothing happens; with too little gold
	/// sword_cost_no_text shows and nothing changes.
	/// </summary>
	public void sword_upgrade_click()
	{
		int now = game_manager.sword_now_num;
		int level = sword_level_all()[now];
		if (level >= sword_limit_all()[now])
		{
			return;
		}
		long cost = sword_upgrade_cost(now, level);
		if (game_manager.gold_total < cost)
		{
			text_manager_text_script.sword_cost_no_text.gameObject.SetActive(true);
			return;
		}
		game_manager.gold_total -= cost;
		sword_level_set(now, level + 1);
		archive_script.upgrade_count++;
		PlayerPrefs.SetString("GOLD_TOTAL", game_manager.gold_total.ToString());
		PlayerPrefs.SetInt("SWORD_" + now + "_LEVEL", level + 1);
		PlayerPrefs.SetInt("UPGRADE_COUNT", archive_script.upgrade_count);
		game_manager_game_manager.get_total_set();
		damage_total_set();
		weapon_all_set();
	}

	public void get_sword_total_count()
	{
		int[] sword_level = sword_level_all();
		sword_get_total_int = 0;
		for (int i = 1; i < sword_level.Length; i++)
		{
			if (sword_level[i] != 0)
			{
				sword_get_total_int++;
			}
		}
	}

	/// <summary>
	/// The weapon popup: each owned sword's level against its cap (empty while not owned or still
	/// at the blacksmith), the equipped sword's name, attack, attack after an upgrade and its cost,
	/// and how many of the 62 swords are collected. A "not enough money" answer still showing is
	/// hidden.
	/// </summary>
	public void weapon_all_set()
	{
		text_manager_text_script.sword_cost_no_text.gameObject.SetActive(false);
		int[] sword_level = sword_level_all();
		int[] sword_limit = sword_limit_all();
		Text[] sword_text = { sword_0_Text, sword_1_Text, sword_2_Text, sword_3_Text, sword_4_Text, sword_5_Text, sword_6_Text, sword_7_Text, sword_8_Text, sword_9_Text,
			sword_10_Text, sword_11_Text, sword_12_Text, sword_13_Text, sword_14_Text, sword_15_Text, sword_16_Text, sword_17_Text, sword_18_Text, sword_19_Text,
			sword_20_Text, sword_21_Text, sword_22_Text, sword_23_Text, sword_24_Text, sword_25_Text, sword_26_Text, sword_27_Text, sword_28_Text, sword_29_Text,
			sword_30_Text, sword_31_Text, sword_32_Text, sword_33_Text, sword_34_Text, sword_35_Text, sword_36_Text, sword_37_Text, sword_38_Text, sword_39_Text,
			sword_40_Text, sword_41_Text, sword_42_Text, sword_43_Text, sword_44_Text, sword_45_Text, sword_46_Text, sword_47_Text, sword_48_Text, sword_49_Text,
			sword_50_Text, sword_51_Text, sword_52_Text, sword_53_Text, sword_54_Text, sword_55_Text, sword_56_Text, sword_57_Text, sword_58_Text, sword_59_Text,
			sword_60_Text, sword_61_Text, sword_62_Text };

		for (int i = 0; i < sword_text.Length; i++)
		{
			if (sword_level[i] > 0 && game_manager.player_level < sword_limit[i])
			{
				// A sword's limit is also the level the hero needs to wear it.
				sword_text[i].text = text_manager_text_script.use_lv_no + sword_limit[i];
			}
			else if (sword_level[i] > 0)
			{
				sword_text[i].text = "Lv." + sword_level[i] + "/" + sword_limit[i];
			}
			else
			{
				sword_text[i].text = string.Empty;
			}
		}

		int now = game_manager.sword_now_num;
		text_manager_text_script.sword_make_name_chk(now);
		sword_now_name_Text.text = text_script.sword_make_name_string;

		game_manager_game_manager.number_string_convert(sword_atk(now, sword_level[now]));
		sword_now_atk_Text.text = "ATK " + game_manager.number_string;
		if (sword_level[now] < sword_limit[now])
		{
			game_manager_game_manager.number_string_convert(sword_atk(now, sword_level[now] + 1));
			sword_upgrade_atk_Text.text = "ATK " + game_manager.number_string;
			game_manager_game_manager.number_string_convert(sword_upgrade_cost(now, sword_level[now]));
			sword_upgrade_cost_Text.text = game_manager.number_string;
		}
		else
		{
			sword_upgrade_atk_Text.text = "Max";
			sword_upgrade_cost_Text.text = string.Empty;
		}

		get_sword_total_count();
		sword_collect_Text.text = sword_get_total_int + "/62";
	}

	/// <summary>
	/// The home mark shows while the equipped sword is under its cap and the gold covers its next
	/// upgrade.
	/// </summary>
	public void new_home_sword_icon_chk()
	{
		int now = game_manager.sword_now_num;
		int level = sword_level_all()[now];
		new_sword.SetActive(level < sword_limit_all()[now] && game_manager.gold_total >= sword_upgrade_cost(now, level));
	}
}
