using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The achievements: twelve counts in the order of the popup's rows (archive_1_text to
/// archive_12_text: stage, level, attack, monsters, bosses, upgrades, swords made, combo,
/// dungeons, heal magic, attack magic, revivals). game_manager.achieve_X (the same order) is the
/// step each one has reached; a step's goal is ten times the last, starting at 10.
/// </summary>
public class archive_script : MonoBehaviour
{
	public static int combo_max;
	public static int upgrade_count;
	public static int blacksmith_make_count;
	public static int dungeon_count;
	public static int heal_count;
	public static int magic_count;
	public static int monster_kill_count;
	public static int monster_kill_count_2;

	/// <summary>The keys the steps game_manager.achieve_X are saved under, in the rows' order.</summary>
	static readonly string[] achieve_key = { "ACHIEVE_STAGE_CLEAR", "ACHIEVE_LEVEL", "ACHIEVE_DAMAGE", "ACHIEVE_KILL_COUNT", "ACHIEVE_KILL_BOSS_COUNT",
		"ACHIEVE_UPGRADE", "ACHIEVE_BLACKSMITH_COUNT", "ACHIEVE_COMBO", "ACHIEVE_DUNGEON", "ACHIEVE_HEAL", "ACHIEVE_MAGIC", "ACHIEVE_REVIVAL" };

	public game_manager game_manager_game_manager;
	public home_ui_script bg_home_ui_script;

	//업적 팝업: 현재/목표
	public Text archive_1_Text;
	public Text archive_2_Text;
	public Text archive_3_Text;
	public Text archive_4_Text;
	public Text archive_5_Text;
	public Text archive_6_Text;
	public Text archive_7_Text;
	public Text archive_8_Text;
	public Text archive_9_Text;
	public Text archive_10_Text;
	public Text archive_11_Text;
	public Text archive_12_Text;

	/// <summary>
	/// game_manager.game_save writes the counters (the kill counts as text) but nothing reads them
	/// back, so they are read here.
	/// </summary>
	void Awake()
	{
		// A missing key reads as empty and counts as 0, as game_manager does with gold.
		string kill_count_string = PlayerPrefs.GetString("MONSTER_KILL_COUNT");
		if (kill_count_string == string.Empty)
		{
			kill_count_string = "0";
		}
		monster_kill_count = int.Parse(kill_count_string);
		kill_count_string = PlayerPrefs.GetString("MONSTER_KILL_COUNT_2");
		if (kill_count_string == string.Empty)
		{
			kill_count_string = "0";
		}
		monster_kill_count_2 = int.Parse(kill_count_string);
		upgrade_count = PlayerPrefs.GetInt("UPGRADE_COUNT");
		blacksmith_make_count = PlayerPrefs.GetInt("BLACKSMITH_MAKE_COUNT");
		combo_max = PlayerPrefs.GetInt("COMBO_MAX");
		dungeon_count = PlayerPrefs.GetInt("DUNGEON_COUNT");
		heal_count = PlayerPrefs.GetInt("HEAL_COUNT");
		magic_count = PlayerPrefs.GetInt("MAGIC_COUNT");

		// Nor does game_manager save or read the steps; archive_receive saves them under these keys.
		game_manager.achieve_stage_clear = PlayerPrefs.GetInt(achieve_key[0]);
		game_manager.achieve_level = PlayerPrefs.GetInt(achieve_key[1]);
		game_manager.achieve_damage = PlayerPrefs.GetInt(achieve_key[2]);
		game_manager.achieve_kill_count = PlayerPrefs.GetInt(achieve_key[3]);
		game_manager.achieve_kill_boss_count = PlayerPrefs.GetInt(achieve_key[4]);
		game_manager.achieve_upgrade = PlayerPrefs.GetInt(achieve_key[5]);
		game_manager.achieve_blacksmith_count = PlayerPrefs.GetInt(achieve_key[6]);
		game_manager.achieve_combo = PlayerPrefs.GetInt(achieve_key[7]);
		game_manager.achieve_dungeon = PlayerPrefs.GetInt(achieve_key[8]);
		game_manager.achieve_heal = PlayerPrefs.GetInt(achieve_key[9]);
		game_manager.achieve_magic = PlayerPrefs.GetInt(achieve_key[10]);
		game_manager.achieve_revival = PlayerPrefs.GetInt(achieve_key[11]);
	}

	long[] archive_now_all()
	{
		return new long[] { game_manager.stage_num, game_manager.player_level, game_manager.damage_total, monster_kill_count, monster_kill_count_2,
			upgrade_count, blacksmith_make_count, combo_max, dungeon_count, heal_count, magic_count, game_manager.revival_count };
	}

	int[] archive_step_all()
	{
		return new int[] { game_manager.achieve_stage_clear, game_manager.achieve_level, game_manager.achieve_damage, game_manager.achieve_kill_count,
			game_manager.achieve_kill_boss_count, game_manager.achieve_upgrade, game_manager.achieve_blacksmith_count, game_manager.achieve_combo,
			game_manager.achieve_dungeon, game_manager.achieve_heal, game_manager.achieve_magic, game_manager.achieve_revival };
	}

	long[] archive_goal_all()
	{
		int[] step = archive_step_all();
		long[] goal = new long[step.Length];
		for (int i = 0; i < step.Length; i++)
		{
			goal[i] = 10;
			for (int j = 0; j < step[i]; j++)
			{
				goal[i] *= 10;
			}
		}
		return goal;
	}

	/// <summary>
	/// Each row shows its count against the goal of its step.
	/// </summary>
	public void archive_set()
	{
		long[] now = archive_now_all();
		long[] goal = archive_goal_all();
		Text[] archive_text = { archive_1_Text, archive_2_Text, archive_3_Text, archive_4_Text, archive_5_Text, archive_6_Text,
			archive_7_Text, archive_8_Text, archive_9_Text, archive_10_Text, archive_11_Text, archive_12_Text };

		for (int i = 0; i < archive_text.Length; i++)
		{
			game_manager_game_manager.number_string_convert(now[i]);
			game_manager_game_manager.number_string_convert_2(goal[i]);
			archive_text[i].text = game_manager.number_string + "/" + game_manager.number_string_2;
		}
	}

	/// <summary>
	/// Row num's receive button (1 to 12): once its count has reached the goal, gives 100 gems, moves the
	/// row to its next step, saves and refreshes the rows and the
	/// home mark. Below the goal nothing happens.
	/// </summary>
	public void archive_receive(int num)
	{
		if (archive_now_all()[num - 1] >= archive_goal_all()[num - 1])
		{
			sound_script.sound_singleton.get_achive_play();
			game_manager.gem_total += 100;

			if (num == 1) game_manager.achieve_stage_clear++;
			if (num == 2) game_manager.achieve_level++;
			if (num == 3) game_manager.achieve_damage++;
			if (num == 4) game_manager.achieve_kill_count++;
			if (num == 5) game_manager.achieve_kill_boss_count++;
			if (num == 6) game_manager.achieve_upgrade++;
			if (num == 7) game_manager.achieve_blacksmith_count++;
			if (num == 8) game_manager.achieve_combo++;
			if (num == 9) game_manager.achieve_dungeon++;
			if (num == 10) game_manager.achieve_heal++;
			if (num == 11) game_manager.achieve_magic++;
			if (num == 12) game_manager.achieve_revival++;
			PlayerPrefs.SetInt(achieve_key[num - 1], archive_step_all()[num - 1]);

			game_manager_game_manager.game_save();
			game_manager_game_manager.get_total_set();
			archive_set();
			new_archive_chk();
		}
	}

	/// <summary>
	/// The home button's new mark shows while any count has reached its goal.
	/// </summary>
	public void new_archive_chk()
	{
		long[] now = archive_now_all();
		long[] goal = archive_goal_all();
		bool reached = false;
		for (int i = 0; i < now.Length; i++)
		{
			if (now[i] >= goal[i])
			{
				reached = true;
			}
		}
		bg_home_ui_script.new_achive.SetActive(reached);
	}
}
