using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The blacksmith makes the swords the chests give. gold_get_script sets such a sword to level -1
/// (waiting for the blacksmith), new_sword_get_num to its number and new_sword_get_bool; the
/// blacksmith makes the lowest-numbered waiting sword, and when game_manager's making countdown
/// ends, blacksmith_make_end turns it into a level 1 sword the hero owns.
/// </summary>
public class blacksmith_script : MonoBehaviour
{
	/// <summary>The sword last given by a chest or made here; 0 for none.</summary>
	public static int new_sword_get_num;
	/// <summary>A sword the player has not yet seen at the blacksmith or in the weapon popup.</summary>
	public static bool new_sword_get_bool;
	/// <summary>
	/// A sword was made during auto play, so its end popup was not shown; the auto play mark stands
	/// for it until it is seen (home_ui_script.btn_sword_click_auto clears it) or the blacksmith is
	/// opened, which shows the end popup then.
	/// </summary>
	public static bool black_make_end_use_autoplay_bool;

	/// <summary>The normal make takes this much iron and this many seconds; the immediate make this many gems.</summary>
	const int make_iron_cost = 1000;
	const int make_time = 300;
	const int make_gem_cost = 100;

	public home_ui_script bg_home_ui_script;
	public text_script text_manager_text_script;
	public game_manager game_manager_game_manager;
	public npc_script npc_npc_script;
	public unityads unityads_unityads;

	//제작 팝업
	public Text make_sword_name_Text;
	public GameObject make_btn_set_obj;
	public Text make_iron_cost_Text;
	public Text make_gem_cost_Text;
	//제작 완료 팝업
	public GameObject make_end_pop_obj;
	public Text make_end_name_Text;

	void Start()
	{
		make_end_pop_obj.SetActive(false);
		make_iron_cost_Text.text = make_iron_cost.ToString();
		make_gem_cost_Text.text = make_gem_cost.ToString();
	}

	/// <summary>The lowest-numbered sword at level -1, or 0 when none waits.</summary>
	int make_wait_sword_num()
	{
		int[] sword_level = sword_script.sword_level_all();
		for (int i = 1; i < sword_level.Length; i++)
		{
			if (sword_level[i] == -1)
			{
				return i;
			}
		}
		return 0;
	}

	/// <summary>
	/// Opening the blacksmith: the new sword is seen, the waiting sword's name is shown and the
	/// make buttons only while one waits and none is being made. The time label shows the
	/// countdown while one is being made and the normal make's time otherwise.
	/// </summary>
	public void blacksmith_first_set()
	{
		new_sword_get_bool = false;

		int num = make_wait_sword_num();
		if (num != 0)
		{
			text_manager_text_script.sword_make_name_chk(num);
			make_sword_name_Text.text = text_script.sword_make_name_string;
		}
		else
		{
			make_sword_name_Text.text = string.Empty;
		}
		make_btn_set_obj.SetActive(num != 0 && game_manager.blacksmith_making_now == 0);
		if (game_manager.blacksmith_making_now == 0)
		{
			game_manager_game_manager.blacksmith_maje_time_text.text = (make_time / 60) + ":" + (make_time % 60).ToString("00");
		}

		if (black_make_end_use_autoplay_bool)
		{
			black_make_end_use_autoplay_bool = false;
			bg_home_ui_script.auto_new_sword_hide();
			make_end_pop_obj.SetActive(true);
		}
	}

	/// <summary>
	/// The making countdown has ended, or an immediate make was paid: the waiting sword becomes
	/// level 1 and is saved, the making flag is cleared and saved, the make buttons hide and the
	/// count of made swords rises. Outside auto play the end popup shows it; in auto play the auto
	/// play mark does.
	/// </summary>
	public void blacksmith_make_end()
	{
		make_btn_set_obj.SetActive(false);
		game_manager.blacksmith_making_now = 0;
		PlayerPrefs.SetInt("BLACKSMITH_MAKING_NOW", game_manager.blacksmith_making_now);

		int num = make_wait_sword_num();
		if (num != 0)
		{
			sword_script.sword_level_set(num, 1);
			PlayerPrefs.SetInt("SWORD_" + num + "_LEVEL", 1);
			new_sword_get_num = num;
			new_sword_get_bool = true;
			archive_script.blacksmith_make_count++;
			sound_script.sound_singleton.blacksmith_play();

			text_manager_text_script.sword_make_name_chk(num);
			make_end_name_Text.text = text_script.sword_make_name_string;

			if (game_manager.auto_play)
			{
				black_make_end_use_autoplay_bool = true;
				bg_home_ui_script.auto_new_sword_show();
			}
			else
			{
				make_end_pop_obj.SetActive(true);
			}
		}

		new_home_blacksmith_icon_chk();
	}

	/// <summary>
	/// The normal make: takes the iron and starts the making countdown from its beginning, saved so
	/// that a restart resumes it, with the town's blacksmith at work; with the golden anvil the
	/// sword is made at once. Refused while iron is short.
	/// </summary>
	public void btn_make_iron()
	{
		if (game_manager.iron_total < make_iron_cost)
		{
			return;
		}
		game_manager.iron_total -= make_iron_cost;
		game_manager_game_manager.get_total_set();
		make_btn_set_obj.SetActive(false);

		// The golden anvil (shop item 3) removes the making time: the sword is made at once.
		if (game_manager.artifact_shop_3 == 1)
		{
			blacksmith_make_end();
			return;
		}

		game_manager.comback_second = 0;
		game_manager.blacksmith_time_progress = 0;
		game_manager.blacksmith_time_total = make_time;
		PlayerPrefs.SetInt("BLACKSMITH_TIME_PROGRESS", game_manager.blacksmith_time_progress);
		PlayerPrefs.SetInt("BLACKSMITH_TIME_TOTAL", game_manager.blacksmith_time_total);
		game_manager_game_manager.blacksmith_make_time_go();
		npc_npc_script.blacksmith_work_play();
	}

	/// <summary>The immediate make: takes the gems and makes the sword at once. Refused while gems are short.</summary>
	public void btn_make_gem()
	{
		if (game_manager.gem_total < make_gem_cost)
		{
			return;
		}
		game_manager.gem_total -= make_gem_cost;
		game_manager_game_manager.get_total_set();
		blacksmith_make_end();
	}

	/// <summary>The immediate make through the rewarded ad; unityads makes the sword once it was watched.</summary>
	public void btn_make_ad()
	{
		unityads.ad_name = "blacksmith";
		unityads_unityads.ShowRewardedVideo();
	}

	/// <summary>
	/// The end popup's way to the weapon popup: closes the end popup and the blacksmith popup and
	/// marks the new sword as seen. The caller opens the weapon popup.
	/// </summary>
	public void btn_blacksmith_show_weapon_pop()
	{
		make_end_pop_obj.SetActive(false);
		bg_home_ui_script.blacksmith_pop_obj.SetActive(false);
		bg_home_ui_script.auto_new_sword_hide();
		new_sword_get_bool = false;
	}

	/// <summary>
	/// Closing the popups closes an open end popup too; its sword has then been seen.
	/// </summary>
	public void end_pop_close_chk()
	{
		if (make_end_pop_obj.activeSelf)
		{
			make_end_pop_obj.SetActive(false);
			new_sword_get_bool = false;
		}
	}

	/// <summary>
	/// The home button's new mark shows for an unseen sword, or while a sword waits and the
	/// blacksmith is free to make it.
	/// </summary>
	public void new_home_blacksmith_icon_chk()
	{
		bg_home_ui_script.new_blacksmith.SetActive(new_sword_get_bool || (make_wait_sword_num() != 0 && game_manager.blacksmith_making_now == 0));
	}
}
