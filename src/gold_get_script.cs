/*
 * Spawns pooled gold, iron, key and gem pickups beside the player and throws them upward with
 * Rigidbody2D velocity. After a delay, a TargetJoint2D pulls each pickup to its counter in the top
 * bar, and game_manager totals are credited only when it arrives. item_drop (regular or boss
 * kills) and dungeon_drop roll how many pickups to spawn. Boss drops can end with a treasure chest
 * that falls, opens about 1.9 s later and may award a sword, an armor piece, a summon level or a
 * special stage item; the sword, armor h–s and summon paths write to PlayerPrefs. Reward pop-ups
 * move each FixedUpdate according to three step integers, which the get_fx_* coroutines advance
 * through 1, 2 and 0. Shared fields such as gold_delay_time, ran_x, ran_y and gem_drop_sound are
 * overwritten by each drop call, so a pickup's launch and flight delay reflect the last call made
 * before its coroutine started.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Each pickup pool is a fixed set of inspector-assigned slots (20 gold, 7 iron, 5 key, 15 gem),
/// and each slot is a GameObject plus its Rigidbody2D and TargetJoint2D. A slot counts as free
/// exactly while its GameObject is inactive: the *_drop methods claim the first inactive one, and
/// the matching *_fly coroutine deactivates it again on arrival.
/// </summary>
public class gold_get_script : MonoBehaviour {

	public player_act player_spine_player_act;
	public summon_script summon_manager_summon_script;
	/// <summary>
	/// The only instance call made through this reference is number_string_convert in the
	/// *_total_set methods. Stage numbers, totals, bonuses and save strings are all read through
	/// static members of game_manager.
	/// </summary>
	public game_manager game_manager_game_manager;
	public armor_script armor_manager_armor_script;
	public sword_script sword_manager_sword_script;
	
	/// <summary>
	/// Activated whenever treasure_chest_open_sword_get awards a sword, together with setting
	/// blacksmith_script.new_sword_get_bool to true.
	/// </summary>
	public GameObject new_blacksmith_obj;
	
	/// <summary>
	/// Every launch position is an offset from this object. Coins, iron, keys and gems start
	/// 230–239 units to its right and 50 above it; the chest starts 230 to the right and 150 above.
	/// </summary>
	public GameObject player_obj;
	
	public effect_script effect_manager_effect_script;
	public text_script text_manager_text_script;
	
	/// <summary>
	/// Amount credited for each arriving pickup. Start sets all four to 1. Gold, iron and key are
	/// recomputed from the stage on each arrival in the *_ui_get_action coroutines, while this
	/// class sets the gem amount only in Start.
	/// </summary>
	public static int monstet_drop_gold;
	public static int monstet_drop_iron;
	public static int monstet_drop_key;
	public static int monstet_drop_gem;
	
	public GameObject gold_1_obj;
	public Rigidbody2D gold_1_Rigidbody2D;

	public GameObject gold_2_obj;
	public Rigidbody2D gold_2_Rigidbody2D;

	public GameObject gold_3_obj;
	public Rigidbody2D gold_3_Rigidbody2D;

	public GameObject gold_4_obj;
	public Rigidbody2D gold_4_Rigidbody2D;

	public GameObject gold_5_obj;
	public Rigidbody2D gold_5_Rigidbody2D;

	public GameObject gold_6_obj;
	public Rigidbody2D gold_6_Rigidbody2D;

	public GameObject gold_7_obj;
	public Rigidbody2D gold_7_Rigidbody2D;

	public GameObject gold_8_obj;
	public Rigidbody2D gold_8_Rigidbody2D;

	public GameObject gold_9_obj;
	public Rigidbody2D gold_9_Rigidbody2D;

	public GameObject gold_10_obj;
	public Rigidbody2D gold_10_Rigidbody2D;

	public GameObject gold_11_obj;
	public Rigidbody2D gold_11_Rigidbody2D;

	public GameObject gold_12_obj;
	public Rigidbody2D gold_12_Rigidbody2D;

	public GameObject gold_13_obj;
	public Rigidbody2D gold_13_Rigidbody2D;

	public GameObject gold_14_obj;
	public Rigidbody2D gold_14_Rigidbody2D;

	public GameObject gold_15_obj;
	public Rigidbody2D gold_15_Rigidbody2D;

	public GameObject gold_16_obj;
	public Rigidbody2D gold_16_Rigidbody2D;

	public GameObject gold_17_obj;
	public Rigidbody2D gold_17_Rigidbody2D;

	public GameObject gold_18_obj;
	public Rigidbody2D gold_18_Rigidbody2D;

	public GameObject gold_19_obj;
	public Rigidbody2D gold_19_Rigidbody2D;

	public GameObject gold_20_obj;
	public Rigidbody2D gold_20_Rigidbody2D;

	public GameObject iron_1_obj;
	public Rigidbody2D iron_1_Rigidbody2D;

	public GameObject iron_2_obj;
	public Rigidbody2D iron_2_Rigidbody2D;

	public GameObject iron_3_obj;
	public Rigidbody2D iron_3_Rigidbody2D;

	public GameObject iron_4_obj;
	public Rigidbody2D iron_4_Rigidbody2D;

	public GameObject iron_5_obj;
	public Rigidbody2D iron_5_Rigidbody2D;

	public GameObject iron_6_obj;
	public Rigidbody2D iron_6_Rigidbody2D;

	public GameObject iron_7_obj;
	public Rigidbody2D iron_7_Rigidbody2D;

	public GameObject key_1_obj;
	public Rigidbody2D key_1_Rigidbody2D;

	public GameObject key_2_obj;
	public Rigidbody2D key_2_Rigidbody2D;

	public GameObject key_3_obj;
	public Rigidbody2D key_3_Rigidbody2D;

	public GameObject key_4_obj;
	public Rigidbody2D key_4_Rigidbody2D;

	public GameObject key_5_obj;
	public Rigidbody2D key_5_Rigidbody2D;

	public GameObject gem_1_obj;
	public Rigidbody2D gem_1_Rigidbody2D;

	public GameObject gem_2_obj;
	public Rigidbody2D gem_2_Rigidbody2D;

	public GameObject gem_3_obj;
	public Rigidbody2D gem_3_Rigidbody2D;

	public GameObject gem_4_obj;
	public Rigidbody2D gem_4_Rigidbody2D;

	public GameObject gem_5_obj;
	public Rigidbody2D gem_5_Rigidbody2D;

	public GameObject gem_6_obj;
	public Rigidbody2D gem_6_Rigidbody2D;

	public GameObject gem_7_obj;
	public Rigidbody2D gem_7_Rigidbody2D;

	public GameObject gem_8_obj;
	public Rigidbody2D gem_8_Rigidbody2D;

	public GameObject gem_9_obj;
	public Rigidbody2D gem_9_Rigidbody2D;

	public GameObject gem_10_obj;
	public Rigidbody2D gem_10_Rigidbody2D;

	public GameObject gem_11_obj;
	public Rigidbody2D gem_11_Rigidbody2D;

	public GameObject gem_12_obj;
	public Rigidbody2D gem_12_Rigidbody2D;

	public GameObject gem_13_obj;
	public Rigidbody2D gem_13_Rigidbody2D;

	public GameObject gem_14_obj;
	public Rigidbody2D gem_14_Rigidbody2D;

	public GameObject gem_15_obj;
	public Rigidbody2D gem_15_Rigidbody2D;

	public GameObject treasure_chest_obj;
	public Rigidbody2D treasure_chest_Rigidbody2D;
	
	/// <summary>
	/// Chest sprites by index: 0 and 2 are the falling normal and gold chests, and 1 and 3 are the
	/// sprites each switches to when treasure_chest_open fires.
	/// </summary>
	public sprite_script treasure_chest_sprite_script;
	public SpriteRenderer treasure_chest_SpriteRenderer;

	/// <summary>
	/// Reward pop-up for a new sword. FixedUpdate positions it from
	/// treasure_chest_fly_and_out_step_int, its sprite index equals the awarded sword number, and
	/// its text comes from text_script.sword_make_name_string.
	/// </summary>
	public GameObject weapon_box_fly_GameObject;
	public Image weapon_box_fly_Image;
	public sprite_script weapon_box_fly_sprite_script;
	public Text weapon_box_fly_Text;

	/// <summary>
	/// Reward pop-up for armor and for the special stage items. Sprite indices 0–12 belong to armor
	/// g–s (h to k at 0–3, g at 4, l to s at 5–12), and 13, 14 and 15 are used by the mammon,
	/// lilith and king sword methods.
	/// </summary>
	public GameObject armor_box_fly_GameObject;
	public Image armor_box_fly_Image;
	public sprite_script armor_box_fly_sprite_script;
	public Text armor_box_fly_Text;

	/// <summary>
	/// Reward pop-up for summons. Its sprite index is the summon number passed to
	/// set_text_summon_name: 0–13 from chests and 14 from summon_ares_get.
	/// </summary>
	public GameObject summon_box_fly_GameObject;
	public Image summon_box_fly_Image;
	public sprite_script summon_box_fly_sprite_script;

	/// <summary>
	/// Top-bar counters. Each *_fly coroutine steers toward its counter's x and treats the pickup
	/// as arrived once the pickup rises above the counter's y.
	/// </summary>
	public GameObject top_gold_col_obj;
	public GameObject top_iron_col_obj;
	public GameObject top_key_col_obj;
	public GameObject top_gem_col_obj;

	/// <summary>
	/// Resting tint of the four counter texts. Each pickup pulse turns the text opaque white and
	/// then restores this tint.
	/// </summary>
	Color top_ui_text_color;

	public GameObject gold_num_obj;
	public GameObject iron_num_obj;
	public GameObject key_num_obj;
	public GameObject gem_num_obj;
	
	public Text gold_num_Text;
	public Text iron_num_Text;
	public Text key_num_Text;
	public Text gem_num_Text;
	
	/// <summary>
	/// Flight delay that every *_fly coroutine waits before its pickup is pulled. It is one shared
	/// object: item_drop and dungeon_drop reset it to 1 s, and any drop made while now_monster_num
	/// is 0 replaces it with a random 1.1–1.7 s. A pickup therefore uses whichever value was
	/// current when its coroutine started.
	/// </summary>
	WaitForSeconds gold_delay_time;
	/// <summary>
	/// 0.03 s step. It spaces the boss drop waves and times each frame of the counter pulse (five
	/// steps, 0.15 s in all).
	/// </summary>
	WaitForSeconds get_num_ani_delay_time;
	
	/// <summary>
	/// Scratch values rewritten by every drop call: ran_x is the launch offset from the player and
	/// ran_y is the upward launch speed.
	/// </summary>
	int ran_x;
	int ran_y;
	
	/// <summary>
	/// Horizontal launch speed: 0 normally, or random in -200..199 when now_monster_num is 0 so
	/// that pickups scatter sideways.
	/// </summary>
	int ran_x_rigid_pos;
	
	bool gold_1_fly_bool;
	bool gold_2_fly_bool;
	bool gold_3_fly_bool;
	bool gold_4_fly_bool;
	bool gold_5_fly_bool;
	bool gold_6_fly_bool;
	bool gold_7_fly_bool;
	bool gold_8_fly_bool;
	bool gold_9_fly_bool;
	bool gold_10_fly_bool;
	bool gold_11_fly_bool;
	bool gold_12_fly_bool;
	bool gold_13_fly_bool;
	bool gold_14_fly_bool;
	bool gold_15_fly_bool;
	bool gold_16_fly_bool;
	bool gold_17_fly_bool;
	bool gold_18_fly_bool;
	bool gold_19_fly_bool;
	bool gold_20_fly_bool;

	bool iron_1_fly_bool;
	bool iron_2_fly_bool;
	bool iron_3_fly_bool;
	bool iron_4_fly_bool;
	bool iron_5_fly_bool;
	bool iron_6_fly_bool;
	bool iron_7_fly_bool;

	bool key_1_fly_bool;
	bool key_2_fly_bool;

	bool gem_1_fly_bool;
	bool gem_2_fly_bool;
	bool gem_3_fly_bool;
	bool gem_4_fly_bool;
	bool gem_5_fly_bool;
	bool gem_6_fly_bool;
	bool gem_7_fly_bool;
	bool gem_8_fly_bool;
	bool gem_9_fly_bool;
	bool gem_10_fly_bool;
	bool gem_11_fly_bool;
	bool gem_12_fly_bool;
	bool gem_13_fly_bool;
	bool gem_14_fly_bool;
	bool gem_15_fly_bool;

	/// <summary>
	/// wait_005 (0.05 s) spaces drop bursts; wait_0015 (0.015 s) is the interval at which each
	/// flying pickup's joint target is refreshed.
	/// </summary>
	WaitForSeconds wait_005;	
	WaitForSeconds wait_0015;
	
	public Text summon_name_text;

	/// <summary>
	/// Shown on level-ups of an already owned summon and hidden on first grants.
	/// get_fx_summon_corou reads it to decide whether to play the return-home animation.
	/// </summary>
	public GameObject summon_lv_up_obj;
	
	/// <summary>
	/// ran_drop is the 0–99 roll shared by item_drop and dungeon_drop. ran_get_basic picks one of
	/// three middle waves in boss_drop.
	/// </summary>
	private int ran_drop;
	private int ran_get_basic;
	/// <summary>
	/// A ran_treasure_chest_show of 0 makes boss_drop throw a normal chest. gold_ran_lucky (0–5)
	/// shrinks the range of the gold-chest roll, and gold_box_random holds that roll.
	/// </summary>
	private int ran_treasure_chest_show;
	private int gold_ran_lucky;
	private int gold_box_random;
	
	/// <summary>
	/// Which chest is in the air: 1 for the normal chest from treasure_chest_show, 0 for the gold
	/// chest from treasure_chest_gold_show. treasure_chest_open branches on it after the fall.
	/// </summary>
	private int treasure_chest_gold_chk;

	/// <summary>
	/// 0 parks the sword pop-up off-screen, 1 glides it in, and 2 sends it upward. Only
	/// get_fx_corou writes this value, and FixedUpdate reads it.
	/// </summary>
	private int treasure_chest_fly_and_out_step_int;	// 옆에서 나왔다가 나가는 박스 상태
	
	/// <summary>
	/// Same 0/1/2 states for the armor pop-up, written only by get_fx_armor_corou.
	/// </summary>
	private int armor_treasure_chest_fly_and_out_step_int;	// 옆에서 나왔다가 나가는 보물상자 상태

	/// <summary>
	/// Same 0/1/2 states for the summon pop-up, written only by get_fx_summon_corou.
	/// </summary>
	private int summon_treasure_chest_fly_and_out_step_int;	// 옆에서 나왔다가 나가는 보물상자 상태

	/// <summary>
	/// Roll made in sword_get_void; only a 0 grants a sword.
	/// </summary>
	private int get_sword_ran;

	/// <summary>
	/// Lists the letters h–s of the armor whose get flag is false. armor_dice_int indexes into it,
	/// and armor_dice_final holds the letter picked.
	/// </summary>
	private string armor_dice_string;
	private int armor_dice_int;
	private string armor_dice_final;
	
	public Text mammon_item_name;
	public Text lilith_item_name;
	
	int ran_sword_get_dice;

	/// <summary>
	/// While this is false, gem_drop skips its own sound. Bursts that drop many gems play one gem
	/// sound up front, clear this flag, and set it back to true at their end.
	/// </summary>
	bool gem_drop_sound;

	/// <summary>
	/// Each pickup's joint is enabled only while its *_fly coroutine pulls it toward the counter,
	/// and it is disabled on arrival so that a fresh launch flies ballistically.
	/// </summary>
	public TargetJoint2D gold_1_TargetJoint2D;
	public TargetJoint2D gold_2_TargetJoint2D;
	public TargetJoint2D gold_3_TargetJoint2D;
	public TargetJoint2D gold_4_TargetJoint2D;
	public TargetJoint2D gold_5_TargetJoint2D;
	public TargetJoint2D gold_6_TargetJoint2D;
	public TargetJoint2D gold_7_TargetJoint2D;
	public TargetJoint2D gold_8_TargetJoint2D;
	public TargetJoint2D gold_9_TargetJoint2D;
	public TargetJoint2D gold_10_TargetJoint2D;
	public TargetJoint2D gold_11_TargetJoint2D;
	public TargetJoint2D gold_12_TargetJoint2D;
	public TargetJoint2D gold_13_TargetJoint2D;
	public TargetJoint2D gold_14_TargetJoint2D;
	public TargetJoint2D gold_15_TargetJoint2D;
	public TargetJoint2D gold_16_TargetJoint2D;
	public TargetJoint2D gold_17_TargetJoint2D;
	public TargetJoint2D gold_18_TargetJoint2D;
	public TargetJoint2D gold_19_TargetJoint2D;
	public TargetJoint2D gold_20_TargetJoint2D;
	public TargetJoint2D iron_1_TargetJoint2D;
	public TargetJoint2D iron_2_TargetJoint2D;
	public TargetJoint2D iron_3_TargetJoint2D;
	public TargetJoint2D iron_4_TargetJoint2D;
	public TargetJoint2D iron_5_TargetJoint2D;
	public TargetJoint2D iron_6_TargetJoint2D;
	public TargetJoint2D iron_7_TargetJoint2D;
	public TargetJoint2D key_1_TargetJoint2D;
	public TargetJoint2D key_2_TargetJoint2D;
	public TargetJoint2D key_3_TargetJoint2D;
	public TargetJoint2D key_4_TargetJoint2D;
	public TargetJoint2D key_5_TargetJoint2D;
	public TargetJoint2D gem_1_TargetJoint2D;
	public TargetJoint2D gem_2_TargetJoint2D;
	public TargetJoint2D gem_3_TargetJoint2D;
	public TargetJoint2D gem_4_TargetJoint2D;
	public TargetJoint2D gem_5_TargetJoint2D;
	public TargetJoint2D gem_6_TargetJoint2D;
	public TargetJoint2D gem_7_TargetJoint2D;
	public TargetJoint2D gem_8_TargetJoint2D;
	public TargetJoint2D gem_9_TargetJoint2D;
	public TargetJoint2D gem_10_TargetJoint2D;
	public TargetJoint2D gem_11_TargetJoint2D;
	public TargetJoint2D gem_12_TargetJoint2D;
	public TargetJoint2D gem_13_TargetJoint2D;
	public TargetJoint2D gem_14_TargetJoint2D;
	public TargetJoint2D gem_15_TargetJoint2D;

	/// <summary>
	/// Runs once. It hides the pickup slots so the drop methods see them as free, caches the
	/// reusable waits, and resets the per-pickup amounts to 1.
	/// </summary>
	void Start () {

		gem_drop_sound = true;

		// Light grey that the counters return to after a pulse.
		top_ui_text_color = new Color(0.8f, 0.8f, 0.8f, 1f);

		// An active slot is treated as in use, so these slots must start inactive or the drop
		// methods would skip them.
		gold_1_obj.SetActive(false);
		gold_2_obj.SetActive(false);
		gold_3_obj.SetActive(false);
		gold_4_obj.SetActive(false);
		gold_5_obj.SetActive(false);
		gold_6_obj.SetActive(false);
		gold_7_obj.SetActive(false);
		gold_8_obj.SetActive(false);
		gold_9_obj.SetActive(false);
		gold_10_obj.SetActive(false);
		gold_11_obj.SetActive(false);
		gold_12_obj.SetActive(false);
		gold_13_obj.SetActive(false);
		gold_14_obj.SetActive(false);
		gold_15_obj.SetActive(false);
		gold_16_obj.SetActive(false);
		gold_17_obj.SetActive(false);
		gold_18_obj.SetActive(false);
		gold_19_obj.SetActive(false);
		gold_20_obj.SetActive(false);
		
		iron_1_obj.SetActive(false);
		iron_2_obj.SetActive(false);
		iron_3_obj.SetActive(false);
		iron_4_obj.SetActive(false);
		iron_5_obj.SetActive(false);
		iron_6_obj.SetActive(false);
		iron_7_obj.SetActive(false);
		
		key_1_obj.SetActive(false);
		key_2_obj.SetActive(false);
		key_3_obj.SetActive(false);
		key_4_obj.SetActive(false);
		key_5_obj.SetActive(false);
		
		gem_1_obj.SetActive(false);
		gem_2_obj.SetActive(false);
		gem_3_obj.SetActive(false);
		gem_4_obj.SetActive(false);
		gem_5_obj.SetActive(false);
		gem_6_obj.SetActive(false);
		gem_7_obj.SetActive(false);
		gem_8_obj.SetActive(false);
		gem_9_obj.SetActive(false);
		gem_10_obj.SetActive(false);

		// Cached WaitForSeconds objects can be yielded again and again, so each pickup does not
		// need its own allocation.
		gold_delay_time = new WaitForSeconds(1f);

		get_num_ani_delay_time = new WaitForSeconds(0.03f);

		wait_005 = new WaitForSeconds(0.05f);

		wait_0015 = new WaitForSeconds(0.015f);

		monstet_drop_gold = 1;
		monstet_drop_iron = 1;
		monstet_drop_key = 1;
		monstet_drop_gem = 1;
		
	}
	
	/// <summary>
	/// Moves the three reward pop-ups in local UI space from their step integers on every physics
	/// step. Step 1 eases a pop-up toward (0, 400), step 2 keeps x at 0 and eases y toward 800, and
	/// any other value pins it at (1000, 1000).
	/// </summary>
	void FixedUpdate () {

		if(treasure_chest_fly_and_out_step_int == 1)	// 박스 획득
		{
			// Lerp with t = Time.deltaTime * 3. Inside FixedUpdate, deltaTime is the fixed step,
			// so at 0.02 s each step covers 6% of the remaining distance. For example, starting
			// from (70, 170) the first step reaches y = 170 + 0.06 × 230 = 183.8, and the motion
			// slows as it nears 400.
			weapon_box_fly_GameObject.transform.localPosition = Vector3.Lerp (weapon_box_fly_GameObject.transform.localPosition, new Vector3(0, 400, weapon_box_fly_GameObject.transform.localPosition.z), Time.deltaTime * 3f);
		}

		else if(treasure_chest_fly_and_out_step_int == 2)	// 박스 획득
		{
			// Only y eases here, toward 800, while x is snapped to 0. The box leaves upward during
			// the one second before get_fx_corou sets step 0.
			weapon_box_fly_GameObject.transform.localPosition = new Vector3(0, Mathf.Lerp (weapon_box_fly_GameObject.transform.localPosition.y, 800, Time.deltaTime * 3f), weapon_box_fly_GameObject.transform.localPosition.z);
		}

		else
		{
			// Rewritten on every step while idle, so any other position given to the pop-up is
			// undone unless the step becomes 1 in the same frame.
			weapon_box_fly_GameObject.transform.localPosition = new Vector3(1000, 1000, weapon_box_fly_GameObject.transform.localPosition.z);	// 화면밖
		}

		// Same three states, applied to the armor pop-up.
		if(armor_treasure_chest_fly_and_out_step_int == 1)	// 박스 획득
		{
			armor_box_fly_GameObject.transform.localPosition = Vector3.Lerp (armor_box_fly_GameObject.transform.localPosition, new Vector3(0, 400, armor_box_fly_GameObject.transform.localPosition.z), Time.deltaTime * 3f);
		}
		
		else if(armor_treasure_chest_fly_and_out_step_int == 2)	// 박스 획득
		{
			armor_box_fly_GameObject.transform.localPosition = new Vector3(0, Mathf.Lerp (armor_box_fly_GameObject.transform.localPosition.y, 800, Time.deltaTime * 3f), armor_box_fly_GameObject.transform.localPosition.z);
		}

		else
		{
			armor_box_fly_GameObject.transform.localPosition = new Vector3(1000, 1000, armor_box_fly_GameObject.transform.localPosition.z);	// 화면밖
		}

		// Same three states, applied to the summon pop-up.
		if(summon_treasure_chest_fly_and_out_step_int == 1)	// 박스 획득
		{
			summon_box_fly_GameObject.transform.localPosition = Vector3.Lerp (summon_box_fly_GameObject.transform.localPosition, new Vector3(0, 400, summon_box_fly_GameObject.transform.localPosition.z), Time.deltaTime * 3f);
		}
		
		else if(summon_treasure_chest_fly_and_out_step_int == 2)	// 박스 획득
		{
			summon_box_fly_GameObject.transform.localPosition = new Vector3(0, Mathf.Lerp (summon_box_fly_GameObject.transform.localPosition.y, 800, Time.deltaTime * 3f), summon_box_fly_GameObject.transform.localPosition.z);
		}

		else
		{
			summon_box_fly_GameObject.transform.localPosition = new Vector3(1000, 1000, summon_box_fly_GameObject.transform.localPosition.z);	// 화면밖
		}

	}

	/// <summary>
	/// Entry point for a kill. When now_monster_num is 1 it rolls ran_drop and spawns a mix of
	/// coins and iron, with extra waves coming from coroutines. Any other value starts
	/// boss_king_drop at stages 250, 350, 400 or 500 while event_ok_count is below the stage
	/// number, and boss_drop otherwise.
	/// </summary>
	public void item_drop()
	{
		// Resets the shared flight delay to 1 s before any drop is made, because an earlier drop
		// with now_monster_num 0 may have left a random 1.1–1.7 s in it.
		gold_delay_time = new WaitForSeconds(1f);
		
		// Only 1 takes the regular path. 0 and every other value go to the boss branch, and 0 also
		// makes each drop scatter.
		if(monster_script.now_monster_num == 1)
		{
			// Random.Range with ints excludes the maximum, so ran_drop is 0–99 and each value is a
			// 1% slice.
			ran_drop = Random.Range(0, 100);
			
			

			// The bands below are separate ifs and some overlap, so one roll can fire several of
			// them. ran_drop 15 runs the immediate iron and coin of 2–20, the delayed iron of
			// 10–40 and the closing coin, for 2 coins and 2 iron. Rolls of 41–49 and 71–89 give
			// only the closing coin.
			if (ran_drop == 0) // 1% 확률
			{
				// Counting the closing gold_drop, ran_drop 0 gives three coins and one iron.
				gold_drop();
				gold_drop();
				StartCoroutine(iron_drop_delay());
				
			}

			
			if (ran_drop == 1) // 1% 확률
			{
				gold_drop();
				StartCoroutine(iron_drop_delay());
			}
			
			
			
			if(ran_drop >= 2 && ran_drop <= 20) // 19% 확률
			{
				iron_drop();
				gold_drop();
			}
			
			if(ran_drop >= 10 && ran_drop <= 40) // 31% 확률
			{
				StartCoroutine(iron_drop_delay());
			}
			
			// Extra coins appear here only past stage 100; see gold_drop_delay.
			if(ran_drop <= 70 && ran_drop >= 50) // 21% 확률
			{
				StartCoroutine(gold_drop_delay());
			}
			
			// ran_drop 90–99 starts the longest coin wave, which grows from 2 coins at low stages
			// to 6 past stage 400.
			if(ran_drop >= 90) // 10% 확률
			{
				StartCoroutine(gold_drop_delay_2());
			}

			// Every regular kill yields at least this coin, whatever the roll.
			gold_drop(); // 100% 확률

			// Face 13 adds the mimic wave on top of the rolled drops.
			if(monster_script.monster_face_num == 13)
			{
				StartCoroutine(mimic_drop_delay());
			}
			
		}

		else
		{
			// Special boss stages get the fixed boss_king_drop only while event_ok_count is below
			// the stage number. At stage 300, or once the count has reached the stage, boss_drop
			// runs instead.
			if(game_manager.stage_num == 500 && game_manager.event_ok_count < 500)
			{
				StartCoroutine(boss_king_drop());
			}

			else if(game_manager.stage_num == 400 && game_manager.event_ok_count < 400)
			{
				StartCoroutine(boss_king_drop());
			}
			
			else if(game_manager.stage_num == 350 && game_manager.event_ok_count < 350)
			{
				StartCoroutine(boss_king_drop());
			}
			
			else if(game_manager.stage_num == 250 && game_manager.event_ok_count < 250)
			{
				StartCoroutine(boss_king_drop());
			}
			
			else
			{
				StartCoroutine(boss_drop());
			}
		}


	}

	/// <summary>
	/// Spawns one iron 0.05 s after the call, so it launches after the pickups the caller spawned
	/// synchronously.
	/// </summary>
	IEnumerator iron_drop_delay()
	{
		yield return wait_005;
		iron_drop();

	}	

	/// <summary>
	/// Mimic reward. It gives 4 coins and 2 iron in two 0.05 s waves, plus a gem first when
	/// player_act.dungeon_start_normal_bool is true. It then adds one coin and one iron past each
	/// of stages 100, 200, 300 and 400, and finishes with a final coin. At stage 250 that is 4 + 2
	/// + 1 = 7 coins and 4 iron.
	/// </summary>
	IEnumerator mimic_drop_delay()
	{

		if(player_act.dungeon_start_normal_bool == true)
		{
			gem_drop();
		}
		gold_drop();
		gold_drop();
		iron_drop();
		yield return wait_005;
		gold_drop();
		gold_drop();
		iron_drop();
		yield return wait_005;
		
		if(game_manager.stage_num > 100)
		{
			gold_drop();
			iron_drop();
		}
		
		if(game_manager.stage_num > 200)
		{
			gold_drop();
			iron_drop();
		}
		
		if(game_manager.stage_num > 300)
		{
			yield return wait_005;
			gold_drop();
			iron_drop();
		}
		
		if(game_manager.stage_num > 400)
		{
			yield return wait_005;
			gold_drop();
			iron_drop();
		}

		gold_drop();

	}
	
	/// <summary>
	/// After 0.05 s, adds one coin past stage 100 and another past stage 200. At stage 100 or below
	/// it spawns nothing.
	/// </summary>
	IEnumerator gold_drop_delay ()
	{
		yield return wait_005;

		if(game_manager.stage_num > 100)
		{
			gold_drop();
		}
		
		if(game_manager.stage_num > 200)
		{
			gold_drop();
		}
	}
	
	/// <summary>
	/// Spawns one coin at once, one coin for each stage tier passed (100, 200, 300, 400), and a
	/// closing coin, spread over two to four 0.05 s waits. Stage 250 gives 1 + 2 + 1 = 4 coins.
	/// </summary>
	IEnumerator gold_drop_delay_2 ()
	{
		gold_drop();
		yield return wait_005;
		
		
		if(game_manager.stage_num > 100)
		{
			gold_drop();
		}
		
		if(game_manager.stage_num > 200)
		{
			gold_drop();
		}

		if(game_manager.stage_num > 300)
		{
			yield return wait_005;
			gold_drop();
		}
		
		if(game_manager.stage_num > 400)
		{
			yield return wait_005;
			gold_drop();
		}

		yield return wait_005;
		gold_drop();


	}
	

	/// <summary>
	/// Dungeon version of the regular roll, using the same ran_drop bands. ran_drop 0 gives a gem,
	/// 1 gives two coins, and 2 gives a coin and a delayed iron. In 3–20 the delayed item is the
	/// iron rather than a coin. There is no boss branch and no mimic check.
	/// </summary>
	public void dungeon_drop()
	{

		// Reset for the same reason as in item_drop.
		gold_delay_time = new WaitForSeconds(1f);
		
		ran_drop = Random.Range(0, 100);
		
		
		if (ran_drop == 0) // 1% 확률
		{
			gem_drop();
			
		}
		
		if (ran_drop == 1) // 1% 확률
		{
			gold_drop();
			gold_drop();
			
		}
		
		if (ran_drop == 2) // 1% 확률
		{
			gold_drop();
			StartCoroutine(iron_drop_delay());
		}
		
		
		
		if(ran_drop >= 3 && ran_drop <= 20) // 18% 확률
		{
			gold_drop();
			StartCoroutine(iron_drop_delay());
		}
		
		// ran_drop 15 also fires the 3–20 band, so with the closing coin it yields 3 coins and 2
		// iron.
		if(ran_drop >= 10 && ran_drop <= 40) // 31% 확률
		{
			iron_drop();
			gold_drop();
		}
		
		if(ran_drop <= 70 && ran_drop >= 50) // 21% 확률
		{
			StartCoroutine(gold_drop_delay());
		}
		
		if(ran_drop >= 90) // 10% 확률
		{
			StartCoroutine(gold_drop_delay_2());
		}

		gold_drop(); // 100% 확률
	}
	
	/// <summary>
	/// Boss reward in 0.03 s waves, followed by a chest roll. The waves are a fixed opening, one of
	/// three middle sets picked by ran_get_basic, three coins, and a stage tier. For example, at
	/// stage 100 or below with ran_get_basic 0 that is 12 coins, 7 iron, 2 keys and 1 gem, and the
	/// 7 iron fill the whole iron pool. Afterwards it sets player_act.drop_wait_time and may throw
	/// a normal or gold chest.
	/// </summary>
	IEnumerator boss_drop ()
	{
		// 0, 1 or 2, because Random.Range(int, int) excludes 3.
		ran_get_basic = Random.Range(0, 3);

		yield return get_num_ani_delay_time;
		gem_drop();
		key_drop();
		iron_drop();
				
		yield return get_num_ani_delay_time;
		iron_drop();
		gold_drop();
				
		yield return get_num_ani_delay_time;
		iron_drop();
		gold_drop();
		
		yield return get_num_ani_delay_time;
		iron_drop();
		gold_drop();

		if(ran_get_basic == 0)
		{
			yield return get_num_ani_delay_time;
			key_drop();
			gold_drop();
			
			yield return get_num_ani_delay_time;
			iron_drop();
			gold_drop();
			
			yield return get_num_ani_delay_time;
			iron_drop();
			gold_drop();
		}

		else if(ran_get_basic == 1)
		{
			yield return get_num_ani_delay_time;
			key_drop();
			key_drop();
						
			yield return get_num_ani_delay_time;
			iron_drop();
			gold_drop();
			
			yield return get_num_ani_delay_time;
			iron_drop();
			iron_drop();
			gold_drop();
		}

		else if(ran_get_basic == 2)
		{
			yield return get_num_ani_delay_time;
			gem_drop();
			key_drop();
			
			yield return get_num_ani_delay_time;
			iron_drop();
			gold_drop();
			gold_drop();
			
			yield return get_num_ani_delay_time;
			iron_drop();
			gold_drop();
			gold_drop();
		}


		yield return get_num_ani_delay_time;
		gold_drop();
		gold_drop();
		gold_drop();
		
		// The tiers are else-ifs checked from the top, so exactly one runs. Past stage 400 it adds
		// 1 gem, 1 key, 3 iron and 4 coins; at stage 100 or below it adds only 1 iron and 3 coins.
		if(game_manager.stage_num > 400)
		{
			yield return get_num_ani_delay_time;
			gem_drop();
			key_drop();
			iron_drop();
			iron_drop();
			iron_drop();
			gold_drop();
			gold_drop();
			gold_drop();
			gold_drop();
		}

		else if(game_manager.stage_num > 300)
		{
			yield return get_num_ani_delay_time;
			gem_drop();
			key_drop();
			iron_drop();
			iron_drop();
			gold_drop();
			gold_drop();
			gold_drop();
			gold_drop();
		}

		else if(game_manager.stage_num > 200)
		{
			yield return get_num_ani_delay_time;
			gem_drop();
			key_drop();
			iron_drop();
			iron_drop();
			gold_drop();
			gold_drop();
			gold_drop();
		}

		else if(game_manager.stage_num > 100)
		{
			yield return get_num_ani_delay_time;
			gem_drop();
			key_drop();
			iron_drop();
			gold_drop();
			gold_drop();
			gold_drop();
		}
		
		else
		{
			yield return get_num_ani_delay_time;
			iron_drop();
			gold_drop();
			gold_drop();
			gold_drop();
		}


		// Refreshes sword_script.sword_get_total_int, which the chest-chance ladder below reads.
		// Without this call the ladder would use the count from an earlier refresh.
		sword_manager_sword_script.get_sword_total_count();

		print("sword_get_total_int = " + sword_script.sword_get_total_int);	// 디버깅용 코드
		
		// Unless player_act.dungeon_start_boss_bool is set, the stage 1 boss with event_ok_count 0
		// always throws the normal chest. That chest then awards sword 1 through sword_get_void.
		if(game_manager.stage_num == 1 && game_manager.event_ok_count == 0)
		{
			ran_treasure_chest_show = 0;
		}
		
		else
		{
			// The chance of the normal chest (a roll of 0) falls as the sword count rises: 1 in 2
			// below 10, 1 in 3 below 15, down to 1 in 10 at 60 or more. For example, 22 swords
			// gives Random.Range(0, 5), a 20% chance.
			if(sword_script.sword_get_total_int < 5)
			{
				ran_treasure_chest_show = Random.Range(0, 2);
			}

			else if(sword_script.sword_get_total_int < 10)
			{
				ran_treasure_chest_show = Random.Range(0, 2);
			}

			else if(sword_script.sword_get_total_int < 15)
			{
				ran_treasure_chest_show = Random.Range(0, 3);
			}

			else if(sword_script.sword_get_total_int < 20)
			{
				ran_treasure_chest_show = Random.Range(0, 4);
			}

			else if(sword_script.sword_get_total_int < 25)
			{
				ran_treasure_chest_show = Random.Range(0, 5);
			}

			else if(sword_script.sword_get_total_int < 30)
			{
				ran_treasure_chest_show = Random.Range(0, 6);
			}

			else if(sword_script.sword_get_total_int < 40)
			{
				ran_treasure_chest_show = Random.Range(0, 7);
			}

			else if(sword_script.sword_get_total_int < 50)
			{
				ran_treasure_chest_show = Random.Range(0, 8);
			}
			
			else if(sword_script.sword_get_total_int < 60)
			{
				ran_treasure_chest_show = Random.Range(0, 9);
			}
			
			else
			{
				ran_treasure_chest_show = Random.Range(0, 10);
			}

			print("ran_treasure_chest_show = " + ran_treasure_chest_show);	// 디버깅용 코드

		}

		// Default wait when no chest follows. Each chest path raises it to 4 and then waits 0.3 s
		// before throwing the chest.
		player_act.drop_wait_time = 2f;

		// A dungeon boss always gets the gold chest and ignores ran_treasure_chest_show.
		if(player_act.dungeon_start_boss_bool == true)
		{
			player_act.drop_wait_time = 4f;

			yield return new WaitForSeconds(0.3f);
			treasure_chest_gold_show();	
		}
		
		else if(ran_treasure_chest_show == 0)
		{	
			player_act.drop_wait_time = 4f;
			
			yield return new WaitForSeconds(0.3f);
			treasure_chest_show();	
		}
		
		else
		{
			// Luck only matters when no normal chest was rolled. stat_lucky maps to
			// gold_ran_lucky, and the gold chest appears on a 0 from Random.Range(0, 10 -
			// gold_ran_lucky). For example, stat_lucky 550 gives 3, so the chance is 1 in 7; below
			// 100 it is 1 in 10, and at 1000 or more it is 1 in 5. On any other roll no chest is
			// thrown.
			if(game_manager.stat_lucky >= 1000)
			{
				gold_ran_lucky = 5;
			}

			else if(game_manager.stat_lucky >= 700)
			{
				gold_ran_lucky = 4;
			}

			else if(game_manager.stat_lucky >= 500)
			{
				gold_ran_lucky = 3;
			}

			else if(game_manager.stat_lucky >= 300)
			{
				gold_ran_lucky = 2;
			}

			else if(game_manager.stat_lucky >= 100)
			{
				gold_ran_lucky = 1;
			}

			else
			{
				gold_ran_lucky = 0;
			}

			print("gold_ran_lucky = " + gold_ran_lucky);	// 디버깅용 코드

			gold_box_random = Random.Range(0, 10 - gold_ran_lucky);	// 운이 좋으면 보물 상자 안나오고 골드 상자 나옴

			if(gold_box_random == 0)
			{
				player_act.drop_wait_time = 4f;
				
				yield return new WaitForSeconds(0.3f);
				treasure_chest_gold_show();	
			}
		}

	}

	/// <summary>
	/// Fixed reward for the special stage bosses: nine 0.03 s waves totalling 14 coins, 6 iron, 5
	/// gems and 2 keys. It always ends with the gold chest, and at these stages opening that chest
	/// awards the stage's special item.
	/// </summary>
	IEnumerator boss_king_drop ()
	{
		yield return get_num_ani_delay_time;
		gem_drop();
		key_drop();
		iron_drop();
				
		yield return get_num_ani_delay_time;
		gold_drop();
		gold_drop();
				
		yield return get_num_ani_delay_time;
		gold_drop();
		gold_drop();
		
		yield return get_num_ani_delay_time;
		iron_drop();
		gold_drop();
				
		yield return get_num_ani_delay_time;
		gem_drop();
		gem_drop();
		gem_drop();
				
		yield return get_num_ani_delay_time;
		gold_drop();
		gold_drop();
		gold_drop();
				
		yield return get_num_ani_delay_time;
		iron_drop();
		iron_drop();
		iron_drop();
				
		yield return get_num_ani_delay_time;
		gold_drop();
		gold_drop();
		gold_drop();
				
		yield return get_num_ani_delay_time;
		gem_drop();
		key_drop();
		iron_drop();
		gold_drop();
		gold_drop();
		gold_drop();
		

		player_act.drop_wait_time = 4f;
		
		yield return new WaitForSeconds(0.3f);
		treasure_chest_gold_show();	



	}
	
	
	
	/// <summary>
	/// Throws the normal chest. It resets full opacity, because an earlier treasure_chest_hide
	/// leaves alpha at 0, and sets treasure_chest_gold_chk to 1. It then launches the chest from
	/// 230 right of and 150 above the player, straight up at 800 under gravity scale 300, and
	/// schedules its opening.
	/// </summary>
	public void treasure_chest_show () // 이미지 세팅 및 상자가 드랍 되는 코드
	{
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 1); // 불투명

		treasure_chest_gold_chk = 1;

		treasure_chest_SpriteRenderer.sprite = treasure_chest_sprite_script.sprite_img[0];
		
		// Switched back to Dynamic because treasure_chest_open leaves the body Static after it
		// opens; a Static body would ignore the velocity set below.
		treasure_chest_Rigidbody2D.bodyType = RigidbodyType2D.Dynamic;
		treasure_chest_obj.transform.position = new Vector3(player_obj.transform.position.x + 230, player_obj.transform.position.y + 150, treasure_chest_obj.transform.position.z);
			
		treasure_chest_Rigidbody2D.gravityScale = 300f;
		
		treasure_chest_Rigidbody2D.velocity = new Vector2(0, 800);
		
		StartCoroutine(treasure_chest_open());
	}

	
	/// <summary>
	/// Same throw as treasure_chest_show, but with gold-chest sprite 2 and treasure_chest_gold_chk
	/// 0. That value routes treasure_chest_open to the gem burst and to the armor, summon or
	/// special rewards.
	/// </summary>
	public void treasure_chest_gold_show () // 이미지 세팅 및 상자가 드랍 되는 코드
	{
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 1); // 불투명

		treasure_chest_gold_chk = 0;

		treasure_chest_SpriteRenderer.sprite = treasure_chest_sprite_script.sprite_img[2];
		
		treasure_chest_Rigidbody2D.bodyType = RigidbodyType2D.Dynamic;
		treasure_chest_obj.transform.position = new Vector3(player_obj.transform.position.x + 230, player_obj.transform.position.y + 150, treasure_chest_obj.transform.position.z);
			
		treasure_chest_Rigidbody2D.gravityScale = 300f;
		
		treasure_chest_Rigidbody2D.velocity = new Vector2(0, 800);
		
		StartCoroutine(treasure_chest_open());

	}
	
	
	
	/// <summary>
	/// Opens the chest about 1.9 s after the throw and picks a reward. It swaps to the opened
	/// sprite, freezes the body as Static and starts the matching coin burst, and 2 s later starts
	/// the fade-out. The gold path is taken when treasure_chest_gold_chk is 0.
	/// </summary>
	IEnumerator treasure_chest_open ()
	{
		// The first hit effect plays 1.4 s after the throw and the second 0.5 s later; the reward
		// follows immediately.
		yield return new WaitForSeconds(1.4f);
		
		effect_manager_effect_script.FX_hit();
				
		yield return new WaitForSeconds(0.5f);

		effect_manager_effect_script.FX_hit();

		if(treasure_chest_gold_chk == 0)
		{
			treasure_chest_SpriteRenderer.sprite = treasure_chest_sprite_script.sprite_img[3];
			StartCoroutine(chest_drop_2_corou());
			treasure_chest_Rigidbody2D.bodyType = RigidbodyType2D.Static;

			// Special stages give their fixed item instead of a roll, but only outside the dungeon
			// boss and while event_ok_count is below the stage number. These calls only set the
			// armor pop-up's sprite and text before it plays.
			if(game_manager.stage_num == 500 && game_manager.event_ok_count < 500 && player_act.dungeon_start_boss_bool == false)
			{
				king_sword_get();
				StartCoroutine(get_fx_armor_corou());
			}
			
			else if(game_manager.stage_num == 400 && game_manager.event_ok_count < 400 && player_act.dungeon_start_boss_bool == false)
			{
				armor_g_get();
				StartCoroutine(get_fx_armor_corou());
			}

			else if(game_manager.stage_num == 350 && game_manager.event_ok_count < 350 && player_act.dungeon_start_boss_bool == false)
			{
				lilith_item_get();
				StartCoroutine(get_fx_armor_corou());
			}

			else if(game_manager.stage_num == 250 && game_manager.event_ok_count < 250 && player_act.dungeon_start_boss_bool == false)
			{
				mammon_item_get();
				StartCoroutine(get_fx_armor_corou());
			}

			else
			{
				// Outcome by armor_ran: 0–1 give armor and 2–4 a summon (both need event_ok_count
				// of at least 19), 5 gives a sword chance, and 6 gives nothing. A dungeon boss
				// widens the range to 0–9, so 6–9 give nothing. With event_ok_count below 19, only
				// a 5 does anything.
				int armor_ran = Random.Range(0, 7);


				if(player_act.dungeon_start_boss_bool == true)
				{
					armor_ran = Random.Range(0, 10);
				}

				// The armor roll applies only while at least one of armor h–s is not yet obtained.
				// That guarantees treasure_chest_open_armor_get has a letter to pick. When all are
				// obtained, the roll gives nothing.
				if(armor_ran == 0 && game_manager.event_ok_count >= 19)
				{
					if(armor_script.armor_h_get_bool == false || armor_script.armor_i_get_bool == false || armor_script.armor_j_get_bool == false || armor_script.armor_k_get_bool == false || armor_script.armor_l_get_bool == false || armor_script.armor_m_get_bool == false || armor_script.armor_n_get_bool == false || armor_script.armor_o_get_bool == false || armor_script.armor_p_get_bool == false || armor_script.armor_q_get_bool == false || armor_script.armor_r_get_bool == false || armor_script.armor_s_get_bool == false)
					{
						treasure_chest_open_armor_get();
					}
				}

				else if(armor_ran == 1 && game_manager.event_ok_count >= 19)
				{
					if(armor_script.armor_h_get_bool == false || armor_script.armor_i_get_bool == false || armor_script.armor_j_get_bool == false || armor_script.armor_k_get_bool == false || armor_script.armor_l_get_bool == false || armor_script.armor_m_get_bool == false || armor_script.armor_n_get_bool == false || armor_script.armor_o_get_bool == false || armor_script.armor_p_get_bool == false || armor_script.armor_q_get_bool == false || armor_script.armor_r_get_bool == false || armor_script.armor_s_get_bool == false)
					{
						treasure_chest_open_armor_get();
					}
				}
				
				else if(armor_ran == 2 && game_manager.event_ok_count >= 19)
				{
					// The summon awarded depends on monster_script.monster_face_num. A face
					// outside 31–44, or a summon already at level 10, gives nothing.
					treasure_chest_open_summon_get();
				}
				
				else if(armor_ran == 3 && game_manager.event_ok_count >= 19)
				{
					treasure_chest_open_summon_get();
				}
				
				else if(armor_ran == 4 && game_manager.event_ok_count >= 19)
				{
					treasure_chest_open_summon_get();
				}

				else if(armor_ran == 5)
				{ 
					// Still subject to sword_get_void's own roll, so a 5 does not guarantee a
					// sword.
					sword_get_void();
				}
			}
		
		}
		
		else
		{
			// Normal chest: opened sprite 1, the coin-and-iron burst, and a sword chance through
			// sword_get_void.
			treasure_chest_SpriteRenderer.sprite = treasure_chest_sprite_script.sprite_img[1];
			StartCoroutine(chest_drop_1_corou());
			treasure_chest_Rigidbody2D.bodyType = RigidbodyType2D.Static;
			sword_get_void();
		}
		
		
		// The opened chest stays fully visible for 2 s before the fade begins.
		yield return new WaitForSeconds(2f);
		
		StartCoroutine(treasure_chest_hide());
	}
	
	/// <summary>
	/// Grants the next sword only while the count is below 61 and the roll is 0. Below 20 the roll
	/// is Random.Range(0, 1), which always returns 0, so a sword is certain; from 20 on the chance
	/// is 1 in 2. Stage 1 with event_ok_count 0 forces the grant.
	/// </summary>
	void sword_get_void()
	{
		if(sword_script.sword_get_total_int < 61)
		{
			if(sword_script.sword_get_total_int < 5)
			{
				get_sword_ran = Random.Range(0, 1);
			}
			else if(sword_script.sword_get_total_int < 10)
			{
				get_sword_ran = Random.Range(0, 1);
			}
			else if(sword_script.sword_get_total_int < 20)
			{
				get_sword_ran = Random.Range(0, 1);
			}
			else if(sword_script.sword_get_total_int < 30)
			{
				get_sword_ran = Random.Range(0, 2);
			}
			else if(sword_script.sword_get_total_int < 40)
			{
				get_sword_ran = Random.Range(0, 2);
			}
			else if(sword_script.sword_get_total_int < 50)
			{
				get_sword_ran = Random.Range(0, 2);
			}
			else if(sword_script.sword_get_total_int < 60)
			{
				get_sword_ran = Random.Range(0, 2);
			}
			else
			{
				get_sword_ran = Random.Range(0, 2);
			}
			
			if(game_manager.stage_num == 1 && game_manager.event_ok_count == 0)
			{
				get_sword_ran = 0;
			}
			
			// Even when granted, this may award nothing if no sword passes its stage gate in
			// treasure_chest_open_sword_get.
			if(get_sword_ran == 0)
			{
				treasure_chest_open_sword_get();
			}
		}
	}
	
	/// <summary>
	/// Fades the chest alpha from 1 to 0 in ten 0.033 s steps, about a third of a second. The
	/// object stays active but transparent; the throw methods set alpha back to 1 before throwing
	/// again.
	/// </summary>
	IEnumerator treasure_chest_hide () // 천천히 사라지게 하여 보물상자 숨기기
	{
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 1); // 불투명
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.9f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.7f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.6f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.5f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.4f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.3f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.2f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0.1f);
		yield return new WaitForSeconds(0.033f);
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 0f); // 투명
	}
	
	
	/// <summary>
	/// Plays the sword pop-up. It places the pop-up at (70, 170) and sets step 1 in the same frame,
	/// so FixedUpdate eases it from there rather than from the parked spot. After 1 s it plays the
	/// item effect and sound, 2.5 s later it sets step 2 to send the pop-up up, and 1 s after that
	/// step 0 parks it again, 4.5 s in all.
	/// </summary>
	IEnumerator get_fx_corou () // 이미지 세팅 및 박스 획득 이펙트 코드
	{
		player_spine_player_act.new_battle_home_show(); // 아이템을 획득했을 때 집으로 돌아가는 애니메이션
		weapon_box_fly_GameObject.transform.localPosition = new Vector3(70, 170, weapon_box_fly_GameObject.transform.localPosition.z);
		treasure_chest_fly_and_out_step_int = 1;
		yield return new WaitForSeconds(1f);

		effect_manager_effect_script.FX_item_get_play();
		sound_script.sound_singleton.item_get_play();

		yield return new WaitForSeconds(2.5f);
		treasure_chest_fly_and_out_step_int = 2;

		yield return new WaitForSeconds(1f);
		treasure_chest_fly_and_out_step_int = 0;

		

	}

	/// <summary>
	/// Armor pop-up version of get_fx_corou, with the same 1 s, 2.5 s, 1 s timing.
	/// </summary>
	IEnumerator get_fx_armor_corou () // 이미지 세팅 및 박스 획득 이펙트 코드
	{
		player_spine_player_act.new_battle_home_show(); // 아이템을 획득했을 때 집으로 돌아가는 애니메이션
		armor_box_fly_GameObject.transform.localPosition = new Vector3(70, 170, armor_box_fly_GameObject.transform.localPosition.z);
		armor_treasure_chest_fly_and_out_step_int = 1;
		yield return new WaitForSeconds(1f);
		
		effect_manager_effect_script.FX_item_get_play();
		sound_script.sound_singleton.item_get_play();

		yield return new WaitForSeconds(2.5f);
		armor_treasure_chest_fly_and_out_step_int = 2;

		yield return new WaitForSeconds(1f);
		armor_treasure_chest_fly_and_out_step_int = 0;
	}

	/// <summary>
	/// Summon pop-up version. It skips the return-home animation when summon_lv_up_obj is active,
	/// which the level-up paths of treasure_chest_open_summon_get set just before starting this
	/// coroutine.
	/// </summary>
	IEnumerator get_fx_summon_corou () // 이미지 세팅 및 박스 획득 이펙트 코드
	{
		if(summon_lv_up_obj.activeSelf == false)
		{
			player_spine_player_act.new_battle_home_show(); // 아이템을 획득했을 때 집으로 돌아가는 애니메이션
		}
		summon_box_fly_GameObject.transform.localPosition = new Vector3(70, 170, summon_box_fly_GameObject.transform.localPosition.z);
		summon_treasure_chest_fly_and_out_step_int = 1;
		yield return new WaitForSeconds(1f);

		effect_manager_effect_script.FX_item_get_play();
		sound_script.sound_singleton.item_get_play();

		yield return new WaitForSeconds(2.5f);
		summon_treasure_chest_fly_and_out_step_int = 2;

		yield return new WaitForSeconds(1f);
		summon_treasure_chest_fly_and_out_step_int = 0;
	}

	/// <summary>
	/// Public first grant of summon 0: raises game_manager.summon_ent_lv and shows the summon
	/// pop-up. Unlike treasure_chest_open_summon_get, this method itself saves nothing and calls no
	/// summon_script setup.
	/// </summary>
	public void summon_ent_first_get()
	{
		summon_lv_up_obj.SetActive(false);
		text_manager_text_script.set_text_summon_name(0);
		summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
		game_manager.summon_ent_lv ++;

		summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[0];
		StartCoroutine(get_fx_summon_corou());
	}
	
	/// <summary>
	/// Awards the summon tied to the killed monster's face: 36 maps to summon 0, 31–35 to 1–5 and
	/// 37–44 to 6–13, each capped at level 10. The blocks are separate ifs, but monster_face_num
	/// holds one value, so at most one runs. A level reaching 1 appends that summon's letter (a–n)
	/// to summon_save_string, saves it and calls summon_get_set. A higher level shows
	/// summon_lv_up_obj and calls summon_now_set instead. The new level is then saved under the
	/// summon's own key.
	/// </summary>
	void treasure_chest_open_summon_get()
	{
		// Hidden first so that a first-time grant plays the home animation in get_fx_summon_corou;
		// only the level-up paths turn it back on.
		summon_lv_up_obj.SetActive(false);

		// Face 36 maps to summon 0, letter "a".
		if(monster_script.monster_face_num == 36 && game_manager.summon_ent_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(0);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_ent_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[0];


			// For example, when summon_ent_lv goes from 0 to 1, "a" is appended and
			// summon_script.get_summon_num is set to 0 before summon_get_set is called. When it
			// goes from 4 to 5, the else branch runs instead.
			if(game_manager.summon_ent_lv == 1)
			{
				game_manager.summon_save_string += "a";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 0;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				// Level-up path: the flag set here makes get_fx_summon_corou skip the return-home
				// animation.
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			// Saved after the pop-up starts; the key holds the new level, at most 10.
			PlayerPrefs.SetInt("SUMMON_ENT_LV", game_manager.summon_ent_lv);
		}
		
		// Face 31 maps to summon 1, letter "b"; the blocks that follow continue the same pattern.
		if(monster_script.monster_face_num == 31 && game_manager.summon_wolf_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(1);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_wolf_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[1];
			
			if(game_manager.summon_wolf_lv == 1)
			{
				game_manager.summon_save_string += "b";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 1;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_WOLF_LV", game_manager.summon_wolf_lv);
		}


		if(monster_script.monster_face_num == 32 && game_manager.summon_white_wolf_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(2);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_white_wolf_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[2];

			if(game_manager.summon_white_wolf_lv == 1)
			{
				game_manager.summon_save_string += "c";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 2;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_WHITE_WOLF_LV", game_manager.summon_white_wolf_lv);
		}
		
		if(monster_script.monster_face_num == 33 && game_manager.summon_lizard_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(3);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_lizard_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[3];

			if(game_manager.summon_lizard_lv == 1)
			{
				game_manager.summon_save_string += "d";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 3;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_LIZARD_LV", game_manager.summon_lizard_lv);
		}
		
		if(monster_script.monster_face_num == 34 && game_manager.summon_turtle_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(4);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_turtle_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[4];
			
			if(game_manager.summon_turtle_lv == 1)
			{
				game_manager.summon_save_string += "e";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 4;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_TURTLE_LV", game_manager.summon_turtle_lv);
		}
		
		if(monster_script.monster_face_num == 35 && game_manager.summon_crab_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(5);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_crab_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[5];
			if(game_manager.summon_crab_lv == 1)
			{
				game_manager.summon_save_string += "f";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 5;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}
		
			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_CRAB_LV", game_manager.summon_crab_lv);
		}
		
		if(monster_script.monster_face_num == 37 && game_manager.summon_golem_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(6);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_golem_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[6];
			if(game_manager.summon_golem_lv == 1)
			{
				game_manager.summon_save_string += "g";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 6;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}
			
			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_GOLEM_LV", game_manager.summon_golem_lv);
		}
		
		if(monster_script.monster_face_num == 38 && game_manager.summon_ice_golem_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(7);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_ice_golem_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[7];
			if(game_manager.summon_ice_golem_lv == 1)
			{
				game_manager.summon_save_string += "h";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 7;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}
			
			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_ICE_GOLEM_LV", game_manager.summon_ice_golem_lv);
		}
		
		if(monster_script.monster_face_num == 39 && game_manager.summon_fire_golem_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(8);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_fire_golem_lv ++;
			
			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[8];
			if(game_manager.summon_fire_golem_lv == 1)
			{
				game_manager.summon_save_string += "i";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 8;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}
						
			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_FIRE_GOLEM_LV", game_manager.summon_fire_golem_lv);
		}
		
		if(monster_script.monster_face_num == 40 && game_manager.summon_sandman_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(9);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_sandman_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[9];

			if(game_manager.summon_sandman_lv == 1)
			{
				game_manager.summon_save_string += "j";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 9;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_SANDMAN_LV", game_manager.summon_sandman_lv);
		}
		
		if(monster_script.monster_face_num == 41 && game_manager.summon_iron_golem_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(10);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_iron_golem_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[10];

			if(game_manager.summon_iron_golem_lv == 1)
			{
				game_manager.summon_save_string += "k";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 10;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_IRON_GOLEM_LV", game_manager.summon_iron_golem_lv);
		}
		
		if(monster_script.monster_face_num == 42 && game_manager.summon_skeleton_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(11);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_skeleton_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[11];

			if(game_manager.summon_skeleton_lv == 1)
			{
				game_manager.summon_save_string += "l";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 11;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_SKELETON_LV", game_manager.summon_skeleton_lv);
		}
		
		if(monster_script.monster_face_num == 43 && game_manager.summon_oger_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(12);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_oger_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[12];
			if(game_manager.summon_oger_lv == 1)
			{
				game_manager.summon_save_string += "m";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 12;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_OGER_LV", game_manager.summon_oger_lv);
		}
		
		if(monster_script.monster_face_num == 44 && game_manager.summon_oger_king_lv < 10)
		{
			text_manager_text_script.set_text_summon_name(13);
			summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;
			game_manager.summon_oger_king_lv ++;

			summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[13];
			if(game_manager.summon_oger_king_lv == 1)
			{
				game_manager.summon_save_string += "n";
				PlayerPrefs.SetString("SUMMON_SAVE_STRING", game_manager.summon_save_string);
				summon_script.get_summon_num = 13;
				summon_manager_summon_script.summon_get_set();
			}
			
			else
			{
				summon_lv_up_obj.SetActive(true);
				summon_manager_summon_script.summon_now_set();
			}

			StartCoroutine(get_fx_summon_corou());
			PlayerPrefs.SetInt("SUMMON_OGER_KING_LV", game_manager.summon_oger_king_lv);
		}
	}
	
	/// <summary>
	/// Shows summon 14 in the pop-up with its name text. No level, save string or PlayerPrefs
	/// change happens here.
	/// </summary>
	public void summon_ares_get()
	{
		summon_lv_up_obj.SetActive(false);
		text_manager_text_script.set_text_summon_name(14);
		summon_name_text.text = text_manager_text_script.summon_string + text_manager_text_script.summon_name_string;

		summon_box_fly_Image.sprite = summon_box_fly_sprite_script.sprite_img[14];
		StartCoroutine(get_fx_summon_corou());
	}
	
	/// <summary>
	/// Picks uniformly among armor h–s whose get flag is false. It builds a string of their
	/// letters, draws an index with Random.Range(0, length) and calls the matching armor_*_get. For
	/// example, with only h and k missing the string is "hk", an index of 1 picks "k", and
	/// armor_k_get runs. Both callers first check that some flag is false, so the string is never
	/// empty here.
	/// </summary>
	void treasure_chest_open_armor_get ()
	{

	
		// Cleared on each call because the string is a field and would otherwise keep the letters
		// from the previous pick.
		armor_dice_string = string.Empty;

		if(armor_script.armor_h_get_bool == false)
		{
			armor_dice_string += "h";
		}
		if(armor_script.armor_i_get_bool == false)
		{
			armor_dice_string += "i";
		}
		if(armor_script.armor_j_get_bool == false)
		{
			armor_dice_string += "j";
		}
		if(armor_script.armor_k_get_bool == false)
		{
			armor_dice_string += "k";
		}
		if(armor_script.armor_l_get_bool == false)
		{
			armor_dice_string += "l";
		}
		if(armor_script.armor_m_get_bool == false)
		{
			armor_dice_string += "m";
		}
		if(armor_script.armor_n_get_bool == false)
		{
			armor_dice_string += "n";
		}
		if(armor_script.armor_o_get_bool == false)
		{
			armor_dice_string += "o";
		}
		if(armor_script.armor_p_get_bool == false)
		{
			armor_dice_string += "p";
		}
		if(armor_script.armor_q_get_bool == false)
		{
			armor_dice_string += "q";
		}
		if(armor_script.armor_r_get_bool == false)
		{
			armor_dice_string += "r";
		}
		if(armor_script.armor_s_get_bool == false)
		{
			armor_dice_string += "s";
		}

		armor_dice_int = Random.Range(0, armor_dice_string.Length);
		print(armor_dice_string.Length);
		
		armor_dice_final = armor_dice_string.Substring(armor_dice_int, 1);
		print(armor_dice_final);

		// Exactly one of these matches, since armor_dice_final is a single letter from h–s.
		if(armor_dice_final == "h")
		{
			armor_h_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "i")
		{
			armor_i_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "j")
		{
			armor_j_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "k")
		{
			armor_k_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "l")
		{
			armor_l_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "m")
		{
			armor_m_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "n")
		{
			armor_n_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "o")
		{
			armor_o_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "p")
		{
			armor_p_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "q")
		{
			armor_q_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "r")
		{
			armor_r_get();
			StartCoroutine(get_fx_armor_corou());
		}
		
		if(armor_dice_final == "s")
		{
			armor_s_get();
			StartCoroutine(get_fx_armor_corou());
		}


	}

	/// <summary>
	/// Stage 500 special: sprite 15 and the king sword name. Like mammon_item_get, lilith_item_get
	/// and armor_g_get, it only sets the armor pop-up's visuals.
	/// </summary>
	void king_sword_get()
	{

		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[15];
		
		armor_box_fly_Text.text = text_script.king_sword_name;
	}

	/// <summary>
	/// Stage 250 special: sprite 13 and the name copied from mammon_item_name's text.
	/// </summary>
	void mammon_item_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[13];
		
		armor_box_fly_Text.text = mammon_item_name.text;
	}

	/// <summary>
	/// Stage 350 special: sprite 14 and the name copied from lilith_item_name's text.
	/// </summary>
	void lilith_item_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[14];
		
		armor_box_fly_Text.text = lilith_item_name.text;
	}

	/// <summary>
	/// Stage 400 special: sprite 4 and armor name 7, with no flag or save changes.
	/// </summary>
	void armor_g_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[4];
		
		text_manager_text_script.set_text_armor_name(7);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;
	}

	/// <summary>
	/// Grants armor h: pop-up sprite 0 and name 8, then sets armor_script.get_armor_num to 8,
	/// appends "h" to armor_save_string, saves it and calls armor_get_set. The other armor_*_get
	/// methods follow the same order, with names and numbers 9–19 for i–s.
	/// </summary>
	void armor_h_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[0];
		
		text_manager_text_script.set_text_armor_name(8);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		// get_armor_num is set before armor_get_set is called and matches the number passed to
		// set_text_armor_name.
		armor_script.get_armor_num = 8;
		game_manager.armor_save_string += "h";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_i_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[1];
		
		text_manager_text_script.set_text_armor_name(9);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 9;
		game_manager.armor_save_string += "i";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_j_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[2];
		
		text_manager_text_script.set_text_armor_name(10);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 10;
		game_manager.armor_save_string += "j";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_k_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[3];
		
		text_manager_text_script.set_text_armor_name(11);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 11;
		game_manager.armor_save_string += "k";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_l_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[5];
		
		text_manager_text_script.set_text_armor_name(12);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 12;
		game_manager.armor_save_string += "l";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_m_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[6];
		
		text_manager_text_script.set_text_armor_name(13);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 13;
		game_manager.armor_save_string += "m";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_n_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[7];
		
		text_manager_text_script.set_text_armor_name(14);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 14;
		game_manager.armor_save_string += "n";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_o_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[8];
		
		text_manager_text_script.set_text_armor_name(15);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 15;
		game_manager.armor_save_string += "o";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_p_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[9];
		
		text_manager_text_script.set_text_armor_name(16);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 16;
		game_manager.armor_save_string += "p";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_q_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[10];
		
		text_manager_text_script.set_text_armor_name(17);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 17;
		game_manager.armor_save_string += "q";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	void armor_r_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[11];
		
		text_manager_text_script.set_text_armor_name(18);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 18;
		game_manager.armor_save_string += "r";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}

	void armor_s_get()
	{
		
		armor_box_fly_Image.sprite = armor_box_fly_sprite_script.sprite_img[12];
		
		text_manager_text_script.set_text_armor_name(19);
		armor_box_fly_Text.text = text_manager_text_script.armor_name_string;

		armor_script.get_armor_num = 19;
		game_manager.armor_save_string += "s";
		PlayerPrefs.SetString("ARMOR_SAVE_STRING", game_manager.armor_save_string);
		armor_manager_armor_script.armor_get_set();
	}
	
	/// <summary>
	/// Awards the lowest-numbered sword whose level is still 0, setting it to -1 and saving it so
	/// the sword is skipped next time. Swords 1–10 need no stage. Swords 11–29 need stage 10 to 100
	/// in steps of 5, and swords 30–61 need stage 110 to 420 in steps of 10. Gates rise with the
	/// sword number, so if the lowest sword still at level 0 fails its gate, every later one fails
	/// too and new_sword_get_num stays 0.
	/// </summary>
	void treasure_chest_open_sword_get ()
	{

		// 0 means nothing was awarded; the pop-up at the end runs only for a nonzero number.
		blacksmith_script.new_sword_get_num = 0;

		// The stage 1 boss with event_ok_count 0 always gets sword 1, whatever its stored level.
		if(game_manager.stage_num == 1 && game_manager.event_ok_count == 0)
		{
			blacksmith_script.new_sword_get_num = 1;
			game_manager.sword_1_level = -1; 
			PlayerPrefs.SetInt("SWORD_1_LEVEL", game_manager.sword_1_level);
			blacksmith_script.new_sword_get_bool = true;
			
			new_blacksmith_obj.SetActive(true);

		}


		else
		{
			// For example, with the levels of swords 1–12 nonzero at stage 18, sword 13 needs
			// stage 20 and nothing is awarded. At stage 20 the same call awards sword 13.
			if(game_manager.sword_1_level == 0)
			{
				blacksmith_script.new_sword_get_num = 1;
				game_manager.sword_1_level = -1;
				PlayerPrefs.SetInt("SWORD_1_LEVEL", game_manager.sword_1_level);
				blacksmith_script.new_sword_get_bool = true;
				
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_2_level == 0)
			{
				blacksmith_script.new_sword_get_num = 2;
				game_manager.sword_2_level = -1;
				PlayerPrefs.SetInt("SWORD_2_LEVEL", game_manager.sword_2_level);
				blacksmith_script.new_sword_get_bool = true;
				
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_3_level == 0)
			{
				blacksmith_script.new_sword_get_num = 3;
				game_manager.sword_3_level = -1;
				PlayerPrefs.SetInt("SWORD_3_LEVEL", game_manager.sword_3_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_4_level == 0)
			{
				blacksmith_script.new_sword_get_num = 4;
				game_manager.sword_4_level = -1;
				PlayerPrefs.SetInt("SWORD_4_LEVEL", game_manager.sword_4_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_5_level == 0)
			{
				blacksmith_script.new_sword_get_num = 5;
				game_manager.sword_5_level = -1;
				PlayerPrefs.SetInt("SWORD_5_LEVEL", game_manager.sword_5_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_6_level == 0)
			{
				blacksmith_script.new_sword_get_num = 6;
				game_manager.sword_6_level = -1;
				PlayerPrefs.SetInt("SWORD_6_LEVEL", game_manager.sword_6_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_7_level == 0)
			{
				blacksmith_script.new_sword_get_num = 7;
				game_manager.sword_7_level = -1;
				PlayerPrefs.SetInt("SWORD_7_LEVEL", game_manager.sword_7_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_8_level == 0)
			{
				blacksmith_script.new_sword_get_num = 8;
				game_manager.sword_8_level = -1;
				PlayerPrefs.SetInt("SWORD_8_LEVEL", game_manager.sword_8_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_9_level == 0)
			{
				blacksmith_script.new_sword_get_num = 9;
				game_manager.sword_9_level = -1;
				PlayerPrefs.SetInt("SWORD_9_LEVEL", game_manager.sword_9_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_10_level == 0)
			{
				blacksmith_script.new_sword_get_num = 10;
				game_manager.sword_10_level = -1;
				PlayerPrefs.SetInt("SWORD_10_LEVEL", game_manager.sword_10_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_11_level == 0 && game_manager.stage_num >= 10)
			{
				blacksmith_script.new_sword_get_num = 11;
				game_manager.sword_11_level = -1;
				PlayerPrefs.SetInt("SWORD_11_LEVEL", game_manager.sword_11_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_12_level == 0 && game_manager.stage_num >= 15)
			{
				blacksmith_script.new_sword_get_num = 12;
				game_manager.sword_12_level = -1;
				PlayerPrefs.SetInt("SWORD_12_LEVEL", game_manager.sword_12_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_13_level == 0 && game_manager.stage_num >= 20)
			{
				blacksmith_script.new_sword_get_num = 13;
				game_manager.sword_13_level = -1;
				PlayerPrefs.SetInt("SWORD_13_LEVEL", game_manager.sword_13_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_14_level == 0 && game_manager.stage_num >= 25)
			{
				blacksmith_script.new_sword_get_num = 14;
				game_manager.sword_14_level = -1;
				PlayerPrefs.SetInt("SWORD_14_LEVEL", game_manager.sword_14_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_15_level == 0 && game_manager.stage_num >= 30)
			{
				blacksmith_script.new_sword_get_num = 15;
				game_manager.sword_15_level = -1;
				PlayerPrefs.SetInt("SWORD_15_LEVEL", game_manager.sword_15_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_16_level == 0 && game_manager.stage_num >= 35)
			{
				blacksmith_script.new_sword_get_num = 16;
				game_manager.sword_16_level = -1;
				PlayerPrefs.SetInt("SWORD_16_LEVEL", game_manager.sword_16_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_17_level == 0 && game_manager.stage_num >= 40)
			{
				blacksmith_script.new_sword_get_num = 17;
				game_manager.sword_17_level = -1;
				PlayerPrefs.SetInt("SWORD_17_LEVEL", game_manager.sword_17_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_18_level == 0 && game_manager.stage_num >= 45)
			{
				blacksmith_script.new_sword_get_num = 18;
				game_manager.sword_18_level = -1;
				PlayerPrefs.SetInt("SWORD_18_LEVEL", game_manager.sword_18_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_19_level == 0 && game_manager.stage_num >= 50)
			{
				blacksmith_script.new_sword_get_num = 19;
				game_manager.sword_19_level = -1;
				PlayerPrefs.SetInt("SWORD_19_LEVEL", game_manager.sword_19_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_20_level == 0 && game_manager.stage_num >= 55)
			{
				blacksmith_script.new_sword_get_num = 20;
				game_manager.sword_20_level = -1;
				PlayerPrefs.SetInt("SWORD_20_LEVEL", game_manager.sword_20_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_21_level == 0 && game_manager.stage_num >= 60)
			{
				blacksmith_script.new_sword_get_num = 21;
				game_manager.sword_21_level = -1;
				PlayerPrefs.SetInt("SWORD_21_LEVEL", game_manager.sword_21_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_22_level == 0 && game_manager.stage_num >= 65)
			{
				blacksmith_script.new_sword_get_num = 22;
				game_manager.sword_22_level = -1;
				PlayerPrefs.SetInt("SWORD_22_LEVEL", game_manager.sword_22_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_23_level == 0 && game_manager.stage_num >= 70)
			{
				blacksmith_script.new_sword_get_num = 23;
				game_manager.sword_23_level = -1;
				PlayerPrefs.SetInt("SWORD_23_LEVEL", game_manager.sword_23_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_24_level == 0 && game_manager.stage_num >= 75)
			{
				blacksmith_script.new_sword_get_num = 24;
				game_manager.sword_24_level = -1;
				PlayerPrefs.SetInt("SWORD_24_LEVEL", game_manager.sword_24_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_25_level == 0 && game_manager.stage_num >= 80)
			{
				blacksmith_script.new_sword_get_num = 25;
				game_manager.sword_25_level = -1;
				PlayerPrefs.SetInt("SWORD_25_LEVEL", game_manager.sword_25_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_26_level == 0 && game_manager.stage_num >= 85)
			{
				blacksmith_script.new_sword_get_num = 26;
				game_manager.sword_26_level = -1;
				PlayerPrefs.SetInt("SWORD_26_LEVEL", game_manager.sword_26_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_27_level == 0 && game_manager.stage_num >= 90)
			{
				blacksmith_script.new_sword_get_num = 27;
				game_manager.sword_27_level = -1;
				PlayerPrefs.SetInt("SWORD_27_LEVEL", game_manager.sword_27_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_28_level == 0 && game_manager.stage_num >= 95)
			{
				blacksmith_script.new_sword_get_num = 28;
				game_manager.sword_28_level = -1;
				PlayerPrefs.SetInt("SWORD_28_LEVEL", game_manager.sword_28_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_29_level == 0 && game_manager.stage_num >= 100)
			{
				blacksmith_script.new_sword_get_num = 29;
				game_manager.sword_29_level = -1;
				PlayerPrefs.SetInt("SWORD_29_LEVEL", game_manager.sword_29_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_30_level == 0 && game_manager.stage_num >= 110)
			{
				blacksmith_script.new_sword_get_num = 30;
				game_manager.sword_30_level = -1;
				PlayerPrefs.SetInt("SWORD_30_LEVEL", game_manager.sword_30_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_31_level == 0 && game_manager.stage_num >= 120)
			{
				blacksmith_script.new_sword_get_num = 31;
				game_manager.sword_31_level = -1;
				PlayerPrefs.SetInt("SWORD_31_LEVEL", game_manager.sword_31_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_32_level == 0 && game_manager.stage_num >= 130)
			{
				blacksmith_script.new_sword_get_num = 32;
				game_manager.sword_32_level = -1;
				PlayerPrefs.SetInt("SWORD_32_LEVEL", game_manager.sword_32_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_33_level == 0 && game_manager.stage_num >= 140)
			{
				blacksmith_script.new_sword_get_num = 33;
				game_manager.sword_33_level = -1;
				PlayerPrefs.SetInt("SWORD_33_LEVEL", game_manager.sword_33_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_34_level == 0 && game_manager.stage_num >= 150)
			{
				blacksmith_script.new_sword_get_num = 34;
				game_manager.sword_34_level = -1;
				PlayerPrefs.SetInt("SWORD_34_LEVEL", game_manager.sword_34_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_35_level == 0 && game_manager.stage_num >= 160)
			{
				blacksmith_script.new_sword_get_num = 35;
				game_manager.sword_35_level = -1;
				PlayerPrefs.SetInt("SWORD_35_LEVEL", game_manager.sword_35_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_36_level == 0 && game_manager.stage_num >= 170)
			{
				blacksmith_script.new_sword_get_num = 36;
				game_manager.sword_36_level = -1;
				PlayerPrefs.SetInt("SWORD_36_LEVEL", game_manager.sword_36_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_37_level == 0 && game_manager.stage_num >= 180)
			{
				blacksmith_script.new_sword_get_num = 37;
				game_manager.sword_37_level = -1;
				PlayerPrefs.SetInt("SWORD_37_LEVEL", game_manager.sword_37_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_38_level == 0 && game_manager.stage_num >= 190)
			{
				blacksmith_script.new_sword_get_num = 38;
				game_manager.sword_38_level = -1;
				PlayerPrefs.SetInt("SWORD_38_LEVEL", game_manager.sword_38_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_39_level == 0 && game_manager.stage_num >= 200)
			{
				blacksmith_script.new_sword_get_num = 39;
				game_manager.sword_39_level = -1;
				PlayerPrefs.SetInt("SWORD_39_LEVEL", game_manager.sword_39_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_40_level == 0 && game_manager.stage_num >= 210)
			{
				blacksmith_script.new_sword_get_num = 40;
				game_manager.sword_40_level = -1;
				PlayerPrefs.SetInt("SWORD_40_LEVEL", game_manager.sword_40_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_41_level == 0 && game_manager.stage_num >= 220)
			{
				blacksmith_script.new_sword_get_num = 41;
				game_manager.sword_41_level = -1;
				PlayerPrefs.SetInt("SWORD_41_LEVEL", game_manager.sword_41_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_42_level == 0 && game_manager.stage_num >= 230)
			{
				blacksmith_script.new_sword_get_num = 42;
				game_manager.sword_42_level = -1;
				PlayerPrefs.SetInt("SWORD_42_LEVEL", game_manager.sword_42_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_43_level == 0 && game_manager.stage_num >= 240)
			{
				blacksmith_script.new_sword_get_num = 43;
				game_manager.sword_43_level = -1;
				PlayerPrefs.SetInt("SWORD_43_LEVEL", game_manager.sword_43_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_44_level == 0 && game_manager.stage_num >= 250)
			{
				blacksmith_script.new_sword_get_num = 44;
				game_manager.sword_44_level = -1;
				PlayerPrefs.SetInt("SWORD_44_LEVEL", game_manager.sword_44_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_45_level == 0 && game_manager.stage_num >= 260)
			{
				blacksmith_script.new_sword_get_num = 45;
				game_manager.sword_45_level = -1;
				PlayerPrefs.SetInt("SWORD_45_LEVEL", game_manager.sword_45_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_46_level == 0 && game_manager.stage_num >= 270)
			{
				blacksmith_script.new_sword_get_num = 46;
				game_manager.sword_46_level = -1;
				PlayerPrefs.SetInt("SWORD_46_LEVEL", game_manager.sword_46_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_47_level == 0 && game_manager.stage_num >= 280)
			{
				blacksmith_script.new_sword_get_num = 47;
				game_manager.sword_47_level = -1;
				PlayerPrefs.SetInt("SWORD_47_LEVEL", game_manager.sword_47_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_48_level == 0 && game_manager.stage_num >= 290)
			{
				blacksmith_script.new_sword_get_num = 48;
				game_manager.sword_48_level = -1;
				PlayerPrefs.SetInt("SWORD_48_LEVEL", game_manager.sword_48_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_49_level == 0 && game_manager.stage_num >= 300)
			{
				blacksmith_script.new_sword_get_num = 49;
				game_manager.sword_49_level = -1;
				PlayerPrefs.SetInt("SWORD_49_LEVEL", game_manager.sword_49_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_50_level == 0 && game_manager.stage_num >= 310)
			{
				blacksmith_script.new_sword_get_num = 50;
				game_manager.sword_50_level = -1;
				PlayerPrefs.SetInt("SWORD_50_LEVEL", game_manager.sword_50_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_51_level == 0 && game_manager.stage_num >= 320)
			{
				blacksmith_script.new_sword_get_num = 51;
				game_manager.sword_51_level = -1;
				PlayerPrefs.SetInt("SWORD_51_LEVEL", game_manager.sword_51_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_52_level == 0 && game_manager.stage_num >= 330)
			{
				blacksmith_script.new_sword_get_num = 52;
				game_manager.sword_52_level = -1;
				PlayerPrefs.SetInt("SWORD_52_LEVEL", game_manager.sword_52_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_53_level == 0 && game_manager.stage_num >= 340)
			{
				blacksmith_script.new_sword_get_num = 53;
				game_manager.sword_53_level = -1;
				PlayerPrefs.SetInt("SWORD_53_LEVEL", game_manager.sword_53_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_54_level == 0 && game_manager.stage_num >= 350)
			{
				blacksmith_script.new_sword_get_num = 54;
				game_manager.sword_54_level = -1;
				PlayerPrefs.SetInt("SWORD_54_LEVEL", game_manager.sword_54_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_55_level == 0 && game_manager.stage_num >= 360)
			{
				blacksmith_script.new_sword_get_num = 55;
				game_manager.sword_55_level = -1;
				PlayerPrefs.SetInt("SWORD_55_LEVEL", game_manager.sword_55_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_56_level == 0 && game_manager.stage_num >= 370)
			{
				blacksmith_script.new_sword_get_num = 56;
				game_manager.sword_56_level = -1;
				PlayerPrefs.SetInt("SWORD_56_LEVEL", game_manager.sword_56_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_57_level == 0 && game_manager.stage_num >= 380)
			{
				blacksmith_script.new_sword_get_num = 57;
				game_manager.sword_57_level = -1;
				PlayerPrefs.SetInt("SWORD_57_LEVEL", game_manager.sword_57_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_58_level == 0 && game_manager.stage_num >= 390)
			{
				blacksmith_script.new_sword_get_num = 58;
				game_manager.sword_58_level = -1;
				PlayerPrefs.SetInt("SWORD_58_LEVEL", game_manager.sword_58_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_59_level == 0 && game_manager.stage_num >= 400)
			{
				blacksmith_script.new_sword_get_num = 59;
				game_manager.sword_59_level = -1;
				PlayerPrefs.SetInt("SWORD_59_LEVEL", game_manager.sword_59_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_60_level == 0 && game_manager.stage_num >= 410)
			{
				blacksmith_script.new_sword_get_num = 60;
				game_manager.sword_60_level = -1;
				PlayerPrefs.SetInt("SWORD_60_LEVEL", game_manager.sword_60_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}
			
			else if(game_manager.sword_61_level == 0 && game_manager.stage_num >= 420)
			{
				blacksmith_script.new_sword_get_num = 61;
				game_manager.sword_61_level = -1;
				PlayerPrefs.SetInt("SWORD_61_LEVEL", game_manager.sword_61_level);
				blacksmith_script.new_sword_get_bool = true;
				new_blacksmith_obj.SetActive(true);
			}

		}

		print(blacksmith_script.new_sword_get_num);

		if(blacksmith_script.new_sword_get_num != 0)
		{
			// The sword number is both the pop-up sprite index and the argument for the name
			// lookup. sword_make_name_chk must run before text_script.sword_make_name_string is
			// read.
			weapon_box_fly_Image.sprite = weapon_box_fly_sprite_script.sprite_img[blacksmith_script.new_sword_get_num];
			text_manager_text_script.sword_make_name_chk(blacksmith_script.new_sword_get_num);

			weapon_box_fly_Text.text = text_script.sword_make_name_string;
			
			StartCoroutine(get_fx_corou());
		}
	}

	/// <summary>
	/// Normal chest burst: after 0.1 s, three waves 0.05 s apart, each of 3 coins and 1 iron, for 9
	/// coins and 3 iron in all.
	/// </summary>
	IEnumerator chest_drop_1_corou ()
	{
		gem_drop_sound = false;
		yield return wait_005;
		yield return wait_005;
		gold_drop();
		iron_drop();
		gold_drop();
		gold_drop();
		yield return wait_005;
		gold_drop();
		iron_drop();
		gold_drop();
		gold_drop();
		yield return wait_005;
		gold_drop();
		iron_drop();
		gold_drop();
		gold_drop();
		gem_drop_sound = true;
	}

	/// <summary>
	/// Gold chest burst: one gem sound up front, then three waves of 1 gem, 3 coins and 1 iron, for
	/// 3 gems, 9 coins and 3 iron in all. Per-gem sounds stay muted until the end.
	/// </summary>
	IEnumerator chest_drop_2_corou ()
	{
		sound_script.sound_singleton.gem_drop_play();
		gem_drop_sound = false;
		gem_drop();
		gold_drop();
		gold_drop();
		iron_drop();
		gold_drop();
		yield return wait_005;
		gem_drop();
		gold_drop();
		gold_drop();
		iron_drop();
		gold_drop();
		yield return wait_005;
		gem_drop();
		gold_drop();
		gold_drop();
		iron_drop();
		gold_drop();
		gem_drop_sound = true;
	}

	/// <summary>
	/// Public trigger for a gem-only burst.
	/// </summary>
	public void gem_drop_event()
	{
		StartCoroutine(gem_drop_event_corou());
	}

		/// <summary>
		/// Five waves of 3 gems, 15 in all, which is the whole gem pool. Gems still in flight from
		/// an earlier drop reduce how many appear.
		/// </summary>
		IEnumerator gem_drop_event_corou ()
		{
			sound_script.sound_singleton.gem_drop_play();
			gem_drop_sound = false;
			gem_drop();
			gem_drop();
			gem_drop();
			yield return wait_005;
			gem_drop();
			gem_drop();
			gem_drop();
			yield return wait_005;
			gem_drop();
			gem_drop();
			gem_drop();
			yield return wait_005;
			gem_drop();
			gem_drop();
			gem_drop();
			yield return wait_005;
			gem_drop();
			gem_drop();
			gem_drop();
			gem_drop_sound = true;

		}
	
	/// <summary>
	/// Public trigger for a mixed gem and iron burst.
	/// </summary>
	public void gem_iron_drop_event()
	{
		StartCoroutine(gem_iron_drop_event_corou());
	}
		
		/// <summary>
		/// 15 gems and 7 iron over five waves, which matches both pool sizes exactly.
		/// </summary>
		IEnumerator gem_iron_drop_event_corou ()
		{
			sound_script.sound_singleton.gem_drop_play();
			gem_drop_sound = false;
			gem_drop();
			gem_drop();
			gem_drop();
			iron_drop();
			iron_drop();
			yield return wait_005;
			gem_drop();
			gem_drop();
			gem_drop();
			iron_drop();
			yield return wait_005;
			gem_drop();
			gem_drop();
			gem_drop();
			iron_drop();
			yield return wait_005;
			gem_drop();
			gem_drop();
			gem_drop();
			iron_drop();
			yield return wait_005;
			gem_drop();
			gem_drop();
			gem_drop();
			iron_drop();
			iron_drop();
			gem_drop_sound = true;
			
		}



	/// <summary>
	/// Public trigger for a chest that falls without opening.
	/// </summary>
	public void treasure_event()
	{
		StartCoroutine(treasure_chest_show_event());
	}


	/// <summary>
	/// Throws the gold-chest sprite like treasure_chest_gold_show but never opens it. After 1.5 s
	/// the body is frozen as Static and stays shown; key_drop_event swaps it to sprite 3 when it
	/// drops its keys.
	/// </summary>
	IEnumerator treasure_chest_show_event()
	{
		treasure_chest_SpriteRenderer.color = new Color(1, 1, 1, 1); // 불투명
		treasure_chest_SpriteRenderer.sprite = treasure_chest_sprite_script.sprite_img[2];
		
		treasure_chest_Rigidbody2D.bodyType = RigidbodyType2D.Dynamic;
		treasure_chest_obj.transform.position = new Vector3(player_obj.transform.position.x + 230, player_obj.transform.position.y + 150, treasure_chest_obj.transform.position.z);
		
		treasure_chest_Rigidbody2D.gravityScale = 300f;
		
		treasure_chest_Rigidbody2D.velocity = new Vector2(0, 800);

		yield return new WaitForSeconds(1.5f);
		treasure_chest_Rigidbody2D.bodyType = RigidbodyType2D.Static;
		
	}

	
	/// <summary>
	/// Swaps the chest to its opened gold sprite and starts the key burst.
	/// </summary>
	public void key_drop_event ()
	{
		
		treasure_chest_SpriteRenderer.sprite = treasure_chest_sprite_script.sprite_img[3];
		StartCoroutine(key_drop_event_corou());
	}
	/// <summary>
	/// 5 keys and 4 gems over four 0.05 s waves; 5 keys is the whole key pool. gem_drop_sound is
	/// left unchanged, so while it is true each gem_drop also plays its own sound after the opening
	/// gem sound.
	/// </summary>
	IEnumerator key_drop_event_corou ()
	{
		sound_script.sound_singleton.gem_drop_play();
		key_drop();
		key_drop();
		gem_drop();
		yield return wait_005;
		key_drop();
		gem_drop();
		yield return wait_005;
		key_drop();
		gem_drop();
		yield return wait_005;
		key_drop();
		gem_drop();
	}
	
	/// <summary>
	/// Claims the first inactive coin slot (1 to 20), places it 230–239 units right of and 50 above
	/// the player, launches it upward and starts its fly coroutine. The coin sound plays even when
	/// all 20 slots are busy; in that case nothing spawns and nothing is credited.
	/// </summary>
	public void gold_drop ()
	{
		sound_script.sound_singleton.coin_drop_play();

		// Int Random.Range excludes the maximum, giving an x offset of 230–239 and an upward speed
		// of 700–999.
		ran_x = Random.Range(230, 240);

		ran_y = Random.Range(700, 1000);

		// With now_monster_num 0, pickups scatter: sideways speed -200..199 and upward speed
		// 1200–1499. A fresh random flight delay of 1.1–1.7 s is also drawn, and it applies to
		// every later pickup until item_drop or dungeon_drop resets it.
		if(monster_script.now_monster_num == 0)
		{
			ran_x_rigid_pos = Random.Range(-200, 200);
			ran_y = Random.Range(1200, 1500);
			gold_delay_time = new WaitForSeconds(Random.Range(1.1f, 1.7f));
		}

		else
		{
			// Otherwise the launch is straight up, which must be set explicitly because the field
			// keeps the previous call's value.
			ran_x_rigid_pos = 0;
		}

		// First-free scan: earlier slots are always preferred, so slot 20 is used only while slots
		// 1–19 are all in flight.
		if(gold_1_obj.activeSelf == false)
		{
			gold_1_obj.SetActive(true);
			
			gold_1_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_1_obj.transform.position.z);
			
			// High gravity gives a short, fast arc; the fly coroutine lowers it when the pull
			// starts.
			gold_1_Rigidbody2D.gravityScale = 300f;
			
			gold_1_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			// Started after the position and velocity are set. The coroutine reads gold_delay_time
			// immediately, so the delay is the value current at this call.
			StartCoroutine(gold_1_fly());
		}
		
		else if(gold_2_obj.activeSelf == false)
		{
			gold_2_obj.SetActive(true);
			gold_2_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_2_obj.transform.position.z);
			
			gold_2_Rigidbody2D.gravityScale = 300f;
			
			gold_2_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_2_fly());
		}
		
		else if(gold_3_obj.activeSelf == false)
		{
			gold_3_obj.SetActive(true);
			gold_3_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_3_obj.transform.position.z);
			
			gold_3_Rigidbody2D.gravityScale = 300f;
			
			gold_3_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_3_fly());
		}
		
		else if(gold_4_obj.activeSelf == false)
		{
			gold_4_obj.SetActive(true);
			gold_4_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_4_obj.transform.position.z);
			
			gold_4_Rigidbody2D.gravityScale = 300f;
			
			gold_4_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_4_fly());
		}
		
		else if(gold_5_obj.activeSelf == false)
		{
			gold_5_obj.SetActive(true);
			gold_5_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_5_obj.transform.position.z);
			
			gold_5_Rigidbody2D.gravityScale = 300f;
			
			gold_5_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_5_fly());
		}
		
		else if(gold_6_obj.activeSelf == false)
		{
			gold_6_obj.SetActive(true);
			
			gold_6_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_6_obj.transform.position.z);
			
			gold_6_Rigidbody2D.gravityScale = 300f;
			
			gold_6_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_6_fly());
		}
		
		else if(gold_7_obj.activeSelf == false)
		{
			gold_7_obj.SetActive(true);
			gold_7_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_7_obj.transform.position.z);
			
			gold_7_Rigidbody2D.gravityScale = 300f;
			
			gold_7_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_7_fly());
		}
		
		else if(gold_8_obj.activeSelf == false)
		{
			gold_8_obj.SetActive(true);
			gold_8_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_8_obj.transform.position.z);
			
			gold_8_Rigidbody2D.gravityScale = 300f;
			
			gold_8_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_8_fly());
		}
		
		else if(gold_9_obj.activeSelf == false)
		{
			gold_9_obj.SetActive(true);
			gold_9_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_9_obj.transform.position.z);
			
			gold_9_Rigidbody2D.gravityScale = 300f;
			
			gold_9_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_9_fly());
		}
		
		else if(gold_10_obj.activeSelf == false)
		{
			gold_10_obj.SetActive(true);
			gold_10_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_10_obj.transform.position.z);
			
			gold_10_Rigidbody2D.gravityScale = 300f;
			
			gold_10_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_10_fly());
		}

		
		else if(gold_11_obj.activeSelf == false)
		{
			gold_11_obj.SetActive(true);
			
			gold_11_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_11_obj.transform.position.z);
			
			gold_11_Rigidbody2D.gravityScale = 300f;
			
			gold_11_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_11_fly());
		}
		
		else if(gold_12_obj.activeSelf == false)
		{
			gold_12_obj.SetActive(true);
			gold_12_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_12_obj.transform.position.z);
			
			gold_12_Rigidbody2D.gravityScale = 300f;
			
			gold_12_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_12_fly());
		}
		
		else if(gold_13_obj.activeSelf == false)
		{
			gold_13_obj.SetActive(true);
			gold_13_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_13_obj.transform.position.z);
			
			gold_13_Rigidbody2D.gravityScale = 300f;
			
			gold_13_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_13_fly());
		}
		
		else if(gold_14_obj.activeSelf == false)
		{
			gold_14_obj.SetActive(true);
			gold_14_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_14_obj.transform.position.z);
			
			gold_14_Rigidbody2D.gravityScale = 300f;
			
			gold_14_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_14_fly());
		}
		
		else if(gold_15_obj.activeSelf == false)
		{
			gold_15_obj.SetActive(true);
			gold_15_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_15_obj.transform.position.z);
			
			gold_15_Rigidbody2D.gravityScale = 300f;
			
			gold_15_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_15_fly());
		}
		
		else if(gold_16_obj.activeSelf == false)
		{
			gold_16_obj.SetActive(true);
			gold_16_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_16_obj.transform.position.z);
			
			gold_16_Rigidbody2D.gravityScale = 300f;
			
			gold_16_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_16_fly());
		}
		
		else if(gold_17_obj.activeSelf == false)
		{
			gold_17_obj.SetActive(true);
			
			gold_17_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_17_obj.transform.position.z);
			
			gold_17_Rigidbody2D.gravityScale = 300f;
			
			gold_17_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_17_fly());
		}
		
		else if(gold_18_obj.activeSelf == false)
		{
			gold_18_obj.SetActive(true);
			gold_18_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_18_obj.transform.position.z);
			
			gold_18_Rigidbody2D.gravityScale = 300f;
			
			gold_18_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_18_fly());
		}
		
		else if(gold_19_obj.activeSelf == false)
		{
			gold_19_obj.SetActive(true);
			gold_19_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_19_obj.transform.position.z);
			
			gold_19_Rigidbody2D.gravityScale = 300f;
			
			gold_19_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gold_19_fly());
		}
		
		else if(gold_20_obj.activeSelf == false)
		{
			gold_20_obj.SetActive(true);
			gold_20_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gold_20_obj.transform.position.z);
			
			gold_20_Rigidbody2D.gravityScale = 300f;
			
			gold_20_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			// When every slot is active, no branch runs and the call has no effect beyond the
			// sound.
			StartCoroutine(gold_20_fly());
		}
		
	}
	
	/// <summary>
	/// Iron counterpart of gold_drop, with seven slots and an upward speed of 800–1199 (1200–1499
	/// when scattering). A call made while all seven are active spawns nothing.
	/// </summary>
	public void iron_drop ()
	{
		sound_script.sound_singleton.iron_drop_play();

		ran_x = Random.Range(230, 240);
		
		ran_y = Random.Range(800, 1200);

		if(monster_script.now_monster_num == 0)
		{
			ran_x_rigid_pos = Random.Range(-200, 200);
			ran_y = Random.Range(1200, 1500);
			gold_delay_time = new WaitForSeconds(Random.Range(1.1f, 1.7f));
		}

		else
		{
			ran_x_rigid_pos = 0;
		}

		if(iron_1_obj.activeSelf == false)
		{
			iron_1_obj.SetActive(true);
			
			iron_1_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, iron_1_obj.transform.position.z);
			
			iron_1_Rigidbody2D.gravityScale = 300f;
			
			iron_1_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(iron_1_fly());
		}
		
		else if(iron_2_obj.activeSelf == false)
		{
			iron_2_obj.SetActive(true);
			iron_2_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, iron_2_obj.transform.position.z);
			
			iron_2_Rigidbody2D.gravityScale = 300f;
			
			iron_2_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);

			StartCoroutine(iron_2_fly());
		}
		
		else if(iron_3_obj.activeSelf == false)
		{
			iron_3_obj.SetActive(true);
			iron_3_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, iron_3_obj.transform.position.z);
			
			iron_3_Rigidbody2D.gravityScale = 300f;
			
			iron_3_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(iron_3_fly());
		}
		
		else if(iron_4_obj.activeSelf == false)
		{
			iron_4_obj.SetActive(true);
			iron_4_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, iron_4_obj.transform.position.z);
			
			iron_4_Rigidbody2D.gravityScale = 300f;
			
			iron_4_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(iron_4_fly());
		}
		
		else if(iron_5_obj.activeSelf == false)
		{
			iron_5_obj.SetActive(true);
			iron_5_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, iron_5_obj.transform.position.z);
			
			iron_5_Rigidbody2D.gravityScale = 300f;
			
			iron_5_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(iron_5_fly());
		}
		
		else if(iron_6_obj.activeSelf == false)
		{
			iron_6_obj.SetActive(true);
			iron_6_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, iron_6_obj.transform.position.z);
			
			iron_6_Rigidbody2D.gravityScale = 300f;
			
			iron_6_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(iron_6_fly());
		}
		
		else if(iron_7_obj.activeSelf == false)
		{
			iron_7_obj.SetActive(true);
			iron_7_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, iron_7_obj.transform.position.z);
			
			iron_7_Rigidbody2D.gravityScale = 300f;
			
			iron_7_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(iron_7_fly());
		}
		
	}
	
	/// <summary>
	/// Key counterpart with five slots. It plays no sound, always launches straight up (horizontal
	/// 0) at 800–1199, and ignores now_monster_num, so it neither scatters nor changes
	/// gold_delay_time.
	/// </summary>
	public void key_drop ()
	{

		ran_x = Random.Range(230, 240);
		
		ran_y = Random.Range(800, 1200);
		
		if(key_1_obj.activeSelf == false)
		{
			key_1_obj.SetActive(true);
			key_1_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, key_1_obj.transform.position.z);
			
			key_1_Rigidbody2D.gravityScale = 300f;
			
			key_1_Rigidbody2D.velocity = new Vector2(0, ran_y);

			StartCoroutine(key_1_fly());
		}
		
		else if(key_2_obj.activeSelf == false)
		{
			key_2_obj.SetActive(true);
			key_2_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, key_2_obj.transform.position.z);
			
			key_2_Rigidbody2D.gravityScale = 300f;
			
			key_2_Rigidbody2D.velocity = new Vector2(0, ran_y);
			
			StartCoroutine(key_2_fly());
		}
		
		else if(key_3_obj.activeSelf == false)
		{
			key_3_obj.SetActive(true);
			key_3_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, key_3_obj.transform.position.z);
			
			key_3_Rigidbody2D.gravityScale = 300f;
			
			key_3_Rigidbody2D.velocity = new Vector2(0, ran_y);
			
			StartCoroutine(key_3_fly());
		}
		
		else if(key_4_obj.activeSelf == false)
		{
			key_4_obj.SetActive(true);
			key_4_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, key_4_obj.transform.position.z);
			
			key_4_Rigidbody2D.gravityScale = 300f;
			
			key_4_Rigidbody2D.velocity = new Vector2(0, ran_y);
			
			StartCoroutine(key_4_fly());
		}
		
		else if(key_5_obj.activeSelf == false)
		{
			key_5_obj.SetActive(true);
			key_5_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, key_5_obj.transform.position.z);
			
			key_5_Rigidbody2D.gravityScale = 300f;
			
			key_5_Rigidbody2D.velocity = new Vector2(0, ran_y);
			
			StartCoroutine(key_5_fly());
		}
		
	}
	
	/// <summary>
	/// Gem counterpart with fifteen slots. It plays its sound only while gem_drop_sound is true;
	/// otherwise it matches iron_drop's speeds and scattering.
	/// </summary>
	public void gem_drop ()
	{

		if(gem_drop_sound == true)
		{
			sound_script.sound_singleton.gem_drop_play();
		}

		ran_x = Random.Range(230, 240);
		
		ran_y = Random.Range(800, 1200);

		if(monster_script.now_monster_num == 0)
		{
			ran_x_rigid_pos = Random.Range(-200, 200);
			ran_y = Random.Range(1200, 1500);
			gold_delay_time = new WaitForSeconds(Random.Range(1.1f, 1.7f));
		}
		
		else
		{
			ran_x_rigid_pos = 0;
		}

		// Same first-free scan as gold_drop.
		if(gem_1_obj.activeSelf == false)
		{
			gem_1_obj.SetActive(true);
			
			gem_1_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_1_obj.transform.position.z);
			
			gem_1_Rigidbody2D.gravityScale = 300f;
			
			gem_1_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_1_fly());
		}
		
		else if(gem_2_obj.activeSelf == false)
		{
			gem_2_obj.SetActive(true);
			gem_2_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_2_obj.transform.position.z);
			
			gem_2_Rigidbody2D.gravityScale = 300f;
			
			gem_2_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_2_fly());
		}
		
		else if(gem_3_obj.activeSelf == false)
		{
			gem_3_obj.SetActive(true);
			gem_3_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_3_obj.transform.position.z);
			
			gem_3_Rigidbody2D.gravityScale = 300f;
			
			gem_3_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_3_fly());
		}
		
		else if(gem_4_obj.activeSelf == false)
		{
			gem_4_obj.SetActive(true);
			gem_4_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_4_obj.transform.position.z);
			
			gem_4_Rigidbody2D.gravityScale = 300f;
			
			gem_4_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_4_fly());
		}
		
		else if(gem_5_obj.activeSelf == false)
		{
			gem_5_obj.SetActive(true);
			gem_5_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_5_obj.transform.position.z);
			
			gem_5_Rigidbody2D.gravityScale = 300f;
			
			gem_5_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_5_fly());
		}
		
		else if(gem_6_obj.activeSelf == false)
		{
			gem_6_obj.SetActive(true);
			
			gem_6_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_6_obj.transform.position.z);
			
			gem_6_Rigidbody2D.gravityScale = 300f;
			
			gem_6_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_6_fly());
		}
		
		else if(gem_7_obj.activeSelf == false)
		{
			gem_7_obj.SetActive(true);
			gem_7_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_7_obj.transform.position.z);
			
			gem_7_Rigidbody2D.gravityScale = 300f;
			
			gem_7_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_7_fly());
		}
		
		else if(gem_8_obj.activeSelf == false)
		{
			gem_8_obj.SetActive(true);
			gem_8_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_8_obj.transform.position.z);
			
			gem_8_Rigidbody2D.gravityScale = 300f;
			
			gem_8_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_8_fly());
		}
		
		else if(gem_9_obj.activeSelf == false)
		{
			gem_9_obj.SetActive(true);
			gem_9_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_9_obj.transform.position.z);
			
			gem_9_Rigidbody2D.gravityScale = 300f;
			
			gem_9_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_9_fly());
		}
		
		else if(gem_10_obj.activeSelf == false)
		{
			gem_10_obj.SetActive(true);
			gem_10_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_10_obj.transform.position.z);
			
			gem_10_Rigidbody2D.gravityScale = 300f;
			
			gem_10_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_10_fly());
		}

		else if(gem_11_obj.activeSelf == false)
		{
			gem_11_obj.SetActive(true);
			
			gem_11_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_11_obj.transform.position.z);
			
			gem_11_Rigidbody2D.gravityScale = 300f;
			
			gem_11_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_11_fly());
		}
		
		else if(gem_12_obj.activeSelf == false)
		{
			gem_12_obj.SetActive(true);
			gem_12_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_12_obj.transform.position.z);
			
			gem_12_Rigidbody2D.gravityScale = 300f;
			
			gem_12_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_12_fly());
		}
		
		else if(gem_13_obj.activeSelf == false)
		{
			gem_13_obj.SetActive(true);
			gem_13_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_13_obj.transform.position.z);
			
			gem_13_Rigidbody2D.gravityScale = 300f;
			
			gem_13_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_13_fly());
		}
		
		else if(gem_14_obj.activeSelf == false)
		{
			gem_14_obj.SetActive(true);
			gem_14_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_14_obj.transform.position.z);
			
			gem_14_Rigidbody2D.gravityScale = 300f;
			
			gem_14_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_14_fly());
		}
		
		else if(gem_15_obj.activeSelf == false)
		{
			gem_15_obj.SetActive(true);
			gem_15_obj.transform.position = new Vector3(player_obj.transform.position.x + ran_x, player_obj.transform.position.y + 50, gem_15_obj.transform.position.z);
			
			gem_15_Rigidbody2D.gravityScale = 300f;
			
			gem_15_Rigidbody2D.velocity = new Vector2(ran_x_rigid_pos, ran_y);
			
			StartCoroutine(gem_15_fly());
		}
 
		
	}
	
	/// <summary>
	/// After the flight delay, switches the coin from free fall to being dragged by its
	/// TargetJoint2D toward the gold counter. Every 0.015 s the target is reset to the counter's x
	/// at y 800. Once the coin's y passes the counter's y, the coin is hidden, its joint disabled
	/// and the gold credited. Slots 1–4 drop gravity to 0 for the pull; slots 5–20 use 100.
	/// </summary>
	IEnumerator gold_1_fly()
	{
		yield return gold_delay_time;

		gold_1_Rigidbody2D.gravityScale = 0;

		// The joint is enabled only for the pull; gold_drop never touches it.
		gold_1_TargetJoint2D.enabled = true;
		
		while (true)
		{
			// The arrival test uses y alone. A coin that never rises above the counter keeps its
			// slot active and is never credited.
			if(gold_1_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			// Re-read on each pass so the target follows the counter's current x.
			gold_1_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		// Deactivating frees the slot for gold_drop. The joint is disabled next so that a reused
		// slot launches without being pulled.
		gold_1_obj.SetActive(false);

		gold_1_TargetJoint2D.enabled = false;
		
		// Gold is credited here, on arrival, not when the coin is spawned.
		StartCoroutine(gold_ui_get_action());
		
	}
	
	
	IEnumerator gold_2_fly()
	{
		yield return gold_delay_time;

		gold_2_Rigidbody2D.gravityScale = 0;
		
		gold_2_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_2_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_2_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_2_obj.SetActive(false);

		gold_2_TargetJoint2D.enabled = false;

		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_3_fly()
	{
		yield return gold_delay_time;

		gold_3_Rigidbody2D.gravityScale = 0;

		gold_3_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_3_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_3_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_3_obj.SetActive(false);

		gold_3_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_4_fly()
	{
		yield return gold_delay_time;
		
		gold_4_Rigidbody2D.gravityScale = 0;

		gold_4_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_4_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_4_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_4_obj.SetActive(false);

		gold_4_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	/// <summary>
	/// From slot 5 on, the pull keeps gravity at 100 instead of 0, so the joint drags these coins
	/// against a downward pull; otherwise this matches gold_1_fly.
	/// </summary>
	IEnumerator gold_5_fly()
	{
		yield return gold_delay_time;
		
		gold_5_Rigidbody2D.gravityScale = 100f;
		
		gold_5_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_5_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_5_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_5_obj.SetActive(false);

		gold_5_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_6_fly()
	{
		yield return gold_delay_time;
		
		gold_6_Rigidbody2D.gravityScale = 100f;
		
		gold_6_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_6_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_6_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_6_obj.SetActive(false);

		gold_6_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_7_fly()
	{
		yield return gold_delay_time;
		
		gold_7_Rigidbody2D.gravityScale = 100f;
		
		gold_7_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_7_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_7_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_7_obj.SetActive(false);

		gold_7_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_8_fly()
	{
		yield return gold_delay_time;
		
		gold_8_Rigidbody2D.gravityScale = 100f;
		
		gold_8_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_8_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_8_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_8_obj.SetActive(false);

		gold_8_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_9_fly()
	{
		yield return gold_delay_time;
		
		gold_9_Rigidbody2D.gravityScale = 100f;
		
		gold_9_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_9_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_9_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_9_obj.SetActive(false);

		gold_9_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_10_fly()
	{
		yield return gold_delay_time;
		
		gold_10_Rigidbody2D.gravityScale = 100f;
		
		gold_10_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_10_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_10_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_10_obj.SetActive(false);

		gold_10_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}

	
	IEnumerator gold_11_fly()
	{
		yield return gold_delay_time;
		
		gold_11_Rigidbody2D.gravityScale = 100f;
		
		gold_11_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_11_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_11_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_11_obj.SetActive(false);

		gold_11_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_12_fly()
	{
		yield return gold_delay_time;
		
		gold_12_Rigidbody2D.gravityScale = 100f;

		gold_12_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_12_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_12_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_12_obj.SetActive(false);

		gold_12_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_13_fly()
	{
		yield return gold_delay_time;
		
		gold_13_Rigidbody2D.gravityScale = 100f;
		
		gold_13_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_13_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_13_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_13_obj.SetActive(false);

		gold_13_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_14_fly()
	{
		yield return gold_delay_time;
		
		gold_14_Rigidbody2D.gravityScale = 100f;
		
		gold_14_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_14_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_14_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_14_obj.SetActive(false);

		gold_14_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_15_fly()
	{
		yield return gold_delay_time;
		
		gold_15_Rigidbody2D.gravityScale = 100f;
		
		gold_15_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_15_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_15_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_15_obj.SetActive(false);

		gold_15_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}

	
	IEnumerator gold_16_fly()
	{
		yield return gold_delay_time;
		
		gold_16_Rigidbody2D.gravityScale = 100f;
		
		gold_16_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_16_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_16_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_16_obj.SetActive(false);

		gold_16_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_17_fly()
	{
		yield return gold_delay_time;
		
		gold_17_Rigidbody2D.gravityScale = 100f;
		
		gold_17_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_17_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_17_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_17_obj.SetActive(false);

		gold_17_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_18_fly()
	{
		yield return gold_delay_time;
		
		gold_18_Rigidbody2D.gravityScale = 100f;
		
		gold_18_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_18_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_18_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_18_obj.SetActive(false);

		gold_18_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_19_fly()
	{
		yield return gold_delay_time;
		
		gold_19_Rigidbody2D.gravityScale = 100f;
		
		gold_19_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_19_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_19_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_19_obj.SetActive(false);

		gold_19_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	IEnumerator gold_20_fly()
	{
		yield return gold_delay_time;
		
		gold_20_Rigidbody2D.gravityScale = 100f;

		gold_20_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gold_20_obj.transform.position.y > top_gold_col_obj.transform.position.y)
			{
				break;
			}

			gold_20_TargetJoint2D.target = new Vector2(top_gold_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gold_20_obj.SetActive(false);

		gold_20_TargetJoint2D.enabled = false;
		
		StartCoroutine(gold_ui_get_action());
		
	}
	
	/// <summary>
	/// Iron version: it waits the shared gold_delay_time, pulls at gravity 100 toward the iron
	/// counter, and credits through iron_ui_get_action. All seven iron slots follow this shape.
	/// </summary>
	IEnumerator iron_1_fly()
	{
		yield return gold_delay_time;
		
		iron_1_Rigidbody2D.gravityScale = 100f;
		
		iron_1_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(iron_1_obj.transform.position.y > top_iron_col_obj.transform.position.y)
			{
				break;
			}
			
			iron_1_TargetJoint2D.target = new Vector2(top_iron_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		iron_1_obj.SetActive(false);

		iron_1_TargetJoint2D.enabled = false;
		
		StartCoroutine(iron_ui_get_action());
		
	}
	
	IEnumerator iron_2_fly()
	{
		yield return gold_delay_time;
		
		iron_2_Rigidbody2D.gravityScale = 100f;  
		
		iron_2_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(iron_2_obj.transform.position.y > top_iron_col_obj.transform.position.y)
			{
				break;
			}

			iron_2_TargetJoint2D.target = new Vector2(top_iron_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		iron_2_obj.SetActive(false);

		iron_2_TargetJoint2D.enabled = false;

		StartCoroutine(iron_ui_get_action());
		
	}
	
	IEnumerator iron_3_fly()
	{
		yield return gold_delay_time;
		
		iron_3_Rigidbody2D.gravityScale = 100f;
		
		iron_3_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(iron_3_obj.transform.position.y > top_iron_col_obj.transform.position.y)
			{
				break;
			}

			iron_3_TargetJoint2D.target = new Vector2(top_iron_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		iron_3_obj.SetActive(false);

		iron_3_TargetJoint2D.enabled = false;
		
		StartCoroutine(iron_ui_get_action());
		
	}
	
	IEnumerator iron_4_fly()
	{
		yield return gold_delay_time;
		
		iron_4_Rigidbody2D.gravityScale = 100f;
		
		iron_4_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(iron_4_obj.transform.position.y > top_iron_col_obj.transform.position.y)
			{
				break;
			}

			iron_4_TargetJoint2D.target = new Vector2(top_iron_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		iron_4_obj.SetActive(false);

		iron_4_TargetJoint2D.enabled = false;
		
		StartCoroutine(iron_ui_get_action());
		
	}
	
	IEnumerator iron_5_fly()
	{
		yield return gold_delay_time;
		
		iron_5_Rigidbody2D.gravityScale = 100f;
		
		iron_5_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(iron_5_obj.transform.position.y > top_iron_col_obj.transform.position.y)
			{
				break;
			}

			iron_5_TargetJoint2D.target = new Vector2(top_iron_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		iron_5_obj.SetActive(false);

		iron_5_TargetJoint2D.enabled = false;
		
		StartCoroutine(iron_ui_get_action());
		
	}
	
	IEnumerator iron_6_fly()
	{
		yield return gold_delay_time;
		
		iron_6_Rigidbody2D.gravityScale = 100f;
		
		iron_6_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(iron_6_obj.transform.position.y > top_iron_col_obj.transform.position.y)
			{
				break;
			}

			iron_6_TargetJoint2D.target = new Vector2(top_iron_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		iron_6_obj.SetActive(false);

		iron_6_TargetJoint2D.enabled = false;
		
		StartCoroutine(iron_ui_get_action());
		
	}
	
	IEnumerator iron_7_fly()
	{
		yield return gold_delay_time;
		
		iron_7_Rigidbody2D.gravityScale = 100f;

		iron_7_TargetJoint2D.enabled = true;

		while (true)
		{
			if(iron_7_obj.transform.position.y > top_iron_col_obj.transform.position.y)
			{
				break;
			}

			iron_7_TargetJoint2D.target = new Vector2(top_iron_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		iron_7_obj.SetActive(false);

		iron_7_TargetJoint2D.enabled = false;

		StartCoroutine(iron_ui_get_action());
		
	}
	
	/// <summary>
	/// Key version: it pulls toward the key counter and credits through key_ui_get_action. All five
	/// key slots follow this shape.
	/// </summary>
	IEnumerator key_1_fly()
	{
		yield return gold_delay_time;
		
		key_1_Rigidbody2D.gravityScale = 100f;  
		
		key_1_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(key_1_obj.transform.position.y > top_key_col_obj.transform.position.y)
			{
				break;
			}

			key_1_TargetJoint2D.target = new Vector2(top_key_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		key_1_obj.SetActive(false);

		key_1_TargetJoint2D.enabled = false;
		
		StartCoroutine(key_ui_get_action());
		
	}
	
	IEnumerator key_2_fly()
	{
		yield return gold_delay_time;
		
		key_2_Rigidbody2D.gravityScale = 100f;
		
		key_2_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(key_2_obj.transform.position.y > top_key_col_obj.transform.position.y)
			{
				break;
			}

			key_2_TargetJoint2D.target = new Vector2(top_key_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		key_2_obj.SetActive(false);

		key_2_TargetJoint2D.enabled = false;
		
		StartCoroutine(key_ui_get_action());
		
	}
	
	IEnumerator key_3_fly()
	{
		yield return gold_delay_time;
		
		key_3_Rigidbody2D.gravityScale = 100f;
		
		key_3_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(key_3_obj.transform.position.y > top_key_col_obj.transform.position.y)
			{
				break;
			}

			key_3_TargetJoint2D.target = new Vector2(top_key_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		key_3_obj.SetActive(false);

		key_3_TargetJoint2D.enabled = false;
		
		StartCoroutine(key_ui_get_action());
		
	}
	
	IEnumerator key_4_fly()
	{
		yield return gold_delay_time;
		
		key_4_Rigidbody2D.gravityScale = 100f;
		
		key_4_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(key_4_obj.transform.position.y > top_key_col_obj.transform.position.y)
			{
				break;
			}

			key_4_TargetJoint2D.target = new Vector2(top_key_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		key_4_obj.SetActive(false);

		key_4_TargetJoint2D.enabled = false;
		
		StartCoroutine(key_ui_get_action());
		
	}
	
	IEnumerator key_5_fly()
	{
		yield return gold_delay_time;
		
		key_5_Rigidbody2D.gravityScale = 100f;
		
		key_5_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(key_5_obj.transform.position.y > top_key_col_obj.transform.position.y)
			{
				break;
			}

			key_5_TargetJoint2D.target = new Vector2(top_key_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		key_5_obj.SetActive(false);

		key_5_TargetJoint2D.enabled = false;
		
		StartCoroutine(key_ui_get_action());
		
	}
	
	/// <summary>
	/// Gem version: it pulls toward the gem counter and credits through gem_ui_get_action. All
	/// fifteen gem slots follow this shape.
	/// </summary>
	IEnumerator gem_1_fly()
	{
		yield return gold_delay_time;
		
		gem_1_Rigidbody2D.gravityScale = 100f;
		
		gem_1_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_1_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_1_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_1_obj.SetActive(false);

		gem_1_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_2_fly()
	{
		yield return gold_delay_time;
		
		gem_2_Rigidbody2D.gravityScale = 100f; 
		
		gem_2_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_2_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_2_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_2_obj.SetActive(false);

		gem_2_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_3_fly()
	{
		yield return gold_delay_time;
		
		gem_3_Rigidbody2D.gravityScale = 100f;  
		
		gem_3_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_3_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_3_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_3_obj.SetActive(false);

		gem_3_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_4_fly()
	{
		yield return gold_delay_time;
		
		gem_4_Rigidbody2D.gravityScale = 100f;
		
		gem_4_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_4_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_4_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_4_obj.SetActive(false);

		gem_4_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_5_fly()
	{
		yield return gold_delay_time;
		
		gem_5_Rigidbody2D.gravityScale = 100f;

		gem_5_TargetJoint2D.enabled = true;

		while (true)
		{
			if(gem_5_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_5_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_5_obj.SetActive(false);

		gem_5_TargetJoint2D.enabled = false;

		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_6_fly()
	{
		yield return gold_delay_time;
		
		gem_6_Rigidbody2D.gravityScale = 100f;
		
		gem_6_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_6_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_6_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_6_obj.SetActive(false);

		gem_6_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_7_fly()
	{
		yield return gold_delay_time;
		
		gem_7_Rigidbody2D.gravityScale = 100f;  
		
		gem_7_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_7_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_7_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_7_obj.SetActive(false);

		gem_7_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_8_fly()
	{
		yield return gold_delay_time;
		
		gem_8_Rigidbody2D.gravityScale = 100f; 
		
		gem_8_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_8_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_8_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_8_obj.SetActive(false);

		gem_8_TargetJoint2D.enabled = false;

		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_9_fly()
	{
		yield return gold_delay_time;
		
		gem_9_Rigidbody2D.gravityScale = 100f; 
		
		gem_9_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_9_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_9_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_9_obj.SetActive(false);

		gem_9_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}

	
	IEnumerator gem_10_fly()
	{
		yield return gold_delay_time;
		
		gem_10_Rigidbody2D.gravityScale = 100f;

		gem_10_TargetJoint2D.enabled = true;

		while (true)
		{
			if(gem_10_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_10_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_10_obj.SetActive(false);

		gem_10_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}

	
	IEnumerator gem_11_fly()
	{
		yield return gold_delay_time;
		
		gem_11_Rigidbody2D.gravityScale = 100f;
		
		gem_11_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_11_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_11_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_11_obj.SetActive(false);

		gem_11_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_12_fly()
	{
		yield return gold_delay_time;
		
		gem_12_Rigidbody2D.gravityScale = 100f; 

		gem_12_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_12_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_12_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_12_obj.SetActive(false);

		gem_12_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_13_fly()
	{
		yield return gold_delay_time;
		
		gem_13_Rigidbody2D.gravityScale = 100f;
		
		gem_13_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_13_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_13_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_13_obj.SetActive(false);

		gem_13_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	IEnumerator gem_14_fly()
	{
		yield return gold_delay_time;
		
		gem_14_Rigidbody2D.gravityScale = 100f;
		
		gem_14_TargetJoint2D.enabled = true;
		
		while (true)
		{
			if(gem_14_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_14_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_14_obj.SetActive(false);

		gem_14_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	/// <summary>
	/// Last gem slot, used only while gem slots 1–14 are all in flight.
	/// </summary>
	IEnumerator gem_15_fly()
	{
		yield return gold_delay_time;
		
		gem_15_Rigidbody2D.gravityScale = 100f;
		
		gem_15_TargetJoint2D.enabled = true;
		
		while (true)
		{

			if(gem_15_obj.transform.position.y > top_gem_col_obj.transform.position.y)
			{
				break;
			}

			gem_15_TargetJoint2D.target = new Vector2(top_gem_col_obj.transform.position.x, 800);
			
			yield return wait_0015;
		}
		
		gem_15_obj.SetActive(false);

		gem_15_TargetJoint2D.enabled = false;
		
		StartCoroutine(gem_ui_get_action());
		
	}
	
	/// <summary>
	/// Credits one coin's worth and pulses the counter. It plays the score sound, computes
	/// monstet_drop_gold from the stage and gold_bonus, adds it to game_manager.gold_total and
	/// refreshes the text. It then shrinks the counter from 1.2 to 1.0 in five 0.03 s steps and
	/// restores the grey tint.
	/// </summary>
	IEnumerator gold_ui_get_action ()
	{
		sound_script.sound_singleton.score_up_play();
		
		// round(stage² × 0.3) + 1. For example, stage 10 gives 30 + 1 = 31, and stage 1 gives
		// round(0.3) + 1 = 1.
		monstet_drop_gold = (int)Mathf.Round(game_manager.stage_num * game_manager.stage_num * 0.3f) + 1;
		// gold_bonus is a percentage added on top and rounded with Mathf.Round, which takes halves
		// to the even number. Stage 10 with gold_bonus 50 adds round(15.5) = 16, for 47 per coin.
		monstet_drop_gold += (int)Mathf.Round(monstet_drop_gold * (game_manager.gold_bonus * 0.01f));

		// The amount is computed at arrival, so a coin that lands after a stage change credits the
		// new stage's amount.
		game_manager.gold_total += monstet_drop_gold;
		
		gold_total_set();
		
		gold_num_Text.color = new Color(1, 1, 1, 1); // 불투명
		
		// The text is set opaque white first, then the scale steps down every 0.03 s.
		yield return get_num_ani_delay_time;
		gold_num_obj.transform.localScale = new Vector3(1.2f, 1.2f, 1);
		
		yield return get_num_ani_delay_time;
		gold_num_obj.transform.localScale = new Vector3(1.15f, 1.15f, 1);
		
		yield return get_num_ani_delay_time;
		gold_num_obj.transform.localScale = new Vector3(1.1f, 1.1f, 1);
		
		yield return get_num_ani_delay_time;
		gold_num_obj.transform.localScale = new Vector3(1.05f, 1.05f, 1);
		
		yield return get_num_ani_delay_time;
		gold_num_obj.transform.localScale = new Vector3(1f, 1f, 1);
		
		gold_num_Text.color = top_ui_text_color;
		
	}
	
	/// <summary>
	/// Same credit-and-pulse sequence for iron.
	/// </summary>
	IEnumerator iron_ui_get_action ()
	{
		sound_script.sound_singleton.score_up_play();
		
		// round(stage² × 0.1) + 1 plus iron_bonus percent. Stage 10 gives 11, and iron_bonus 20
		// adds round(2.2) = 2, for 13.
		monstet_drop_iron = (int)Mathf.Round(game_manager.stage_num * game_manager.stage_num * 0.1f) + 1;
		monstet_drop_iron += (int)Mathf.Round(monstet_drop_iron * (game_manager.iron_bonus * 0.01f));
		
		game_manager.iron_total += monstet_drop_iron;
		
		iron_total_set();
		
		iron_num_Text.color = new Color(1, 1, 1, 1); // 불투명
		
		yield return get_num_ani_delay_time;
		iron_num_obj.transform.localScale = new Vector3(1.2f, 1.2f, 1);
		
		yield return get_num_ani_delay_time;
		iron_num_obj.transform.localScale = new Vector3(1.15f, 1.15f, 1);
		
		yield return get_num_ani_delay_time;
		iron_num_obj.transform.localScale = new Vector3(1.1f, 1.1f, 1);
		
		yield return get_num_ani_delay_time;
		iron_num_obj.transform.localScale = new Vector3(1.05f, 1.05f, 1);
		
		yield return get_num_ani_delay_time;
		iron_num_obj.transform.localScale = new Vector3(1f, 1f, 1);
		
		iron_num_Text.color = top_ui_text_color;
		
	}
	
	/// <summary>
	/// Same credit-and-pulse sequence for keys, with no bonus term.
	/// </summary>
	IEnumerator key_ui_get_action ()
	{
		sound_script.sound_singleton.score_up_play();
		
		// round(stage × 0.05) + 1. Mathf.Round takes halves to even, so stage 10 gives round(0.5)
		// = 0 and 1 key, while stage 30 gives round(1.5) = 2 and 3 keys.
		monstet_drop_key = (int)(Mathf.Round(game_manager.stage_num * 0.05f) + 1);
		
		game_manager.key_total += monstet_drop_key;
		
		key_total_set();
		
		key_num_Text.color = new Color(1, 1, 1, 1); // 불투명
		
		yield return get_num_ani_delay_time;
		key_num_obj.transform.localScale = new Vector3(1.2f, 1.2f, 1);
		
		yield return get_num_ani_delay_time;
		key_num_obj.transform.localScale = new Vector3(1.15f, 1.15f, 1);
		
		yield return get_num_ani_delay_time;
		key_num_obj.transform.localScale = new Vector3(1.1f, 1.1f, 1);
		
		yield return get_num_ani_delay_time;
		key_num_obj.transform.localScale = new Vector3(1.05f, 1.05f, 1);
		
		yield return get_num_ani_delay_time;
		key_num_obj.transform.localScale = new Vector3(1f, 1f, 1);
		
		key_num_Text.color = top_ui_text_color;
		
	}
	
	/// <summary>
	/// Adds monstet_drop_gem, which this class sets to 1 in Start and never recomputes. No stage
	/// scaling or bonus applies to gems here.
	/// </summary>
	IEnumerator gem_ui_get_action ()
	{
		sound_script.sound_singleton.score_up_play();
		
		game_manager.gem_total += monstet_drop_gem;
		
		gem_total_set();
		
		gem_num_Text.color = new Color(1, 1, 1, 1); // 불투명
		
		yield return get_num_ani_delay_time;
		gem_num_obj.transform.localScale = new Vector3(1.2f, 1.2f, 1);
		
		yield return get_num_ani_delay_time;
		gem_num_obj.transform.localScale = new Vector3(1.15f, 1.15f, 1);
		
		yield return get_num_ani_delay_time;
		gem_num_obj.transform.localScale = new Vector3(1.1f, 1.1f, 1);
		
		yield return get_num_ani_delay_time;
		gem_num_obj.transform.localScale = new Vector3(1.05f, 1.05f, 1);
		
		yield return get_num_ani_delay_time;
		gem_num_obj.transform.localScale = new Vector3(1f, 1f, 1);
		
		gem_num_Text.color = top_ui_text_color;
		
	}
	
	/// <summary>
	/// Formats the total through game_manager_game_manager.number_string_convert, which leaves its
	/// result in the static game_manager.number_string. The read must directly follow the convert,
	/// because every *_total_set shares that one string.
	/// </summary>
	public void gold_total_set ()
	{
		game_manager_game_manager.number_string_convert(game_manager.gold_total);
		
		gold_num_Text.text = game_manager.number_string;
		
		
	}
	
	/// <summary>
	/// Same convert-then-read pair for iron; iron_ui_get_action calls it after raising iron_total.
	/// </summary>
	public void iron_total_set ()
	{
		game_manager_game_manager.number_string_convert(game_manager.iron_total);
		
		iron_num_Text.text = game_manager.number_string;
	}
	
	/// <summary>
	/// Same convert-then-read pair for keys, called after key_total is raised.
	/// </summary>
	public void key_total_set ()
	{
		game_manager_game_manager.number_string_convert(game_manager.key_total);
		
		key_num_Text.text = game_manager.number_string;
	}
	
	/// <summary>
	/// Same convert-then-read pair for gems, called after gem_total is raised.
	/// </summary>
	public void gem_total_set ()
	{
		game_manager_game_manager.number_string_convert(game_manager.gem_total);
		
		gem_num_Text.text = game_manager.number_string;
	}

}
