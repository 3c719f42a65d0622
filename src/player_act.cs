using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Spine.Unity;
using Spine.Unity.Modules;

public class player_act : MonoBehaviour {

	public admob_script admob_admob_script; 
	public unityads unityads_unityads; 
	public game_manager game_manager_game_manager;
	public Text text_battle_start;
	public npc_script npc_npc_script;
	public home_ui_script bg_obj_home_ui_script;
	public sword_script sword_manager_sword_script;
	public effect_script effect_manager_effect_script;
	public SkeletonAnimation skeleton_ani;
	public SkeletonGhost this_SkeletonGhost;
	public AudioSource boss_king_AudioSource;
	public AudioSource boss_music_AudioSource;
	public AudioSource battle_music_AudioSource;
	public AudioSource house_music_AudioSource;
	public AudioSource victory_music_AudioSource;
	public AudioSource dungeon_music_AudioSource;
	public AudioSource sad_music_AudioSource;
	public bg_repeat_script bg_col_bg_repeat_script;
	public damage_num_script damage_num_set_damage_num_script; 
	public GameObject camera_obj;
	public GameObject bg_1_set;
	public GameObject bg_2_set;
	public GameObject wood_set;	
	/// <summary>
	/// The x the hero eases toward in Update while game_manager.battle_start is set.
	/// monster_kill_chk moves it right by 20 on a plain hit and by 150 (100 in fever) on a kill,
	/// Update adds 300 a second while player_go_right_bool is set, and each battle setup resets it
	/// to -100.
	/// </summary>
	private float player_taget_x;
	/// <summary>
	/// Position in the four-swing sword cycle. player_act_ani increments it before choosing the
	/// animation and sets it back to 0 on the fourth swing, so taps play attack_1, attack_2,
	/// attack_3, attack_4 and repeat, each with its own sword effect.
	/// </summary>
	private int attack_ani_step = 0;
	public GameObject monster_1_obj;
	public Renderer monster_1_Renderer;
	public SpriteRenderer bg_black_bg_SpriteRenderer;
	public GameObject bg_black_bg_obj;
	public GameObject bg_obj;
	public GameObject home_obj;
	public GameObject cloud_set_obj;
	/// <summary>
	/// Static phase shared with other scripts. Update also divides 13 by it as an integer for the
	/// hero's lerp speed, so it must not be 0 while battle_start is set; in this class it only
	/// takes 1, 2, 3, 4, 5 or 10, starting at 5 in Start.
	/// </summary>
	public static int battle_ready;
	public GameObject combo_text_obj;
	public GameObject combo_text_2_obj;
	public GameObject combo_text_3_obj;
	public Text combo_text_text;
	public Text combo_text_2_text;
	public Text combo_text_3_text;
	public monster_script monster_set_monster_script;
	public gold_get_script get_set_gold_get_script;
	public text_script text_manager_text_script;
	public battle_ui_script battle_bottom_ui_set_battle_ui_script;
	public GameObject command_set_1_obj;
	public GameObject command_set_2_obj;
	public GameObject command_now_obj;
	public Image btn_left_Image;
	public Image btn_right_Image;
	public sprite_script btn_left_sprite_script;
	public sprite_script btn_right_sprite_script;
	public Text hp_monster_text;
	public Text lv_monster_text;
	/// <summary>
	/// Cached yield instructions reused by every stepped animation here. They are created in Start,
	/// so any coroutine yielding them has to start after that point; the ones Start itself launches
	/// come after their creation.
	/// </summary>
	WaitForSeconds wait_01;
	WaitForSeconds wait_003;
	Renderer this_Renderer;
	public GameObject pet_magic_obj;
	public Image pet_magic_Image;
	public sprite_script pet_magic_sprite_script;
	public Image pet_magic_Image_top;
	public sprite_script pet_magic_sprite_script_top;
	public Text pet_2_count_text;
	/// <summary>
	/// Set by skill_attack right before it calls monster_kill_chk so the magic strike does not push
	/// the hero or friends forward. monster_kill_chk clears it on its last line, so the flag covers
	/// exactly one call.
	/// </summary>
	public static bool skill_attack_bool;

	public GameObject pet_heal_obj;
	public Image pet_heal_Image;
	public sprite_script pet_heal_sprite_script;
	public Image pet_heal_Image_top;
	public sprite_script pet_heal_sprite_script_top;

	public Text pet_1_count_text;
	public SpriteRenderer heal_effect_SpriteRenderer;
	public sprite_script heal_effect_sprite_script;

	public GameObject pet_heal_spine_obj;
	public GameObject pet_skill_spine_obj;

	public SkeletonAnimation pet_heal_spine_skeleton_ani;
	public SkeletonAnimation pet_skill_spine_skeleton_ani;

	/// <summary>
	/// One guard per friend attack loop. A loop sets its flag on entry, and the flags are cleared
	/// only in battle_restart_corou and battle_out_coroutine, so later starts from battle_first,
	/// next_stage_corou or dungeon_start_corou return at once while the flag is still set.
	/// </summary>
	private bool friend_1_activate_bool;
	private bool friend_2_activate_bool;
	private bool friend_3_activate_bool;
	private bool friend_4_activate_bool;
	private bool friend_5_activate_bool;

	public GameObject friend_1_obj;
	public SkeletonAnimation friend_1_SkeletonAnimation;

	public GameObject friend_2_obj;
	public SkeletonAnimation friend_2_SkeletonAnimation;

	public GameObject friend_3_obj;
	public SkeletonAnimation friend_3_SkeletonAnimation;

	public GameObject friend_4_obj;
	public SkeletonAnimation friend_4_SkeletonAnimation;

	public GameObject friend_5_obj;
	public SkeletonAnimation friend_5_SkeletonAnimation;

	public GameObject revival_light_obj;
	public GameObject event_pop_obj;
	/// <summary>
	/// Magnitude of a friend's x scale; Update uses the negative value to mirror friends 1 to 4
	/// when the hero faces left. Friend 5 uses a fixed 145 instead.
	/// </summary>
	private int friend_scale_direct_right;
	private int friend_scale_direct_left;

	public Text heal_per;
	public Text magic_per;
	public GameObject heal_per_obj;
	public GameObject magic_per_obj;

	public GameObject summon_obj;
	public GameObject summon_wolf_obj;
	public GameObject summon_golem_obj;
	public GameObject summon_orger_obj;
	public GameObject summon_ares_obj;
	public SkeletonAnimation summon_wolf_skeleton_ani;
	public SkeletonAnimation summon_golem_skeleton_ani;
	public SkeletonAnimation summon_orger_skeleton_ani;
	public SkeletonAnimation summon_ares_skeleton_ani;
	/// <summary>
	/// How far the summon trails the hero in x. summon_act sets 140 while resting and
	/// summon_effect_show sets -50, so during an attack Update eases the summon to 50 units past
	/// the hero.
	/// </summary>
	private float summon_pos_x;

	public GameObject home_pop_wait_obj;
	public GameObject new_battle_home_obj;

	/// <summary>
	/// Heights the two pets ease toward in Update. summon_show raises them to 330 and 280, or 405
	/// and 355 for the "m" and "n" summons, and they fall back to 220 and 170 once no summon is
	/// active or an event pop is open.
	/// </summary>
	private float pet_pudy_y_pos;
	private float pet_nero_y_pos;
	/// <summary>
	/// Random factors for the pets' movement. Each pet's lerp speed uses its own value, while its x
	/// offset uses the other one; each kill rerolls both from 2 to 9.
	/// </summary>
	private int ran_pet_heal_speed;
	private int ran_pet_skill_speed;
	/// <summary>
	/// Per-friend distance from the hero, chosen by friend_show_chk from the set of owned friends.
	/// </summary>
	private int friend_1_x_pos;
	private int friend_2_x_pos;
	private int friend_3_x_pos;
	private int friend_4_x_pos;
	private int friend_5_x_pos;
	/// <summary>
	/// Count of owned friends, the sum of the five 0/1 ownership flags computed in friend_show_chk.
	/// </summary>
	public static int friend_total;
	
	/// <summary>
	/// Positions stored by state_friend_pos_up and restored by state_friend_pos_down, so the down
	/// call only makes sense after an up call.
	/// </summary>
	private float friend_1_x_pos_chk;
	private float friend_2_x_pos_chk;
	private float friend_3_x_pos_chk;
	private float friend_4_x_pos_chk;
	private float friend_5_x_pos_chk;
	private float pet_1_x_pos_chk;
	private float pet_1_y_pos_chk;
	private float pet_2_x_pos_chk;
	private float pet_2_y_pos_chk;

	/// <summary>
	/// True during camera_shake_kill and skill_zoom; Update zooms the camera in quickly while it is
	/// set and back out slowly afterwards.
	/// </summary>
	private bool monster_kill_bool;
	/// <summary>
	/// Set by a player swing so the monster_kill_chk that follows plays one command-icon pulse,
	/// command_shake on a kill or command_shake_2 on a hit, and then clears. Friend, summon and
	/// magic hits do not set it.
	/// </summary>
	private bool player_act_command_act_chk_bool;

	/// <summary>
	/// Manual taps since the last heal, counted only while pet_1_level is 1 and auto play is off.
	/// Every 10 taps add one percent to the heal label and to the heal itself; a miss removes 30
	/// and the heal effect resets it to 0.
	/// </summary>
	private int heal_combo_count;
	/// <summary>
	/// Manual taps since the last magic strike, added one-for-one to the 200 percent base shown on
	/// the magic label. magic_per_size_corou resets it after each strike and a miss removes 30.
	/// </summary>
	public static int magic_combo_count;
	private int summon_combo_count;
	/// <summary>
	/// Artifact roll from the exclusive integer range 0 to 19, so a value of 0, and with it a heal,
	/// comes on about one swing in twenty.
	/// </summary>
	private int mammon_hp_get;
	private float mammon_hp_get_plus;
	/// <summary>
	/// Experience for the next kill. exp_plus_set derives it from the monster HP at the end of each
	/// setup, and monster_kill_chk scales it by the experience bonus and artifact before adding it
	/// to the player.
	/// </summary>
	private long exp_plus;
	/// <summary>
	/// Magic combo rounded to tens, used only by player_damage_ani to build the label after a miss.
	/// </summary>
	private float chk_magic_combo_count;
	/// <summary>
	/// 0 while the free revival from artifact_shop_1 is still unused in this run; player_die_slow
	/// sets it to 1, and battle_first, dungeon_start_corou and next_stage_corou reset it.
	/// </summary>
	private int game_auto_revival_count;
	/// <summary>
	/// Amount of the last heal in HP; skill_heal briefly holds a percentage here before converting
	/// it in place.
	/// </summary>
	public static long heal_plus;
	/// <summary>
	/// Seconds left on the magic cooldown, counted down once a second by pet_magic_count_start.
	/// </summary>
	private int pet_2_count;
	/// <summary>
	/// Frame index into the heal effect sprites, advanced by pet_heal_effect_start and reset to 0
	/// when the last frame has shown.
	/// </summary>
	private int heal_ani_count;
	/// <summary>
	/// Seconds left on the heal cooldown, counted down by pet_heal_count_start.
	/// </summary>
	private int pet_1_count;

	/// <summary>
	/// Set when a friend's attack animation starts; the matching effect_show deals damage 0.5 s
	/// later only if it is still set, and clears it when it does.
	/// </summary>
	private bool f_1_act_bool;
	private bool f_2_act_bool;
	private bool f_3_act_bool;
	private bool f_4_act_bool;
	private bool f_5_act_bool;

	public GameObject auto_play_text_1; 
	public GameObject auto_play_text_2; 
	
	/// <summary>
	/// Set during the 0.7 s setup window of battle_first and battle_restart_corou. player_act_ani
	/// skips the whole swing while it is set, so only the artifact heal roll can happen.
	/// </summary>
	private bool player_act_load_first;
	/// <summary>
	/// Static flag set while the party runs to the next monster. Update then moves the target right
	/// 300 units a second, and friend, summon and auto-play attacks wait until it clears.
	/// </summary>
	public static bool player_go_right_bool;

	/// <summary>
	/// Uses left on the current summon, set by rig in summon_show. summon_hide removes one per call
	/// and dismisses the summon at 0.
	/// </summary>
	private int summon_hp;
	/// <summary>
	/// Which summon rig is shown, 1 to 4 as chosen in summon_setactive; summon_walk_idle animates
	/// only that rig.
	/// </summary>
	private int summon_type;
	private bool summon_act_bool;

	/// <summary>
	/// Extra seconds the clear coroutines wait after a boss kill before moving on; it is not
	/// assigned in this class.
	/// </summary>
	public static float drop_wait_time;

	/// <summary>
	/// Set when a stage is cleared and cleared again by next_stage_corou or the dungeon boss
	/// return. Friend loops and the summon loop skip attacks while it is set.
	/// </summary>
	private bool event_chk_bool;

	public event_script event_manager_event_script;

	public GameObject home_back_pop_obj;

	/// <summary>
	/// Set by game_continue when a rewarded ad is requested for a revival; while it is set,
	/// battle_out only leaves if commands are open or the hero is dead.
	/// </summary>
	public static bool unityad_wait;

	public GameObject auto_play_pop;
	public GameObject auto_play_no_pop;
	public GameObject auto_play_bottom_obj;
	public GameObject auto_play_boss_icon;
	public GameObject continue_pop_obj;
	public GameObject continue_ad_icon_obj;

	/// <summary>
	/// Mark the current run as a boss or normal dungeon. Both skip the king-boss clear path and
	/// block auto play; the boss dungeon adds no experience in monster_kill_chk's boss branch and
	/// returns home after the clear, and the normal one uses dungeon drops.
	/// </summary>
	public static bool dungeon_start_boss_bool;
	public static bool dungeon_start_normal_bool;
	
	public GameObject dungeon_pop_obj;
	public GameObject dungeon_no_cost_obj_1;
	public GameObject dungeon_no_cost_obj_2;
	public Text dungeon_key_text_1;
	public Text dungeon_key_text_2;
	/// <summary>
	/// Key prices computed by dungeon_no_cost_chk from player level and stage.
	/// </summary>
	public int dungeon_key_cost_1;
	public int dungeon_key_cost_2;

	/// <summary>
	/// Sub-stage saved when a dungeon starts; battle_out_coroutine writes it back to
	/// game_manager.stage_sub_num and clears the flag.
	/// </summary>
	private bool remember_sub_stage_bool;
	private int remember_sub_stage;



	void Start () 
	{

		// Home-screen zoom; the battle setups drop it to 400 and Update then eases it toward 770.
		Camera.main.orthographicSize = 900f;

		friend_scale_direct_right = 165;
		friend_scale_direct_left = -165;

		combo_text_obj.SetActive (false);

		skeleton_ani.state.SetAnimation (0, "idle", true);
		// Ghost trails stay off until player_ghost_enabled turns them on.
		this_SkeletonGhost.ghostingEnabled = false;

		wait_01 = new WaitForSeconds (0.1f);
		wait_003 = new WaitForSeconds (0.03f);

		// Phase 5 is the home phase, so FixedUpdate fades the black overlay out from the first
		// physics step.
		battle_ready = 5;
		this_Renderer = GetComponent<Renderer> ();

		// Milestone and extra combo labels start collapsed; combo_text_2_ani and combo_text_3_ani
		// pop them open and shrink them back to 0.
		combo_text_2_obj.transform.localScale  = new Vector3 (0f,0f,1f);
		combo_text_3_obj.transform.localScale  = new Vector3 (0f,0f,1f);

		// Runs for the life of the object, blinking all three combo labels.
		StartCoroutine (combo_text_effect ());

		// Integer Random.Range excludes its upper bound, so these start at exactly 2 and 4;
		// monster_kill_chk rerolls them on every kill.
		ran_pet_skill_speed = Random.Range (2, 3);
		ran_pet_heal_speed = Random.Range (4, 5);

		// Parks both pets at x -600 after 0.1 s and starts the magic pet's idle loop 0.1 s later.
		StartCoroutine (pet_skill_spine_ani_delay ());
		StartCoroutine (friend_idle_delay ());

		// Muted until friend_idle_delay decides whether the intro runs.
		house_music_AudioSource.volume = 0;
	}
	
	IEnumerator friend_idle_delay ()
	{
		yield return new WaitForSeconds (0.05f);

		// intro_chk 0 starts the intro and slides the background to x -880; any other value turns
		// the house music up instead.
		if(game_manager.intro_chk == 0)
		{
			StartCoroutine (intro_start());

			bg_obj.transform.position = new Vector3 (-880, bg_obj.transform.position.y, bg_obj.transform.position.z);
		}
		else
		{
			// AudioSource.volume is limited to the 0 to 1 range, so 100 plays at full volume.
			house_music_AudioSource.volume = 100;
		}

		// The idle loops start in three groups 0.1 s apart: friend 1, then friends 2 and 3, then
		// friends 4 and 5.
		friend_1_SkeletonAnimation.state.SetAnimation (0, "m_idle", true);
		yield return new WaitForSeconds (0.1f);
		friend_2_SkeletonAnimation.state.SetAnimation (0, "g_idle", true);
		friend_3_SkeletonAnimation.state.SetAnimation (0, "duncan_idle", true);
		yield return new WaitForSeconds (0.1f);
		friend_4_SkeletonAnimation.state.SetAnimation (0, "aron_idle", true);
		friend_5_SkeletonAnimation.state.SetAnimation (0, "orc_idle", true);
	}

	IEnumerator intro_start ()
	{
		house_music_AudioSource.volume = 0;

		// Gives the hero the weapon/036 attachment for the intro.
		skeleton_ani.skeleton.SetAttachment ("weapon", "weapon/036");

		yield return wait_003;

		// The intro fight is run as stage 500 before the event script takes over.
		game_manager.stage_num = 500;

		event_manager_event_script.intro_1_start();
	}

	// Update is called once per frame
	void Update ()
	{
		// While monster_kill_bool is set the camera eases quickly (factor 50) to 620, or to the
		// wider 720 when fever is at 99 or above, auto play is on or a rush attack runs; otherwise
		// it drifts back to 770 at factor 3.
		if (monster_kill_bool == true) {
			if (battle_ui_script.fever_num  < 99 && game_manager.auto_play == false && monster_script.rush_atk_bool == false) {
				Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, 620, Time.deltaTime * 50);
			} else {
				Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, 720, Time.deltaTime * 50);
			}
		} else {
			Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, 770, Time.deltaTime * 3);
		}
		
		// Phase 2 walks the hero right at 650 units a second out of the home screen; phase 4 walks
		// him left at 480 units a second, but only while player_hp_percent is above 0.
		if (battle_ready == 2) {
			transform.position = new Vector3 (transform.position.x + Time.deltaTime * 650f, transform.position.y, -9f);
		}
		else if (battle_ready == 4 && battle_ui_script.player_hp_percent > 0) {
			transform.position = new Vector3 (transform.position.x - Time.deltaTime * 480f, transform.position.y, transform.position.z);
		}

		// During the run to the next monster the target moves, not the hero; the battle_start lerp
		// below makes the hero follow it.
		if (player_go_right_bool == true) {
			player_taget_x = player_taget_x + Time.deltaTime * 300f;
		}

		// Parallax: the two background sets follow 0.65 and 0.85 of the hero's x, the wood set
		// moves against him at -0.5, and the camera keeps 80 units ahead of him while its y
		// settles to 0.
		if (game_manager.battle_start == true) {
			bg_1_set.transform.position = new Vector3 (Mathf.Lerp (bg_1_set.transform.position.x, transform.position.x * 0.65f, Time.deltaTime * 7), 
				bg_1_set.transform.position.y, bg_1_set.transform.position.z);
			
			bg_2_set.transform.position = new Vector3 (Mathf.Lerp (bg_2_set.transform.position.x, transform.position.x * 0.85f, Time.deltaTime * 7), 
				bg_2_set.transform.position.y, bg_2_set.transform.position.z);
			
			// 13/battle_ready is integer division: phase 1 gives a factor of 13, phase 2 gives 6,
			// phase 3 gives 4, phase 4 gives 3 and phase 10 gives 1, so the hero tracks the target
			// tightly only in combat.
			transform.position = new Vector3 (Mathf.Lerp (transform.position.x, player_taget_x, Time.deltaTime * (13/battle_ready)), 
				transform.position.y, transform.position.z);
			
			camera_obj.transform.position = new Vector3 (Mathf.Lerp (camera_obj.transform.position.x, transform.position.x + 80, Time.deltaTime * 8),
				Mathf.Lerp (camera_obj.transform.position.y, 0f, Time.deltaTime * 16), camera_obj.transform.position.z);
			
			wood_set.transform.position = new Vector3 (Mathf.Lerp (wood_set.transform.position.x, transform.position.x * -0.5f, Time.deltaTime * 7), 
				wood_set.transform.position.y, wood_set.transform.position.z);
		}

		// The active summon eases toward summon_pos_x behind the hero at factor 5 and sits 0.05
		// further along z than him.
		if (game_manager.summon_active_bool == true) {
			summon_obj.transform.position = new Vector3 (Mathf.Lerp (summon_obj.transform.position.x, transform.position.x - summon_pos_x, Time.deltaTime*5), 
				summon_obj.transform.position.y, transform.position.z + 0.05f);
		}

		// Party following is frozen while the "state" pop is open, so the line-up from
		// state_friend_pos_up stays put, and also while an event pop is open.
		if(home_ui_script.pop_open_name != "state" && event_pop_obj.activeSelf == false)
		{
			// Facing left (negative x scale), each owned friend is mirrored and placed its
			// friend_X_x_pos to the hero's right; facing right, it sits the same distance to his
			// left. The lerp factor 15 keeps them close behind.
			if (transform.localScale.x < 0 && game_manager.friend_1_get_bool == 1) {
				friend_1_obj.transform.localScale = new Vector3 (friend_scale_direct_left, friend_scale_direct_right, 1);
				friend_1_obj.transform.position = new Vector3 (Mathf.Lerp (friend_1_obj.transform.position.x, transform.position.x + friend_1_x_pos, Time.deltaTime * 15),
					friend_1_obj.transform.position.y, transform.position.z + 0.01f);
			} else if (transform.localScale.x > 0 && game_manager.friend_1_get_bool == 1) {
				friend_1_obj.transform.localScale = new Vector3 (friend_scale_direct_right, friend_scale_direct_right, 1);
				friend_1_obj.transform.position = new Vector3 (Mathf.Lerp (friend_1_obj.transform.position.x, transform.position.x - friend_1_x_pos, Time.deltaTime * 15),
					friend_1_obj.transform.position.y, transform.position.z + 0.01f);
			}
			
			if (transform.localScale.x < 0 && game_manager.friend_2_get_bool == 1) {
				friend_2_obj.transform.localScale = new Vector3 (friend_scale_direct_left, friend_scale_direct_right, 1);
				friend_2_obj.transform.position = new Vector3 (Mathf.Lerp (friend_2_obj.transform.position.x, transform.position.x + friend_2_x_pos, Time.deltaTime * 15),
					friend_2_obj.transform.position.y, transform.position.z + 0.01f);
			} else if (transform.localScale.x > 0 && game_manager.friend_2_get_bool == 1) {
				friend_2_obj.transform.localScale = new Vector3 (friend_scale_direct_right, friend_scale_direct_right, 1);
				friend_2_obj.transform.position = new Vector3 (Mathf.Lerp (friend_2_obj.transform.position.x, transform.position.x - friend_2_x_pos, Time.deltaTime * 15),
					friend_2_obj.transform.position.y, transform.position.z + 0.01f);
			}
			
			if (transform.localScale.x < 0 && game_manager.friend_3_get_bool == 1) {
				friend_3_obj.transform.localScale = new Vector3 (friend_scale_direct_left, friend_scale_direct_right, 1);
				friend_3_obj.transform.position = new Vector3 (Mathf.Lerp (friend_3_obj.transform.position.x, transform.position.x + friend_3_x_pos, Time.deltaTime * 15),
					friend_3_obj.transform.position.y, transform.position.z + 0.01f);
			} else if (transform.localScale.x > 0 && game_manager.friend_3_get_bool == 1) {
				friend_3_obj.transform.localScale = new Vector3 (friend_scale_direct_right, friend_scale_direct_right, 1);
				friend_3_obj.transform.position = new Vector3 (Mathf.Lerp (friend_3_obj.transform.position.x, transform.position.x - friend_3_x_pos, Time.deltaTime * 15),
					friend_3_obj.transform.position.y, transform.position.z + 0.01f);
			}
			
			if (transform.localScale.x < 0 && game_manager.friend_4_get_bool == 1) {
				friend_4_obj.transform.localScale = new Vector3 (friend_scale_direct_left, friend_scale_direct_right, 1);
				friend_4_obj.transform.position = new Vector3 (Mathf.Lerp (friend_4_obj.transform.position.x, transform.position.x + friend_4_x_pos, Time.deltaTime * 15),
					friend_4_obj.transform.position.y, transform.position.z + 0.01f);
			} else if (transform.localScale.x > 0 && game_manager.friend_4_get_bool == 1) {
				friend_4_obj.transform.localScale = new Vector3 (friend_scale_direct_right, friend_scale_direct_right, 1);
				friend_4_obj.transform.position = new Vector3 (Mathf.Lerp (friend_4_obj.transform.position.x, transform.position.x - friend_4_x_pos, Time.deltaTime * 15),
					friend_4_obj.transform.position.y, transform.position.z + 0.01f);
			}
			
			// Friend 5 uses its own scale of 145 and a slightly larger z offset than the other
			// friends.
			if (transform.localScale.x < 0 && game_manager.friend_5_get_bool == 1) {
				friend_5_obj.transform.localScale = new Vector3 (-145, 145, 1);
				friend_5_obj.transform.position = new Vector3 (Mathf.Lerp (friend_5_obj.transform.position.x, transform.position.x + friend_5_x_pos, Time.deltaTime * 15),
					friend_5_obj.transform.position.y, transform.position.z + 0.011f);
			} else if (transform.localScale.x > 0 && game_manager.friend_5_get_bool == 1) {
				friend_5_obj.transform.localScale = new Vector3 (145, 145, 1);
				friend_5_obj.transform.position = new Vector3 (Mathf.Lerp (friend_5_obj.transform.position.x, transform.position.x - friend_5_x_pos, Time.deltaTime * 15),
					friend_5_obj.transform.position.y, transform.position.z + 0.011f);
			}


			// Pets return to their normal heights when no summon is out or an event pop is open;
			// summon_show raises them.
			if (game_manager.summon_active_bool == false || event_pop_obj.activeSelf == true) {
				pet_pudy_y_pos = 220f;
				pet_nero_y_pos = 170f;
			}

			// Heal pet: x offset of ran_pet_skill_speed × 10 + 50 from the hero and lerp speed
			// ran_pet_heal_speed. For example with 2 and 4 it sits 70 units away and eases at
			// factor 4; its height eases at factor 1.
			if (transform.localScale.x < 0 && game_manager.pet_1_level == 1) {
				pet_heal_spine_obj.transform.localScale = new Vector3 (-150, 150, 1);
				pet_heal_spine_obj.transform.position = new Vector3 (Mathf.Lerp (pet_heal_spine_obj.transform.position.x, transform.position.x + ran_pet_skill_speed * 10 + 50, Time.deltaTime * ran_pet_heal_speed),
					Mathf.Lerp (pet_heal_spine_obj.transform.position.y, pet_pudy_y_pos , Time.deltaTime), transform.position.z + 0.001f);
			} else if (transform.localScale.x > 0 && game_manager.pet_1_level == 1) {
				pet_heal_spine_obj.transform.localScale = new Vector3 (150, 150, 1);
				pet_heal_spine_obj.transform.position = new Vector3 (Mathf.Lerp (pet_heal_spine_obj.transform.position.x, transform.position.x - ran_pet_skill_speed * 10 - 50, Time.deltaTime * ran_pet_heal_speed),
					Mathf.Lerp (pet_heal_spine_obj.transform.position.y, pet_pudy_y_pos , Time.deltaTime), transform.position.z + 0.001f);
			}

			// Magic pet mirrors the heal pet with the roles swapped: offset ran_pet_heal_speed ×
			// 10 + 70 and lerp speed ran_pet_skill_speed, so with 4 and 2 it sits 110 units away
			// at factor 2.
			if (transform.localScale.x < 0 && game_manager.pet_2_level == 1) {
				pet_skill_spine_obj.transform.localScale = new Vector3 (-150, 150, 1);
				pet_skill_spine_obj.transform.position = new Vector3 (Mathf.Lerp (pet_skill_spine_obj.transform.position.x, transform.position.x + ran_pet_heal_speed * 10 + 70, Time.deltaTime * ran_pet_skill_speed),
					Mathf.Lerp (pet_skill_spine_obj.transform.position.y, pet_nero_y_pos , Time.deltaTime), transform.position.z + 0.001f);
			} else if (transform.localScale.x > 0 && game_manager.pet_2_level == 1) {
				pet_skill_spine_obj.transform.localScale = new Vector3 (150, 150, 1);
				pet_skill_spine_obj.transform.position = new Vector3 (Mathf.Lerp (pet_skill_spine_obj.transform.position.x, transform.position.x - ran_pet_heal_speed * 10 - 70, Time.deltaTime * ran_pet_skill_speed),
					Mathf.Lerp (pet_skill_spine_obj.transform.position.y, pet_nero_y_pos , Time.deltaTime), transform.position.z + 0.001f);
			}
		}
	}

	void FixedUpdate () 
	{
		// The combo label shows only in live combat: it is hidden during an event pop, while the
		// hero is idle or running, outside phase 1, under auto play, when dead, while time is
		// scaled or paused, and while intro_chk is 1.
		if(event_pop_obj.activeSelf == true 
		   || skeleton_ani.AnimationName == "idle" || skeleton_ani.AnimationName == "run" 
		   || battle_ready != 1 || game_manager.auto_play == true || battle_ui_script.player_hp_percent <= 0 
		   || Time.timeScale != 1 || game_manager.intro_chk == 1)
		{
			combo_text_obj.SetActive (false);
		}
		else
		{
			combo_text_obj.SetActive (true);
		}

		// Inside FixedUpdate Time.deltaTime returns the fixed step, so the overlay alpha changes
		// at a steady rate: 1.5 per second fades it in within about 0.67 s in phases 2, 4 and 10,
		// and 2 per second fades it out within 0.5 s in phase 3.
		if (battle_ready == 2) {
			bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, bg_black_bg_SpriteRenderer.color.a + Time.deltaTime * 1.5f);
		}
		else if (battle_ready == 3) {
			bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, bg_black_bg_SpriteRenderer.color.a - Time.deltaTime * 2);

			// During setup both pets are held at x -600 so they come in from the left once phase 1
			// begins.
			pet_heal_spine_obj.transform.position = new Vector3 (-600, pet_heal_spine_obj.transform.position.y, 
				transform.position.z + 0.01f);

			pet_skill_spine_obj.transform.position = new Vector3 (-600, pet_skill_spine_obj.transform.position.y, 
				transform.position.z + 0.01f);
		}
		else if(battle_ready == 4) {
			bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, bg_black_bg_SpriteRenderer.color.a + Time.deltaTime * 1.5f);
		}
		else if(battle_ready == 5) {
			bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, bg_black_bg_SpriteRenderer.color.a - Time.deltaTime * 1.5f);
		}
		else if(battle_ready == 10) {
			transform.position = new Vector3 (transform.position.x +Time.deltaTime * -300f, transform.position.y, -8.9f);
			bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, bg_black_bg_SpriteRenderer.color.a + Time.deltaTime * 1.5f);
		}

		// While an event pop is open Update stops moving the party, so the pets' height is eased
		// here instead, with their z set 0.03 from the hero.
		if (home_ui_script.pop_open_name != "state" && event_pop_obj.activeSelf == true) {
			
			pet_pudy_y_pos = 220f;
			pet_nero_y_pos = 170f;
			
			pet_heal_spine_obj.transform.position = new Vector3 (pet_heal_spine_obj.transform.position.x,
				Mathf.Lerp (pet_heal_spine_obj.transform.position.y, pet_pudy_y_pos , Time.deltaTime), transform.position.z + 0.03f);
			
			pet_skill_spine_obj.transform.position = new Vector3 (pet_skill_spine_obj.transform.position.x,
				Mathf.Lerp (pet_skill_spine_obj.transform.position.y, pet_nero_y_pos , Time.deltaTime), transform.position.z + 0.03f);
		}
	}

	public void player_hide()
	{
		// Sets the skeleton alpha to 0 on the hero, all five friends and both pets; the objects
		// stay active, so their animations, coroutines and Update keep running.
		skeleton_ani.skeleton.a = 0;

		friend_1_SkeletonAnimation.skeleton.a = 0;
		friend_2_SkeletonAnimation.skeleton.a = 0;
		friend_3_SkeletonAnimation.skeleton.a = 0;
		friend_4_SkeletonAnimation.skeleton.a = 0;
		friend_5_SkeletonAnimation.skeleton.a = 0;

		pet_heal_spine_skeleton_ani.skeleton.a = 0;
		pet_skill_spine_skeleton_ani.skeleton.a = 0;
	}

	public void player_show()
	{
		skeleton_ani.skeleton.a = 1;

		friend_1_SkeletonAnimation.skeleton.a = 1;
		friend_2_SkeletonAnimation.skeleton.a = 1;
		friend_3_SkeletonAnimation.skeleton.a = 1;
		friend_4_SkeletonAnimation.skeleton.a = 1;
		friend_5_SkeletonAnimation.skeleton.a = 1;

		pet_heal_spine_skeleton_ani.skeleton.a = 1;
		pet_skill_spine_skeleton_ani.skeleton.a = 1;
	}

	public void new_battle_home_show()
	{
		new_battle_home_obj.SetActive(true);
	}

	public void new_battle_home_hide()
	{
		new_battle_home_obj.SetActive(false);
	}

	IEnumerator pet_skill_spine_ani_delay ()
	{
		yield return wait_01;

		pet_heal_spine_obj.transform.position = new Vector3 (-600, pet_heal_spine_obj.transform.position.y, 
			transform.position.z + 0.01f);
		
		pet_skill_spine_obj.transform.position = new Vector3 (-600, pet_skill_spine_obj.transform.position.y, 
			transform.position.z + 0.01f);
		
		yield return wait_01;
		
		pet_skill_spine_skeleton_ani.state.SetAnimation (0, "idle", true);
	}


	public void friend_show_chk()
	{
		// A pet level of 0 means that pet is not owned: its button, spine, button icon and
		// percentage label are all hidden.
		if(game_manager.pet_1_level == 0)
		{
			pet_heal_obj.SetActive(false);
			pet_heal_spine_obj.SetActive(false);
			pet_heal_Image_top.color = new Color (1, 1, 1, 0);
			heal_per_obj.SetActive(false);
		}
		else
		{
			pet_heal_obj.SetActive(true);
			pet_heal_spine_obj.SetActive(true);
			pet_heal_Image_top.color = new Color (1, 1, 1, 1);
			heal_per_obj.SetActive(true);
		}

		if(game_manager.pet_2_level == 0)
		{
			pet_magic_obj.SetActive(false);
			pet_skill_spine_obj.SetActive(false);
			pet_magic_Image_top.color = new Color (1, 1, 1, 0);
			magic_per_obj.SetActive(false);
		}
		else
		{
			pet_magic_obj.SetActive(true);
			pet_skill_spine_obj.SetActive(true);
			pet_magic_Image_top.color = new Color (1, 1, 1, 1);
			magic_per_obj.SetActive(true);
		}

		// Each friend object is active only while its game_manager flag is 1.
		if(game_manager.friend_1_get_bool == 1)
		{
			friend_1_obj.SetActive(true);
		}
		else
		{
			friend_1_obj.SetActive(false);
		}

		if(game_manager.friend_2_get_bool == 1)
		{
			friend_2_obj.SetActive(true);
		}
		else
		{
			friend_2_obj.SetActive(false);
		}

		if(game_manager.friend_3_get_bool == 1)
		{
			friend_3_obj.SetActive(true);
		}
		else
		{
			friend_3_obj.SetActive(false);
		}

		if(game_manager.friend_4_get_bool == 1)
		{
			friend_4_obj.SetActive(true);
		}
		else
		{
			friend_4_obj.SetActive(false);
		}

		if(game_manager.friend_5_get_bool == 1)
		{
			friend_5_obj.SetActive(true);
		}
		else
		{
			friend_5_obj.SetActive(false);
		}

		// Default spacing, then overrides for friend pairs. Later checks win, so with friends 1, 3
		// and 4 all owned friend 4 ends at 250, not 130.
		friend_1_x_pos = 180;
		friend_2_x_pos = 120;
		friend_3_x_pos = 180;
		friend_4_x_pos = 180;
		friend_5_x_pos = 140;

		// Friend 1 moves out to 250 whenever any other friend is owned, leaving the closer slots
		// to the others.
		if(game_manager.friend_1_get_bool == 1 && game_manager.friend_2_get_bool == 1)
		{
			friend_1_x_pos = 250;
		}

		if(game_manager.friend_1_get_bool == 1 && game_manager.friend_3_get_bool == 1)
		{
			friend_1_x_pos = 250;
		}

		if(game_manager.friend_1_get_bool == 1 && game_manager.friend_4_get_bool == 1)
		{
			friend_1_x_pos = 250;
		}

		if(game_manager.friend_1_get_bool == 1 && game_manager.friend_5_get_bool == 1)
		{
			friend_1_x_pos = 250;
		}
		
		// Friend 3 moves in to 120 when friend 1 or friend 4 is also owned.
		if(game_manager.friend_3_get_bool == 1 && game_manager.friend_1_get_bool == 1)
		{
			friend_3_x_pos = 120;
		}
		
		if(game_manager.friend_3_get_bool == 1 && game_manager.friend_4_get_bool == 1)
		{
			friend_3_x_pos = 120;
		}
		
		if(game_manager.friend_4_get_bool == 1 && game_manager.friend_1_get_bool == 1)
		{
			friend_4_x_pos = 130;
		}
		
		if(game_manager.friend_4_get_bool == 1 && game_manager.friend_3_get_bool == 1)
		{
			friend_4_x_pos = 250;
		}

		// A friend 3 still in its die animation is kept visible whatever its flag.
		if(friend_3_SkeletonAnimation.AnimationName == "duncan_die")
		{
			friend_3_obj.SetActive(true);
		}

		// Labels go back to their base values only at combo 0, so a running combo keeps its
		// charged percentages. For example with both bonuses at 5 they read 15% and 205%.
		if(game_manager.combo_count == 0)
		{
			heal_per.text = 10 + game_manager.pet_heal_bonus + "%";
			magic_per.text = 200 + game_manager.pet_skill_bonus + "%";
		}

		// The friend flags are 0/1 integers, so their sum is the owned count, 0 to 5.
		friend_total = game_manager.friend_1_get_bool + game_manager.friend_2_get_bool + game_manager.friend_3_get_bool + game_manager.friend_4_get_bool + game_manager.friend_5_get_bool;
	}

	public void state_friend_pos_up ()
	{
		// Saves every friend and pet position before the line-up below moves them.
		friend_1_x_pos_chk = friend_1_obj.transform.position.x;
		friend_2_x_pos_chk = friend_2_obj.transform.position.x;
		friend_3_x_pos_chk = friend_3_obj.transform.position.x;
		friend_4_x_pos_chk = friend_4_obj.transform.position.x;
		friend_5_x_pos_chk = friend_5_obj.transform.position.x;
		pet_1_x_pos_chk = pet_heal_spine_obj.transform.position.x;
		pet_1_y_pos_chk = pet_heal_spine_obj.transform.position.y;
		pet_2_x_pos_chk = pet_skill_spine_obj.transform.position.x;
		pet_2_y_pos_chk = pet_skill_spine_obj.transform.position.y;

		// Friends 1 to 4 start 200 units to the hero's left and friend 5 200 to his right; the
		// pets go 150 above him, 100 to each side.
		friend_1_obj.transform.position = new Vector3 (transform.position.x - 200, transform.position.y, 
			transform.position.z + 0.01f);
		friend_2_obj.transform.position = new Vector3 (transform.position.x - 200, transform.position.y, 
			transform.position.z + 0.01f);
		friend_3_obj.transform.position = new Vector3 (transform.position.x - 200, transform.position.y, 
			transform.position.z + 0.01f);
		friend_4_obj.transform.position = new Vector3 (transform.position.x - 200, transform.position.y, 
			transform.position.z + 0.01f);
		friend_5_obj.transform.position = new Vector3 (transform.position.x + 200, transform.position.y, 
			transform.position.z + 0.01f);

		
		// With friend 1 owned, friends 2, 3 and 4 move to the right side so they do not stack on
		// friend 1; friend 4 also moves right when friend 3 is owned.
		if(game_manager.friend_1_get_bool == 1 && game_manager.friend_2_get_bool == 1)
		{
			friend_2_obj.transform.position = new Vector3 (transform.position.x + 200, transform.position.y, 
				transform.position.z + 0.01f);
		}

		if(game_manager.friend_1_get_bool == 1 && game_manager.friend_3_get_bool == 1)
		{
			friend_3_obj.transform.position = new Vector3 (transform.position.x + 200, transform.position.y, 
				transform.position.z + 0.01f);
		}

		if(game_manager.friend_1_get_bool == 1 && game_manager.friend_4_get_bool == 1)
		{
			friend_4_obj.transform.position = new Vector3 (transform.position.x + 200, transform.position.y, 
				transform.position.z + 0.01f);
		}

		if(game_manager.friend_3_get_bool == 1 && game_manager.friend_4_get_bool == 1)
		{
			friend_4_obj.transform.position = new Vector3 (transform.position.x + 200, transform.position.y, 
				transform.position.z + 0.01f);
		}

		pet_heal_spine_obj.transform.position = new Vector3 (transform.position.x - 100, transform.position.y + 150, 
			transform.position.z - 0.01f);
		
		pet_skill_spine_obj.transform.position = new Vector3 (transform.position.x + 100, transform.position.y + 150, 
			transform.position.z - 0.01f);
	}

	public void state_friend_pos_down ()
	{
		// Restores the saved x only for friends, taking y from the hero; pets get their saved x
		// and y. All z values are set 0.01 from the hero.
		friend_1_obj.transform.position = new Vector3 (friend_1_x_pos_chk, transform.position.y, 
			transform.position.z + 0.01f);
		friend_2_obj.transform.position = new Vector3 (friend_2_x_pos_chk, transform.position.y, 
			transform.position.z + 0.01f);
		friend_3_obj.transform.position = new Vector3 (friend_3_x_pos_chk, transform.position.y, 
			transform.position.z + 0.01f);
		friend_4_obj.transform.position = new Vector3 (friend_4_x_pos_chk, transform.position.y, 
			transform.position.z + 0.01f);
		friend_5_obj.transform.position = new Vector3 (friend_5_x_pos_chk, transform.position.y, 
			transform.position.z + 0.01f);

		pet_heal_spine_obj.transform.position = new Vector3 (pet_1_x_pos_chk, pet_1_y_pos_chk, 
			transform.position.z + 0.01f);
		
		pet_skill_spine_obj.transform.position = new Vector3 (pet_2_x_pos_chk, pet_2_y_pos_chk, 
			transform.position.z + 0.01f);
	}

	public void player_ghost_enabled()
	{
		this_SkeletonGhost.ghostingEnabled = true;
	}

	public void player_act_ani ()
	{
		// The artifact heal runs on every call, even during the setup window below: one roll in
		// twenty heals a random 1 to 2.5 percent of max HP. For example 2.0 percent of 10000 max
		// HP gives 200 HP.
		if(game_manager.artifact_mammon == 1)
		{
			mammon_hp_get = Random.Range (0, 20);
			
			if(mammon_hp_get == 0)
			{
				mammon_hp_get_plus = Random.Range (1.0f, 2.5f);
				
				heal_plus = (long)Mathf.Round (game_manager.player_max_hp * (mammon_hp_get_plus * 0.01f));
				
				battle_ui_script.hp_player_now += heal_plus;
				
				battle_bottom_ui_set_battle_ui_script.hp_player_set ();
			}
		}

		//attack
		if(player_act_load_first == false)
		{
			// Any swing cancels a pending leave request, so chk_home_pop and the setup paths will
			// not open the home pop after it.
			home_pop_wait_obj.SetActive(false);

			// Pet meters and the summon counter charge only on swings while auto play is off, and
			// each pet meter only while that pet's level is 1.
			if(game_manager.pet_1_level == 1 && game_manager.auto_play == false)
			{
				heal_combo_count++;
			}

			if(game_manager.pet_2_level == 1 && game_manager.auto_play == false)
			{
				magic_combo_count++;
			}

			if(game_manager.auto_play == false)
			{
				summon_combo_count++;
			}

			battle_bottom_ui_set_battle_ui_script.fever_plus();

			sound_script.sound_singleton.sword_play ();
			
			damage_num_set_damage_num_script.damage_num_show ();
			
			// Marks this swing so monster_kill_chk plays the command-icon pulse. monster_kill_chk
			// is called after damage_num_show and reads battle_ui_script.hp_monster_now to choose
			// between hit and kill.
			player_act_command_act_chk_bool = true;
			
			monster_kill_chk ();
			
			attack_ani_step++ ;
			
			// Clearing the track first makes each tap restart the swing at once instead of
			// queueing behind the previous one.
			skeleton_ani.state.ClearTracks();
			
			// Steps 1 to 3 use sword effects 1, 2 and 4; step 4 uses effect 3 and wraps the
			// counter.
			if (attack_ani_step == 1) {
				skeleton_ani.state.SetAnimation (0, "attack_1", false);

				effect_manager_effect_script.sword_effect_1_show ();
			} else if (attack_ani_step == 2) {
				skeleton_ani.state.SetAnimation (0, "attack_2", false);

				effect_manager_effect_script.sword_effect_2_show ();
			} else if (attack_ani_step == 3) {
				skeleton_ani.state.SetAnimation (0, "attack_3", false);

				effect_manager_effect_script.sword_effect_4_show ();
			} else if (attack_ani_step == 4) {
				attack_ani_step = 0;
				
				skeleton_ani.state.SetAnimation(0, "attack_4", false);

				effect_manager_effect_script.sword_effect_3_show ();
			}

			effect_manager_effect_script.FX_hit ();
			
			StartCoroutine (combo_text_ani());
			
			// Against a boss big attack a swing animation is queued before the return to idle.
			if(monster_script.boss_big_attack == true)
			{
				skeleton_ani.state.AddAnimation(0, "swing", true, 0f);
			}
			
			skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
			
			// Refreshes the pet percentage labels after the counts changed above.
			pet_combo_set ();
		}
	}

	public void pet_combo_set()
	{
		// No label updates in auto play, where the counts do not grow either.
		if(game_manager.auto_play == false)
		{
			// A label is refreshed only at its resting size 25, so it is not rewritten while its
			// size animation plays.
			if(heal_per.resizeTextMaxSize == 25)
			{
				// Heal caps at 100 percent and the count is pulled back by one so it stays at the
				// cap. For example with bonus 5 and a count of 860: 10 + 5 + 86 = 101, so the
				// label shows 100% and the count drops to 859.
				if(10 + game_manager.pet_heal_bonus + (int)(heal_combo_count * 0.1f) > 100)
				{
					heal_per.text = "100%";
					heal_combo_count = heal_combo_count - 1;
				}
				else
				{
					heal_per.text = 10 + game_manager.pet_heal_bonus + (int)(heal_combo_count * 0.1f) + "%";
				}
			}

			if(magic_per.resizeTextMaxSize == 25)
			{
				// Magic caps at 9999 percent the same way. With bonus 0 and a count of 9800: 200 +
				// 9800 = 10000, so the label shows 9999% and the count drops to 9799.
				if(200 + game_manager.pet_skill_bonus + magic_combo_count > 9999)
				{
					magic_per.text = "9999%";
					magic_combo_count = magic_combo_count - 1;
				}

				// The magic label changes only on multiples of ten, so it climbs in steps of 10
				// percent.
				if(magic_combo_count % 10 == 0)
				{
					magic_per.text = 200 + game_manager.pet_skill_bonus + magic_combo_count + "%";
				}
			}
		}
	}

	void exp_plus_set ()
	{
		// Experience is a share of the current monster's HP that shrinks as stages rise, from 15
		// percent below stage 51 down to 0.015 percent from stage 601. For example a 1,000,000 HP
		// monster on stage 320 gives 1,000,000 × 0.01 = 10,000.
		if(game_manager.stage_num >= 601)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.00015f);
		}
		else if(game_manager.stage_num >= 551)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.0003f);
		}
		else if(game_manager.stage_num >= 501)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.0006f);
		}
		else if(game_manager.stage_num >= 451)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.0012f);
		}
		else if(game_manager.stage_num >= 401)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.0025f);
		}
		else if(game_manager.stage_num >= 351)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.005f);
		}
		else if(game_manager.stage_num >= 301)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.01f);
		}
		else if(game_manager.stage_num >= 251)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.02f);
		}
		else if(game_manager.stage_num >= 201)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.04f);
		}
		else if(game_manager.stage_num >= 151)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.07f);
		}
		else if(game_manager.stage_num >= 101)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.1f);
		}
		else if(game_manager.stage_num >= 51)
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.13f);
		}
		else
		{
			exp_plus = (long)Mathf.Round (monster_script.monster_hp * 0.15f);
		}
	}

	public void monster_kill_chk ()
	{
		// HP at or below 0 counts as a kill.
		if(battle_ui_script.hp_monster_now <= 0)
		{
			// Each kill rerolls both pet factors from 2 to 9, changing their offsets and speeds.
			ran_pet_skill_speed = Random.Range (2, 10);
			ran_pet_heal_speed = Random.Range (2, 10);
			
			// Sub-stage 5 with now_monster_num 0 is the boss; battle_next_coroutine sets that pair
			// before the boss appears. While intro_chk is not 100, a dead boss is not handled
			// here.
			if(game_manager.stage_sub_num == 5 && monster_script.now_monster_num == 0)
			{
				if(game_manager.intro_chk == 100)
				{
					monster_set_monster_script.boss_die ();

					StartCoroutine (camera_shake_kill ());
					
					get_set_gold_get_script.item_drop ();
					
					battle_bottom_ui_set_battle_ui_script.hp_boss_die ();

					// Boss experience uses a bonus factor ten times the normal one, and a boss
					// dungeon adds none. For example 5000 base with exp_bonus 5: (long)(5 × 0.4) =
					// 2, so 5000 + 10000 = 15000, doubled to 30000 with artifact_shop_4.
					if(dungeon_start_boss_bool == false)
					{
						exp_plus = exp_plus + (exp_plus * (long)(game_manager.exp_bonus * 0.4f));

						if(game_manager.artifact_shop_4 == 1)
						{
							exp_plus = exp_plus * 2;
						}
						
						game_manager.player_now_exp = game_manager.player_now_exp + exp_plus;
					}

					archive_script.monster_kill_count_2++;

					battle_bottom_ui_set_battle_ui_script.player_exp_set ();

					effect_manager_effect_script.kill_effect_show ();
					effect_manager_effect_script.kill_effect_show ();

					sound_script.sound_singleton.kill_play_boss_many_play ();
					
					// stage_clear picks the king-boss or the normal clear coroutine; command_start
					// is closed right after so no further tap reaches the dead boss.
					stage_clear ();
					
					game_manager.command_start = false;
				}
			}
			else
			{
				// A magic kill (skill_attack_bool set) skips the forward step and the run
				// animations but still pays out below.
				if(skill_attack_bool == false)
				{
					if(player_act_command_act_chk_bool == true)
					{
						command_shake ();
						
						player_act_command_act_chk_bool = false;
					}

					// The target moves 150 units after a kill, or 100 during fever.
					if(battle_ui_script.fever_bool == true)
					{
						player_taget_x = player_taget_x + 100;
					}
					else
					{
						player_taget_x = player_taget_x + 150;
					}

					// The hero's run plays once with idle queued after it. Friends standing idle
					// get a run, another run entry after 0.5 s, then idle.
					skeleton_ani.state.SetAnimation(0, "run", false);
					skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
					
					if(game_manager.friend_1_get_bool == 1 && friend_1_SkeletonAnimation.AnimationName == "m_idle")
					{
						friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
						friend_1_SkeletonAnimation.state.AddAnimation(0, "m_run", true, 0.5f);
						friend_1_SkeletonAnimation.state.AddAnimation(0, "m_idle", true, 0f);
					}
					
					if(game_manager.friend_2_get_bool == 1 && friend_2_SkeletonAnimation.AnimationName == "g_idle")
					{
						friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
						friend_2_SkeletonAnimation.state.AddAnimation(0, "g_run", true, 0.5f);
						friend_2_SkeletonAnimation.state.AddAnimation(0, "g_idle", true, 0f);
					}
					
					if(game_manager.friend_3_get_bool == 1 && friend_3_SkeletonAnimation.AnimationName == "duncan_idle")
					{
						friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
						friend_3_SkeletonAnimation.state.AddAnimation(0, "duncan_run", true, 0.5f);
						friend_3_SkeletonAnimation.state.AddAnimation(0, "duncan_idle", true, 0f);
					}
					
					if(game_manager.friend_4_get_bool == 1 && friend_4_SkeletonAnimation.AnimationName == "aron_idle")
					{
						friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
						friend_4_SkeletonAnimation.state.AddAnimation(0, "aron_run", true, 0.5f);
						friend_4_SkeletonAnimation.state.AddAnimation(0, "aron_idle", true, 0f);
					}
					
					// Friend 5 gets a single run before idle, without the extra 0.5 s run entry
					// the other friends queue.
					if(game_manager.friend_5_get_bool == 1 && friend_5_SkeletonAnimation.AnimationName == "orc_idle")
					{
						friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);
						friend_5_SkeletonAnimation.state.AddAnimation(0, "orc_idle", true, 0f);
					}
					
					if(game_manager.summon_active_bool == true)
					{
						summon_walk_idle ();
					}
				}

				effect_manager_effect_script.kill_effect_show ();
				
				sound_script.sound_singleton.kill_play ();
				
				battle_ui_script.monstart_attack_x_pos = 68;

				StartCoroutine (camera_shake_kill ());

				// Normal dungeons use dungeon_drop instead of the usual item drop.
				if(dungeon_start_normal_bool == true)
				{
					get_set_gold_get_script.dungeon_drop ();
				}
				else
				{
					get_set_gold_get_script.item_drop ();
				}

				// The normal kill bonus truncates exp_bonus × 0.04 to a whole multiplier. For
				// example exp_bonus 25 gives (long)1.0 = 1 and doubles exp_plus, while exp_bonus
				// 20 gives (long)0.8 = 0 and adds nothing.
				exp_plus = exp_plus + (exp_plus * (long)(game_manager.exp_bonus * 0.04f));

				if(game_manager.artifact_shop_4 == 1)
				{
					exp_plus = exp_plus * 2;
				}

				game_manager.player_now_exp = game_manager.player_now_exp + exp_plus;

				archive_script.monster_kill_count++;
				
				battle_bottom_ui_set_battle_ui_script.player_exp_set ();
				battle_bottom_ui_set_battle_ui_script.hp_monster_set ();
				// monster_set brings in the next monster after experience and the UI are updated.
				monster_set_monster_script.monster_set ();
			}
		}
		else
		{
			// Plain hit: the monster takes damage and the party creeps forward 20 units, friends
			// playing a short walk if they were idle.
			if(player_act_command_act_chk_bool == true)
			{
				command_shake_2 ();
				
				player_act_command_act_chk_bool = false;
			}

			monster_set_monster_script.monster_damage ();

			if(skill_attack_bool == false)
			{
				player_taget_x = player_taget_x + 20;
				
				if(game_manager.friend_1_get_bool == 1 && friend_1_SkeletonAnimation.AnimationName == "m_idle")
				{
					friend_1_SkeletonAnimation.state.SetAnimation(0, "m_b_walk", true);
					friend_1_SkeletonAnimation.state.AddAnimation(0, "m_idle", true, 0f);
				}
				
				if(game_manager.friend_2_get_bool == 1 && friend_2_SkeletonAnimation.AnimationName == "g_idle")
				{
					friend_2_SkeletonAnimation.state.SetAnimation(0, "g_b_walk", true);
					friend_2_SkeletonAnimation.state.AddAnimation(0, "g_idle", true, 0f);
				}
				
				if(game_manager.friend_3_get_bool == 1 && friend_3_SkeletonAnimation.AnimationName == "duncan_idle")
				{
					friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_b_walk", true);
					friend_3_SkeletonAnimation.state.AddAnimation(0, "duncan_idle", true, 0f);
				}
				
				if(game_manager.friend_4_get_bool == 1 && friend_4_SkeletonAnimation.AnimationName == "aron_idle")
				{
					friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_b_walk", true);
					friend_4_SkeletonAnimation.state.AddAnimation(0, "aron_idle", true, 0f);
				}
				
				if(game_manager.friend_5_get_bool == 1 && friend_5_SkeletonAnimation.AnimationName == "orc_idle")
				{
					friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_b_walk", true);
					friend_5_SkeletonAnimation.state.AddAnimation(0, "orc_idle", true, 0f);
				}
				
				if(game_manager.summon_active_bool == true)
				{
					summon_walk_idle ();
				}
			}
		}

		// Cleared on every path, so a magic strike affects only this one call.
		skill_attack_bool = false;
	}

	public void player_damage_ani ()
	{
		// A miss ends the combo and the summon count; the label shows MISS! only outside auto
		// play.
		game_manager.combo_count = 0;
		summon_combo_count = 0;
		
		if(game_manager.auto_play == false)
		{
			combo_text_text.text = "MISS!";
		}

		monster_set_monster_script.monster_attack ();
		StartCoroutine (player_damage_ani_corou ());

		// The pet meters lose 30 taps each, clamped at 0. For example a heal count of 47 drops to
		// 17 and its label falls to 10 + bonus + 1.
		heal_combo_count = heal_combo_count - 30;
		magic_combo_count = magic_combo_count - 30;

	
		if(heal_combo_count <= 0)
		{
			heal_combo_count = 0;
		}

		if(magic_combo_count <= 0)
		{
			magic_combo_count = 0;
			chk_magic_combo_count = 0;
		}
		else
		{
			// Rounds the magic charge to tens for the label. For example, a count of 47 gives 5,
			// shown as 200 + bonus + 50.
			chk_magic_combo_count = Mathf.Round (magic_combo_count * 0.1f);
		}

		heal_per.text = 10 + game_manager.pet_heal_bonus + (int)(heal_combo_count * 0.1f) + "%";
		magic_per.text = 200 + game_manager.pet_skill_bonus + (chk_magic_combo_count*10) + "%";
	}

	IEnumerator player_damage_ani_corou ()
	{
		// A boss big attack delays the hit reaction by 0.25 s.
		if(monster_script.boss_big_attack == true)
		{
			yield return new WaitForSeconds (0.25f);
		}

		skeleton_ani.state.SetAnimation(0, "damage", true);
		skeleton_ani.state.AddAnimation(0, "idle", true, 0f);

		effect_manager_effect_script.player_damage_FX_show ();

		sound_script.sound_singleton.player_hit_play ();
		
		// A leave request is retried 0.7 s after the hit.
		StartCoroutine (chk_home_pop());

		if(game_manager.auto_play == true)
		{
			StartCoroutine (auto_play_damage_delay());
		}
	}

	/// <summary>
	/// Pauses auto play for 1.01 s after a hit so the damage animation is not overwritten by the
	/// next auto swing. auto_play_true_chk marks that auto play should resume; it does not when
	/// the player stopped it (which clears the mark), another path already resumed it, the hero
	/// went home or died in the meantime.
	/// </summary>
	IEnumerator auto_play_damage_delay ()
	{
		game_manager.auto_play = false;
		monster_script.auto_play_true_chk = true;
		
		yield return new WaitForSeconds (1.01f);
		
		if(monster_script.auto_play_true_chk == true && game_manager.battle_start == true && skeleton_ani.AnimationName != "die")
		{
			monster_script.auto_play_true_chk = false;
			game_manager.auto_play = true;
			
			StartCoroutine (auto_play_start());
		}
	}

	IEnumerator chk_home_pop ()
	{
		// battle_out_pop_open accepts the request when commands are open, the hero is dead or the
		// damage animation is still playing.
		yield return new WaitForSeconds (0.7f);

		if(home_pop_wait_obj.activeSelf == true)
		{
			battle_out_pop_open ();
		}
	}

	public void player_die_ani ()
	{
		// A death during auto play is remembered in auto_play_true_chk, which player_die_slow and
		// game_continue_corou read to restart or resume auto play.
		if(game_manager.auto_play == true)
		{
			monster_script.auto_play_true_chk = true;
		}

		game_manager.auto_play = false;

		summon_combo_count = 0;
		
		monster_script.command_attack_time_bar_speed = 2.5f;

		game_manager.command_start = false;

		monster_set_monster_script.monster_attack ();
		
		StartCoroutine (combo_text_ani());
		
		StartCoroutine (player_die_slow());
		
		// Moves the hero to z 0; game_continue_corou restores z -7 after a revival.
		transform.position = new Vector3 (transform.position.x, transform.position.y, 0f);
	}

	IEnumerator player_die_slow () 
	{
		sound_script.sound_singleton.player_hit_play ();

		effect_manager_effect_script.player_damage_FX_show ();

		if(monster_script.boss_big_attack == true)
		{
			yield return new WaitForSeconds (0.2f);
		}
		else
		{
			yield return new WaitForSeconds (0.1f);
		}

		skeleton_ani.state.SetAnimation(0, "die", false);

		// WaitForSeconds counts scaled time, so at timeScale 0.1 the 0.2 s wait lasts about 2 s of
		// real time.
		Time.timeScale = 0.1f;

		yield return new WaitForSeconds (0.2f);

		Time.timeScale = 1;

		game_manager.command_start = false;

		// During the intro the event script takes over the death.
		if(game_manager.intro_chk < 100)
		{
			event_manager_event_script.intro_3_player_die_start();
		}

		yield return new WaitForSeconds (0.8f);

		// After the intro: a free revival from artifact_shop_1 once per run, else a restart at
		// sub-stage 4 if auto play was on and auto_play_boss_die is still false, else the continue
		// pop.
		if(game_manager.intro_chk == 100)
		{
			if(game_manager.artifact_shop_1 == 1 && game_auto_revival_count == 0)
			{
				game_auto_revival_count = 1;

				StartCoroutine (game_continue_corou());
			}
			else if(monster_script.auto_play_true_chk == true && game_manager.auto_play_boss_die == false)
			{
				battle_restart ();
			}
			else
			{
				continue_pop_open ();
			}
		}
	}




	IEnumerator combo_text_ani ()
	{

		// A summon check runs on each combo animation from combo 20 upward while none is active;
		// summon_chk itself compares the separate summon_combo_count.
		if(game_manager.summon_active_bool == false && game_manager.combo_count >= 20)
		{
			summon_chk ();
		}

		// Milestone words appear only on the exact counts 50, 100, 200, 300, 400 and 500.
		if(game_manager.combo_count == 50)
		{
			combo_text_2_text.text = "GOOD";
			StartCoroutine (combo_text_2_ani ());
		}
		else if(game_manager.combo_count == 100)
		{
			combo_text_2_text.text = "NICE";
			StartCoroutine (combo_text_2_ani ());
		}
		else if(game_manager.combo_count == 200)
		{
			combo_text_2_text.text = "GREAT!";
			StartCoroutine (combo_text_2_ani ());
		}
		else if(game_manager.combo_count == 300)
		{
			combo_text_2_text.text = "COOL!";
			StartCoroutine (combo_text_2_ani ());
		}
		else if(game_manager.combo_count == 400)
		{
			combo_text_2_text.text = "AWESOME!";
			StartCoroutine (combo_text_2_ani ());
		}
		else if(game_manager.combo_count == 500)
		{
			combo_text_2_text.text = "FANTASTIC!";
			StartCoroutine (combo_text_2_ani ());
		}
		
		// Pops the combo label to 1.3 and back to 1 in four 0.03 s steps.
		combo_text_obj.transform.localScale  = new Vector3 (1.3f,1.3f,1f);
		
		yield return wait_003;
		
		combo_text_obj.transform.localScale  = new Vector3 (1.2f,1.2f,1f);
		
		yield return wait_003;
		
		combo_text_obj.transform.localScale  = new Vector3 (1.1f,1.1f,1f);
		
		yield return wait_003;
		
		combo_text_obj.transform.localScale  = new Vector3 (1.05f,1.05f,1f);
		
		yield return wait_003;
		
		combo_text_obj.transform.localScale  = new Vector3 (1f,1f,1f);
		
		yield return wait_01;
		
		yield return wait_01;
		
		yield return wait_01;
	}

	IEnumerator combo_text_2_ani ()
	{
		// Grows to 1.3, settles at 1 for 0.5 s, then shrinks to 0 in 0.03 s steps, leaving the
		// label collapsed.
		combo_text_2_obj.transform.localScale  = new Vector3 (1.3f,1.3f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (1.2f,1.2f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (1.1f,1.1f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (1.05f,1.05f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (1f,1f,1f);
		
		yield return wait_01;
		
		yield return wait_01;
		
		yield return wait_01;
		
		yield return wait_01;
		
		yield return wait_01;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (0.9f,0.9f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (0.8f,0.8f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (0.7f,0.7f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (0.5f,0.5f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (0.3f,0.3f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (0.1f,0.1f,1f);
		
		yield return wait_003;
		
		combo_text_2_obj.transform.localScale  = new Vector3 (0f,0f,1f);
	}
	
	public void combo_text_3_ani_start ()
	{
		StartCoroutine (combo_text_3_ani ());
	}
	
	IEnumerator combo_text_3_ani ()
	{
		combo_text_3_obj.transform.localScale  = new Vector3 (1.3f,1.3f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (1.2f,1.2f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (1.1f,1.1f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (1.05f,1.05f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (1f,1f,1f);
		
		yield return wait_01;
		
		yield return wait_01;
		
		yield return wait_01;
		
		yield return wait_01;
		
		yield return wait_01;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (0.9f,0.9f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (0.8f,0.8f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (0.7f,0.7f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (0.5f,0.5f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (0.3f,0.3f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (0.1f,0.1f,1f);
		
		yield return wait_003;
		
		combo_text_3_obj.transform.localScale  = new Vector3 (0f,0f,1f);
		
		yield return wait_01;
		
		yield return wait_01;
		
		yield return wait_01;
		
		// Clears monster_script.boss_big_attack about 1.1 s after the label starts, which ends the
		// extra swing and delays that flag adds in player_act_ani, player_damage_ani_corou and
		// player_die_slow.
		monster_script.boss_big_attack = false;
	}

	public void skill_attack ()
	{
		// Magic needs open commands, no command step in progress and an empty cooldown label,
		// which pet_magic_count_start empties when the 10 s cooldown ends.
		if(game_manager.command_start == true && game_manager.command_attack_step == 0 && pet_2_count_text.text == string.Empty)
		{
			pet_magic_Image.sprite = pet_magic_sprite_script.sprite_img [0];
			pet_magic_Image_top.sprite = pet_magic_sprite_script_top.sprite_img [0];
			
			StartCoroutine (pet_magic_count_start ());
			
			archive_script.magic_count++;
				
			//attack
			skill_attack_bool = true;
			
			battle_ui_script.monstart_attack_x_pos = 68;
			
			effect_manager_effect_script.lightning_effect_show ();
			
			damage_num_set_damage_num_script.damage_num_show ();
			// Nero's accessories (dark item "j"): a second strike right after the first.
			if(game_manager.pet_2_up == 1)
			{
				damage_num_set_damage_num_script.damage_num_show ();
			}
			
			// monster_kill_chk handles the result like a swing, minus the forward step.
			monster_kill_chk ();
			
			// The strike briefly sets monster_kill_bool for a fast zoom and then animates the
			// magic label.
			StartCoroutine (skill_zoom ());

			StartCoroutine (magic_per_size_corou());
		}
	}

	IEnumerator skill_zoom ()
	{
		// Flashes the background white and holds the fast zoom for 0.1 s.
		effect_manager_effect_script.bg_white_on_void ();
		
		monster_kill_bool = true;
		
		yield return wait_01;
		
		monster_kill_bool = false;
	}

	IEnumerator magic_per_size_corou ()
	{
		// While the size is above 25 pet_combo_set leaves the label alone.
		magic_per.resizeTextMaxSize = 40;

		yield return wait_003;

		magic_per.resizeTextMaxSize = 43;

		yield return wait_003;

		magic_per.resizeTextMaxSize = 46;

		yield return wait_003;

		magic_per.resizeTextMaxSize = 48;

		yield return wait_003;

		magic_per.resizeTextMaxSize = 50;

		yield return new WaitForSeconds (0.5f);

		magic_per.resizeTextMaxSize = 48;

		yield return wait_003;
		
		magic_per.resizeTextMaxSize = 46;
		
		yield return wait_003;
		
		magic_per.resizeTextMaxSize = 43;
		
		yield return wait_003;
		
		magic_per.resizeTextMaxSize = 35;
		
		yield return wait_003;
		
		magic_per.resizeTextMaxSize = 30;
		
		yield return wait_003;
		
		magic_per.resizeTextMaxSize = 25;

		// Taps during the roughly 0.77 s animation still raise the count and are discarded here
		// with the rest of the spent charge.
		magic_combo_count = 0;
		magic_per.text = 200 + game_manager.pet_skill_bonus + magic_combo_count + "%";
	}

	/// <summary>
	/// Heals the same percentage the label shows, using the truncated value. For example, with
	/// bonus 5, combo 100 and max HP 8000: (10 + 5 + 10)% of 8000 = 2000 HP. It is refused while
	/// dead or while the 10 s cooldown label shows a number. Pudy's Helm adds 10 beyond the label.
	/// </summary>
	public void skill_heal ()
	{
		//heal
		if(game_manager.command_attack_step == 0 && pet_1_count_text.text == string.Empty && battle_ui_script.hp_player_now > 0)
		{
			// Icons switch to the cooldown sprite, and the 10 s countdown and heal effect start.
			pet_heal_Image.sprite = pet_heal_sprite_script.sprite_img [0];
			pet_heal_Image_top.sprite = pet_heal_sprite_script_top.sprite_img [0];
			
			StartCoroutine (pet_heal_count_start ());
			StartCoroutine (pet_heal_effect_start ());
			
			archive_script.heal_count++;
			
			heal_plus = 10 + game_manager.pet_heal_bonus;
			// Pudy's Helm (dark item "k") heals 10% of max HP more.
			if(game_manager.pet_1_up == 1)
			{
				heal_plus = heal_plus + 10;
			}

			heal_plus = heal_plus + (int)(heal_combo_count * 0.1f);
			
			heal_plus = (long)Mathf.Round(game_manager.player_max_hp * (heal_plus * 0.01f));
			
			battle_ui_script.hp_player_now = battle_ui_script.hp_player_now + heal_plus;
			
			StartCoroutine(heal_per_size_corou());
			
			battle_bottom_ui_set_battle_ui_script.hp_player_set ();
			
			damage_num_set_damage_num_script.heal_start ();
		}
	}

	IEnumerator heal_per_size_corou ()
	{
		// Same grow-and-shrink as the magic label, about 0.83 s long; while the size is above 25
		// pet_combo_set leaves the text alone.
		heal_per.resizeTextMaxSize = 40;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 43;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 46;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 48;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 50;
		
		yield return new WaitForSeconds (0.5f);
		
		heal_per.resizeTextMaxSize = 49;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 48;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 47;
		
		yield return wait_003;

		heal_per.resizeTextMaxSize = 46;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 43;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 35;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 30;
		
		yield return wait_003;
		
		heal_per.resizeTextMaxSize = 25;
		
		// Uses Mathf.Round here while the heal uses truncation. pet_heal_effect_start has already
		// zeroed the combo by this point, so the label shows 10 + bonus.
		heal_per.text = 10 + game_manager.pet_heal_bonus + Mathf.Round (heal_combo_count * 0.1f) + "%";
	}

	IEnumerator pet_magic_count_start ()
	{
		sound_script.sound_singleton.thunder_play ();

		// Queues a swing and idle after whatever the hero is playing.
		skeleton_ani.state.AddAnimation(0, "swing", true, 0f);
		skeleton_ani.state.AddAnimation(0, "idle", true, 0f);

		// The label counts 10 down to 1, one step a second, then empties; an empty label is what
		// skill_attack checks before allowing the next strike.
		pet_2_count = 10;
		
		while(true)
		{
			pet_2_count_text.text = pet_2_count.ToString();
			
			// Returning home (phase 5) ends the cooldown early.
			if(battle_ready == 5)
			{
				pet_magic_Image.sprite = pet_magic_sprite_script.sprite_img [1];
				pet_magic_Image_top.sprite = pet_magic_sprite_script_top.sprite_img [1];
				pet_2_count_text.text = string.Empty;
				break;
			}
			
			if(pet_2_count == 0)
			{
				pet_magic_Image.sprite = pet_magic_sprite_script.sprite_img [1];
				pet_magic_Image_top.sprite = pet_magic_sprite_script_top.sprite_img [1];
				pet_2_count_text.text = string.Empty;
				break;
			}
			
			
			yield return new WaitForSeconds (1.0f);
			
			pet_2_count = pet_2_count - 1;
		}
	}

	IEnumerator pet_heal_effect_start ()
	{
		sound_script.sound_singleton.heal_play ();

		heal_effect_SpriteRenderer.color = new Color (1, 1, 1, 1);

		while(true)
		{
			// Shows one sprite frame every 0.03 s; after the last frame it hides the effect,
			// rewinds the frame index and zeroes the heal combo.
			if(heal_ani_count == heal_effect_sprite_script.sprite_img.Length)
			{
				heal_ani_count = 0;
				heal_effect_SpriteRenderer.color = new Color (1, 1, 1, 0);
				heal_combo_count = 0;
				break;
			}

			heal_effect_SpriteRenderer.sprite = heal_effect_sprite_script.sprite_img [heal_ani_count];
			heal_ani_count++;
			yield return wait_003;
		}
	}


	IEnumerator pet_heal_count_start ()
	{
		// Counts 10 down to 1 once a second and then empties the label, or stops early once the
		// party is home in phase 5.
		pet_1_count = 10;
		
		while(true)
		{
			pet_1_count_text.text = pet_1_count.ToString();

			if(battle_ready == 5)
			{
				pet_heal_Image.sprite = pet_heal_sprite_script.sprite_img [1];
				pet_heal_Image_top.sprite = pet_heal_sprite_script_top.sprite_img [1];
				pet_1_count_text.text = string.Empty;
				break;
			}

			if(pet_1_count == 0)
			{
				pet_heal_Image.sprite = pet_heal_sprite_script.sprite_img [1];
				pet_heal_Image_top.sprite = pet_heal_sprite_script_top.sprite_img [1];
				pet_1_count_text.text = string.Empty;
				break;
			}
			
			
			yield return new WaitForSeconds (1.0f);
			
			pet_1_count = pet_1_count - 1;
		}
	}

	IEnumerator friend_1_attack_corou()
	{
		if(friend_1_activate_bool == false)
		{
			friend_1_activate_bool = true;
			
			while(true)
			{
				// The loop ends as soon as friend 1 is no longer owned or the fight leaves phase
				// 1.
				if(game_manager.friend_1_get_bool == 0)
				{
					break;
				}
				
				// Two waits per attack, each 1.25 s minus 0.01 per level of artifacts 24 and 22.
				// For example levels 10 and 5 make each wait 1.25 − 0.10 − 0.05 = 1.1 s, an attack
				// every 2.2 s.
				yield return new WaitForSeconds (1.25f - 2 * game_manager.artifact_24_level * 0.005f - 2 * game_manager.artifact_22_level * 0.005f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds (1.25f - 2 * game_manager.artifact_24_level * 0.005f - 2 * game_manager.artifact_22_level * 0.005f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				// No attack while running to the next monster or after a stage clear; the loop
				// keeps cycling and tries again next time.
				if(player_go_right_bool == false && event_chk_bool == false)
				{
					StartCoroutine (friend_1_effect_show ());
				}
			}
		}
	}

	IEnumerator friend_1_effect_show()
	{
		// The attack animation starts only in live combat: monster alive, hero alive, normal time,
		// phase 1 and open commands.
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true)
		{
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_attack", false);
			friend_1_SkeletonAnimation.state.AddAnimation(0, "m_idle", true, 0);
			f_1_act_bool = true;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		// 0.5 s later the same checks run again and the flag must still be set, so damage lands
		// only if the fight is still live after the wind-up.
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true && f_1_act_bool == true)
		{
			f_1_act_bool = false;

			effect_manager_effect_script.FX_hit ();

			monster_set_monster_script.monster_damage ();

			sound_script.sound_singleton.player_hit_play ();

			damage_num_set_damage_num_script.damage_num_friend_1 ();

			monster_kill_chk ();
		}
	}

	IEnumerator friend_2_attack_corou()
	{
		if(friend_2_activate_bool == false)
		{
			friend_2_activate_bool = true;
			
			while(true)
			{
				if(game_manager.friend_2_get_bool == 0)
				{
					break;
				}
				
				// Three waits per attack, each 1.1 s minus 0.0066 per artifact level. For example
				// levels 10 and 5 give 1.1 − 0.066 − 0.033 = 1.001 s per wait, an attack about
				// every 3 s.
				yield return new WaitForSeconds ((1.1f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds ((1.1f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds ((1.1f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				if(player_go_right_bool == false && event_chk_bool == false)
				{
					StartCoroutine (friend_2_effect_show ());
				}
			}
		}
	}
	
	IEnumerator friend_2_effect_show()
	{
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true)
		{
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_attack", false);
			friend_2_SkeletonAnimation.state.AddAnimation(0, "g_idle", true, 0);
			f_2_act_bool = true;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true && f_2_act_bool == true)
		{
			effect_manager_effect_script.FX_hit ();

			f_2_act_bool = false;

			monster_set_monster_script.monster_damage ();

			sound_script.sound_singleton.player_hit_play ();

			damage_num_set_damage_num_script.damage_num_friend_2 ();

			monster_kill_chk ();
		}
	}

	IEnumerator friend_3_attack_corou()
	{
		if(friend_3_activate_bool == false)
		{
			friend_3_activate_bool = true;
			
			while(true)
			{
				if(game_manager.friend_3_get_bool == 0)
				{
					break;
				}
				
				// Waits of 1.1, 1.0 and 1.0 s, each reduced by 0.0066 per artifact level, so about
				// 3.1 s per attack with no artifacts.
				yield return new WaitForSeconds ((1.1f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds ((1f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds ((1f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				if(player_go_right_bool == false && event_chk_bool == false)
				{
					StartCoroutine (friend_3_effect_show ());
				}
			}
		}
	}
	
	IEnumerator friend_3_effect_show()
	{
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true)
		{
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_attack", false);
			friend_3_SkeletonAnimation.state.AddAnimation(0, "duncan_idle", true, 0);
			f_3_act_bool = true;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true && f_3_act_bool == true)
		{
			f_3_act_bool = false;

			effect_manager_effect_script.FX_hit ();

			monster_set_monster_script.monster_damage ();

			sound_script.sound_singleton.player_hit_play ();

			damage_num_set_damage_num_script.damage_num_friend_3 ();

			monster_kill_chk ();
		}
	}

	IEnumerator friend_4_attack_corou()
	{
		if(friend_4_activate_bool == false)
		{
			friend_4_activate_bool = true;
			
			while(true)
			{
				if(game_manager.friend_4_get_bool == 0)
				{
					break;
				}
				
				// Waits of 1.2, 1.1 and 1.1 s with the same artifact reduction, 3.4 s per attack
				// with none.
				yield return new WaitForSeconds ((1.2f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds ((1.1f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds ((1.1f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				if(player_go_right_bool == false && event_chk_bool == false)
				{
					StartCoroutine (friend_4_effect_show ());
				}
			}
		}
	}

	IEnumerator friend_4_effect_show()
	{
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true)
		{
			// Spacing under 200 (130 or 180 from friend_show_chk) uses the short attack animation;
			// the far slot at 250 uses the long one.
			if(friend_4_x_pos < 200)
			{
				friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_s_attack", false);
			}
			else
			{
				friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_attack", false);
			}
			
			friend_4_SkeletonAnimation.state.AddAnimation(0, "aron_idle", true, 0);
			f_4_act_bool = true;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true && f_4_act_bool == true)
		{
			f_4_act_bool = false;

			effect_manager_effect_script.FX_hit ();

			monster_set_monster_script.monster_damage ();
			sound_script.sound_singleton.player_hit_play ();

			damage_num_set_damage_num_script.damage_num_friend_4 ();

			monster_kill_chk ();
		}
	}

	IEnumerator friend_5_attack_corou()
	{
		if(friend_5_activate_bool == false)
		{
			friend_5_activate_bool = true;
			
			while(true)
			{
				if(game_manager.friend_5_get_bool == 0)
				{
					break;
				}
				
				// Three waits of 1.2 s with the same artifact reduction, 3.6 s per attack with
				// none.
				yield return new WaitForSeconds ((1.2f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds ((1.2f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}
				
				yield return new WaitForSeconds ((1.2f - 2 * game_manager.artifact_24_level * 0.0033f) - 2 * game_manager.artifact_22_level * 0.0033f);
				
				if(battle_ready != 1)
				{
					break;
				}

				if(player_go_right_bool == false && event_chk_bool == false)
				{
					StartCoroutine (friend_5_effect_show ());
				}
			}
		}
	}
	

	IEnumerator friend_5_effect_show()
	{
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true)
		{
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_attack_2", false);
			friend_5_SkeletonAnimation.state.AddAnimation(0, "orc_idle", true, 0);
			f_5_act_bool = true;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true && f_5_act_bool == true)
		{
			f_5_act_bool = false;

			effect_manager_effect_script.FX_hit ();

			monster_set_monster_script.monster_damage ();

			sound_script.sound_singleton.player_hit_play ();

			damage_num_set_damage_num_script.damage_num_friend_5 ();

			monster_kill_chk ();
		}
	}
	
	public void battle_restart()
	{
		StartCoroutine (battle_restart_corou ());
	}

	IEnumerator battle_restart_corou ()
	{
		// Shows the auto-play boss marker and puts "Auto Play" in the combo label.
		auto_play_text_1.SetActive (false);
		auto_play_text_2.SetActive (true);
		auto_play_boss_icon.SetActive (true);
		combo_text_text.text = "Auto Play";

		// The run restarts from sub-stage 4, and auto_play_boss_die records that this restart was
		// used.
		game_manager.stage_sub_num = 4;
		game_manager.auto_play_boss_die = true;
		
		StartCoroutine (boss_music_off ());
		
		bg_col_bg_repeat_script.bg_dark ();
		
		// Clearing the guards lets the friend loops started near the end of this coroutine run
		// again.
		friend_1_activate_bool = false;
		friend_2_activate_bool = false;
		friend_3_activate_bool = false;
		friend_4_activate_bool = false;
		friend_5_activate_bool = false;

		game_manager.command_start = false;
		game_manager.battle_start = false;
		
		transform.position = new Vector3 (transform.position.x, transform.position.y, -9f);
		bg_black_bg_obj.transform.position = new Vector3 (transform.position.x, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
		bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, 0);
		
		transform.position = new Vector3 (transform.position.x, transform.position.y, -1f);
		
		// Phase 4 fades the overlay in; Update moves the hero left in this phase only while
		// player_hp_percent is above 0.
		battle_ready = 4;
		
		yield return new WaitForSeconds (0.9f);
		
		skeleton_ani.state.SetAnimation (0, "run", true);
		
		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);
		
		// Full HP and monster slot 1, so monster_kill_chk treats the next monster as a normal one.
		battle_ui_script.hp_player_now = game_manager.player_max_hp;
		battle_bottom_ui_set_battle_ui_script.hp_player_set ();

		monster_script.now_monster_num = 1;
		monster_set_monster_script.monster_reset ();

		cloud_set_obj.transform.position = new Vector3 (0, cloud_set_obj.transform.position.y, cloud_set_obj.transform.position.z);
	
		effect_manager_effect_script.effect_show_first ();
		monster_set_monster_script.monster_face_empty ();
		
		// Target and hero start at the left, with friends and summon parked at -800 to walk in.
		player_taget_x = -100;
		bg_col_bg_repeat_script.command_reset ();

		home_obj.SetActive (false);
		
		camera_obj.transform.position = new Vector3 (0, camera_obj.transform.position.y, camera_obj.transform.position.z);
	
		bg_black_bg_obj.transform.position = new Vector3 (0, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
		
		bg_col_bg_repeat_script.bg_reset_position ();
	
		transform.position = new Vector3 (-400, transform.position.y, -7f);

		friend_1_obj.transform.position = new Vector3 (-800, friend_1_obj.transform.position.y, friend_1_obj.transform.position.z);
		friend_2_obj.transform.position = new Vector3 (-800, friend_2_obj.transform.position.y, friend_2_obj.transform.position.z);
		friend_3_obj.transform.position = new Vector3 (-800, friend_3_obj.transform.position.y, friend_3_obj.transform.position.z);
		friend_4_obj.transform.position = new Vector3 (-800, friend_4_obj.transform.position.y, friend_4_obj.transform.position.z);
		friend_5_obj.transform.position = new Vector3 (-800, friend_5_obj.transform.position.y, friend_4_obj.transform.position.z);
		summon_obj.transform.position = new Vector3 (-800, summon_obj.transform.position.y, transform.position.z + 0.011f);
		
		// Phase 3: the overlay fades out and the pets are held at -600 during the 0.7 s setup.
		battle_ready = 3;
		
		game_manager.battle_start = true;
		
		npc_npc_script.npc_all_hide ();
		
		game_manager_game_manager.first_command_roll ();
		
		text_manager_text_script.stage_num_set ();
		
		// The camera starts zoomed in at 400 and Update eases it back out toward 770.
		Camera.main.orthographicSize = 400;

		player_act_load_first = true;
		
		yield return new WaitForSeconds (0.7f);
		
		player_act_load_first = false;
		
		battle_music_on ();
		
		bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, 0);
		
		monster_set_monster_script.monster_first_set ();
		
		battle_bottom_ui_set_battle_ui_script.hp_monster_set ();
		
		// Phase 1: combat begins, friend loops may attack and the combo label can show.
		battle_ready = 1;
		
		skeleton_ani.state.AddAnimation(0, "swing", true, 0f);
		skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
		
		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_idle", true);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_idle", true);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_idle", true);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_idle", true);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_idle", true);
		
		StartCoroutine (combo_text_ani());
		
		yield return new WaitForSeconds (0.7f);
		
		// Commands open 0.7 s after the monster appears, with a pulse on the command icon.
		command_shake ();
		command_shake_2 ();
		
		damage_num_set_damage_num_script.hit_effect_show ();
		damage_num_set_damage_num_script.command_effect_show ();
		
		game_manager.command_start = true;
		
		if(game_manager.friend_1_get_bool == 1)
		{
			StartCoroutine (friend_1_attack_corou ());
		}
		
		if(game_manager.friend_2_get_bool == 1)
		{
			StartCoroutine (friend_2_attack_corou ());
		}
		
		if(game_manager.friend_3_get_bool == 1)
		{
			StartCoroutine (friend_3_attack_corou ());
		}
		
		if(game_manager.friend_4_get_bool == 1)
		{
			StartCoroutine (friend_4_attack_corou ());
		}
		
		if(game_manager.friend_5_get_bool == 1)
		{
			StartCoroutine (friend_5_attack_corou ());
		}

		// A leave request made during setup opens now.
		if(home_pop_wait_obj.activeSelf == true)
		{
			battle_out_pop_open ();
		}

		// Auto play resumes because player_die_ani marked it, which is how this restart path was
		// reached.
		if(monster_script.auto_play_true_chk == true)
		{
			monster_script.auto_play_true_chk = false;
			game_manager.auto_play = true;
			StartCoroutine (auto_play_start());
		}
		
		// exp_plus is recomputed for the new monster once setup is done.
		exp_plus_set ();
	}

	public void battle_start ()
	{
		// Entry from the home screen. Counters reset here; the staging coroutine runs only while
		// the home UI is still open, and battle_first closes it before its first wait, so a second
		// call during the transition does not start another.
		new_battle_home_obj.SetActive(false);

		friend_show_chk ();

		text_manager_text_script.stage_text_view ();
		
		text_manager_text_script.stage_num_set ();
	
		combo_text_text.text = string.Empty;
		
		game_manager.combo_count = 0;
		summon_combo_count = 0;
		heal_combo_count = 0;
		magic_combo_count = 0;
		
		if(home_ui_script.home_ui_close == false)
		{
			StartCoroutine (battle_first ());
		}

		// After the intro the battle-start text flashes.
		if(game_manager.intro_chk == 100)
		{
			StartCoroutine (start_text_ani_corou());
		}
	}

	IEnumerator start_text_ani_corou()
	{
		int ani_count = 1;

		sound_script.sound_singleton.level_up_play ();
		
		// 20 white and gold flashes of 0.06 s each, about 1.2 s, ending on gold.
		while(true)
		{
			if(ani_count > 20)
			{
				text_battle_start.color = new Color (1, 0.84f, 0.31f, 1);
				break;
			}

			text_battle_start.color = new Color (1, 1, 1, 1);

			yield return wait_003;

			text_battle_start.color = new Color (1, 0.84f, 0.31f, 1);

			yield return wait_003;

			ani_count++;
		}
	}

	IEnumerator battle_first ()
	{
		bg_col_bg_repeat_script.bg_set ();

		// intro_chk 100 is the normal game; any other value runs the scripted intro fight in the
		// else branch.
		if(game_manager.intro_chk == 100)
		{
			// A new run restores the free revival, rebuilds damage totals and refills HP before
			// anything else is shown.
			game_auto_revival_count = 0;
			
			sword_manager_sword_script.damage_total_set ();
			
			battle_ui_script.hp_player_now = game_manager.player_max_hp;
			game_manager.stage_monster_kill = 0;
			
			btn_left_Image.sprite = btn_left_sprite_script.sprite_img [0];
			btn_right_Image.sprite = btn_right_sprite_script.sprite_img [0];
			
			battle_bottom_ui_set_battle_ui_script.hp_player_set ();
			battle_bottom_ui_set_battle_ui_script.hp_monster_first_set ();
			battle_bottom_ui_set_battle_ui_script.player_exp_set ();
			battle_ui_script.fever_num = 0;
			
			// Positive x scale faces the hero right.
			transform.localScale = new Vector3 (175, 175, 15);
			
			monster_set_monster_script.monster_reset ();
			
			home_ui_script.home_ui_close = true;

			game_manager.command_start = false;
			game_manager.battle_start = false;

			// Battle music starts at full while the house music fades over 0.9 s.
			battle_music_AudioSource.enabled = true;
			battle_music_AudioSource.volume = 1;
			
			boss_music_AudioSource.volume = 1;
			
			StartCoroutine (house_music_off ());
			
			bg_black_bg_obj.transform.position = new Vector3 (transform.position.x, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
			bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, 0);
			
			// Phase 2: the hero runs right while the overlay fades in over the 0.9 s wait, and the
			// scene is rebuilt behind it.
			battle_ready = 2;
			
			skeleton_ani.state.SetAnimation (0, "run", true);
			
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
			friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);

			yield return new WaitForSeconds (0.9f);

			cloud_set_obj.transform.position = new Vector3 (0, cloud_set_obj.transform.position.y, cloud_set_obj.transform.position.z);

			effect_manager_effect_script.effect_show_first ();
			damage_num_set_damage_num_script.first_load_resource ();
			
			// The summon is prepared invisible here and appears only when summon_show raises its
			// alpha.
			summon_first_set();
			monster_set_monster_script.monster_face_empty ();
			
			player_taget_x = -100;
			bg_col_bg_repeat_script.command_reset ();
			
			home_obj.SetActive (false);
			
			camera_obj.transform.position = new Vector3 (0, camera_obj.transform.position.y, camera_obj.transform.position.z);
			
			bg_black_bg_obj.transform.position = new Vector3 (0, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
			
			bg_col_bg_repeat_script.bg_reset_position ();
			
			transform.position = new Vector3 (-400, transform.position.y, -7f);
			
			friend_1_obj.transform.position = new Vector3 (-800, friend_1_obj.transform.position.y, friend_1_obj.transform.position.z);
			friend_2_obj.transform.position = new Vector3 (-800, friend_2_obj.transform.position.y, friend_2_obj.transform.position.z);
			friend_3_obj.transform.position = new Vector3 (-800, friend_3_obj.transform.position.y, friend_3_obj.transform.position.z);
			friend_4_obj.transform.position = new Vector3 (-800, friend_4_obj.transform.position.y, friend_4_obj.transform.position.z);
			friend_5_obj.transform.position = new Vector3 (-800, friend_5_obj.transform.position.y, friend_4_obj.transform.position.z);
			
			battle_ready = 3;
			
			game_manager.battle_start = true;
			
			npc_npc_script.npc_all_hide ();
			
			game_manager_game_manager.first_command_roll ();

			text_manager_text_script.stage_num_set ();

			Camera.main.orthographicSize = 400;

			// With player_act_load_first set, this call skips the swing and only rolls the
			// artifact heal.
			player_act_load_first = true;
			
			//player act
			player_act_ani ();
			
			yield return new WaitForSeconds (0.7f);
			
			player_act_load_first = false;
			
			// The overlay is forced clear in case the phase 3 fade has not finished.
			bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, 0);
			
			monster_set_monster_script.monster_first_set ();
			
			battle_bottom_ui_set_battle_ui_script.hp_monster_set ();
			
			battle_ready = 1;
			
			skeleton_ani.state.AddAnimation(0, "swing", true, 0f);
			skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
			
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_idle", true);
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_idle", true);
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_idle", true);
			friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_idle", true);
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_idle", true);

			StartCoroutine (combo_text_ani());
			
			yield return new WaitForSeconds (0.7f);
			
			command_shake ();
			command_shake_2 ();
			
			damage_num_set_damage_num_script.hit_effect_show ();
			damage_num_set_damage_num_script.command_effect_show ();
			
			// Commands open and each owned friend's attack loop starts; the loops stop themselves
			// when the phase leaves 1.
			game_manager.command_start = true;
			
			if(game_manager.friend_1_get_bool == 1)
			{
				StartCoroutine (friend_1_attack_corou ());
			}
			
			if(game_manager.friend_2_get_bool == 1)
			{
				StartCoroutine (friend_2_attack_corou ());
			}
			
			if(game_manager.friend_3_get_bool == 1)
			{
				StartCoroutine (friend_3_attack_corou ());
			}
			
			if(game_manager.friend_4_get_bool == 1)
			{
				StartCoroutine (friend_4_attack_corou ());
			}
			
			if(game_manager.friend_5_get_bool == 1)
			{
				StartCoroutine (friend_5_attack_corou ());
			}
			
			if(home_pop_wait_obj.activeSelf == true)
			{
				battle_out_pop_open ();
			}
		}
		else
		{
			// Intro fight: the hero still runs in, but the king boss is set directly, sub-stage 5
			// is forced and commands stay closed because the event script takes over with
			// intro_2_start.
			btn_left_Image.sprite = btn_left_sprite_script.sprite_img [0];
			btn_right_Image.sprite = btn_right_sprite_script.sprite_img [0];
			
			
			transform.localScale = new Vector3 (175, 175, 15);

			home_ui_script.home_ui_close = true;
			
			game_manager.command_start = false;
			game_manager.battle_start = false;
			
			battle_music_AudioSource.enabled = true;
			battle_music_AudioSource.volume = 1;
			
			transform.position = new Vector3 (transform.position.x, transform.position.y, -9f);
			bg_black_bg_obj.transform.position = new Vector3 (transform.position.x, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
			bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, 0);
			
			battle_ready = 2;
			
			skeleton_ani.state.SetAnimation (0, "run", true);
			
			yield return new WaitForSeconds (0.9f);

			effect_manager_effect_script.effect_show_first ();
			damage_num_set_damage_num_script.first_load_resource ();
			
			summon_first_set();
			monster_set_monster_script.monster_face_empty ();
			
			player_taget_x = -100;
			bg_col_bg_repeat_script.command_reset ();
			
			home_obj.SetActive (false);
			
			camera_obj.transform.position = new Vector3 (0, camera_obj.transform.position.y, camera_obj.transform.position.z);
			
			bg_black_bg_obj.transform.position = new Vector3 (0, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
			
			bg_col_bg_repeat_script.bg_reset_position ();
			
			transform.position = new Vector3 (-400, transform.position.y, -7f);
			
			battle_ready = 3;
			
			game_manager.battle_start = true;
			
			npc_npc_script.npc_all_hide ();

			
			text_manager_text_script.stage_num_set ();
			
			game_manager_game_manager.first_command_roll ();

			player_act_load_first = true;
			
			//player act
			player_act_ani ();
			
			yield return new WaitForSeconds (0.7f);
			
			player_act_load_first = false;

			monster_set_monster_script.king_boss_set ();
			
			battle_bottom_ui_set_battle_ui_script.hp_monster_set ();
			
			battle_ready = 1;
			
			skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
			
			game_manager.stage_sub_num = 5;

			yield return new WaitForSeconds (0.7f);
			
			command_shake ();
			command_shake_2 ();
			
			damage_num_set_damage_num_script.hit_effect_show ();
			damage_num_set_damage_num_script.command_effect_show ();

			event_manager_event_script.intro_2_start ();
		}
	
		// Both branches recompute exp_plus once staging is done, about 2.3 s after the call.
		exp_plus_set ();
	}

	public void battle_next ()
	{
		// The stage kill count resets, and nothing moves on if the hero is dead.
		game_manager.stage_monster_kill = 0;
		
		if(battle_ui_script.hp_player_now > 0)
		{
			StartCoroutine (battle_next_coroutine ());
		}
	}

	IEnumerator battle_next_coroutine ()
	{
		// Without a rush attack the party runs on to the next monster; during a rush this part is
		// skipped unless the next monster is the boss.
		if(monster_script.rush_atk_bool == false)
		{
			monster_1_obj.SetActive (false);
			game_manager.command_start = false;
			
			yield return new WaitForSeconds (0.5f);
			
			// Starts the run; Update moves the target right while this flag is set.
			player_go_right_bool = true;
			
			monster_set_monster_script.monster_face_empty ();
			hp_monster_text.text = "?/?";
			
			yield return new WaitForSeconds (0.05f);
			
			skeleton_ani.state.SetAnimation(0, "run", true);
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
			friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);
			summon_walk ();
			
			yield return new WaitForSeconds (0.5f);
			
			text_manager_text_script.stage_text_view ();
		}

		// The boss still gets the full run-in during a rush.
		if(monster_script.rush_atk_bool == true && game_manager.stage_sub_num == 5)
		{
			monster_1_obj.SetActive (false);
			game_manager.command_start = false;
			
			yield return new WaitForSeconds (0.5f);
			
			player_go_right_bool = true;
			
			monster_set_monster_script.monster_face_empty ();
			hp_monster_text.text = "?/?";
			
			yield return new WaitForSeconds (0.05f);
			
			skeleton_ani.state.SetAnimation(0, "run", true);
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
			friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);
			summon_walk ();
			
			yield return new WaitForSeconds (0.5f);
			
			text_manager_text_script.stage_text_view ();
		}
		
		text_manager_text_script.stage_num_set ();

		
		// Sub-stage 5 means the boss comes next.
		if(game_manager.stage_sub_num == 5)
		{
			print ("BOSS!!!");
			// Stages 250, 350, 400 and 500 play the king music while event_ok_count is still below
			// that stage number; other bosses use the normal boss music.
			if( game_manager.stage_num == 250 && game_manager.event_ok_count < 250)
			{
				StartCoroutine (boss_king_music_on()); 
			}
			else if( game_manager.stage_num == 350 && game_manager.event_ok_count < 350)
			{
				StartCoroutine (boss_king_music_on()); 
			}
			else if( game_manager.stage_num == 400 && game_manager.event_ok_count < 400)
			{
				StartCoroutine (boss_king_music_on()); 
			}
			else if( game_manager.stage_num == 500 && game_manager.event_ok_count < 500)
			{
				StartCoroutine (boss_king_music_on()); 
			}
			else
			{
				StartCoroutine (boss_music_on());
			}
			
			hp_monster_text.text = "?/?";
			lv_monster_text.text = "lv. ?";
			
			yield return new WaitForSeconds (2.0f);
			
			// After 2 s of running the party stops and faces the boss.
			player_go_right_bool = false;
			
			skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
			
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_idle", true);
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_idle", true);
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_idle", true);
			friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_idle", true);
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_idle", true);
			summon_idle ();

			// now_monster_num 0 is what monster_kill_chk uses to recognise the boss kill.
			monster_script.now_monster_num = 0;
			monster_set_monster_script.monster_set ();
			battle_bottom_ui_set_battle_ui_script.hp_monster_set ();
			
			// Commands stay closed for 1 s more, then open below.
			game_manager.command_start = false;
			
			yield return new WaitForSeconds (1.0f);
		}
		else
		{
			hp_monster_text.text = "?/?";
			lv_monster_text.text = "lv. ?";

			print ("NEXT!!!");
			
			// During a rush there is no run pause before the next monster.
			if(monster_script.rush_atk_bool == false)
			{
				yield return new WaitForSeconds (1.5f);
			}
			
			player_go_right_bool = false;
			
			skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_idle", true);
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_idle", true);
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_idle", true);
			friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_idle", true);
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_idle", true);
			summon_idle ();

			// The first monster of a stage uses monster_first_set.
			if(game_manager.stage_sub_num == 1)
			{
				monster_set_monster_script.monster_first_set ();
			}
			else
			{
				monster_set_monster_script.monster_set ();
			}
		}
		
		battle_bottom_ui_set_battle_ui_script.hp_monster_set ();
		game_manager.command_start = true;

		// A leave request made during the run opens once commands are back.
		if(home_pop_wait_obj.activeSelf == true)
		{
			battle_out_pop_open ();
		}
		
		exp_plus_set ();
	}

	private void summon_setactive(int type)
	{
		// Exactly one of the four rigs is left active and summon_type records which one.
		if(type == 1)
		{
			summon_type = 1;
			summon_wolf_obj.SetActive (true);
			summon_golem_obj.SetActive (false);
			summon_orger_obj.SetActive (false);
			summon_ares_obj.SetActive (false);
		}
		else if(type == 2)
		{
			summon_type = 2;
			summon_wolf_obj.SetActive (false);
			summon_golem_obj.SetActive (true);
			summon_orger_obj.SetActive (false);
			summon_ares_obj.SetActive (false);
		}
		else if(type == 3)
		{
			summon_type = 3;
			summon_wolf_obj.SetActive (false);
			summon_golem_obj.SetActive (false);
			summon_orger_obj.SetActive (true);
			summon_ares_obj.SetActive (false);
		}
		else if(type == 4)
		{
			summon_type = 4;
			summon_wolf_obj.SetActive (false);
			summon_golem_obj.SetActive (false);
			summon_orger_obj.SetActive (false);
			summon_ares_obj.SetActive (true);
		}
	}

	private void summon_first_set ()
	{
		// The summon letter picks rig and skin: "a" to "f" use the wolf rig, "g" to "l" the golem
		// rig, "m" and "n" the orger rig and "o" the ares rig. An empty or other letter sets
		// nothing.
		if(game_manager.summon_now_string == "b")
		{
			summon_obj.SetActive (true);
			summon_setactive (1);
			
			summon_wolf_skeleton_ani.skeleton.SetSkin("wolf");
			summon_wolf_skeleton_ani.skeleton.SetToSetupPose();
			// Alpha 0 keeps the summon invisible until summon_show.
			summon_wolf_skeleton_ani.skeleton.a = 0;
			summon_wolf_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_wolf_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "c")
		{
			summon_obj.SetActive (true);
			summon_setactive (1);
			
			summon_wolf_skeleton_ani.skeleton.SetSkin("whitewolf");
			summon_wolf_skeleton_ani.skeleton.SetToSetupPose();
			summon_wolf_skeleton_ani.skeleton.a = 0;
			summon_wolf_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_wolf_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "d")
		{
			summon_obj.SetActive (true);
			summon_setactive (1);
			
			summon_wolf_skeleton_ani.skeleton.SetSkin("lizardman");
			summon_wolf_skeleton_ani.skeleton.SetToSetupPose();
			summon_wolf_skeleton_ani.skeleton.a = 0;
			summon_wolf_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_wolf_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "e")
		{
			summon_obj.SetActive (true);
			summon_setactive (1);
			
			summon_wolf_skeleton_ani.skeleton.SetSkin("turtleman");
			summon_wolf_skeleton_ani.skeleton.SetToSetupPose();
			summon_wolf_skeleton_ani.skeleton.a = 0;
			summon_wolf_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_wolf_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "f")
		{
			summon_obj.SetActive (true);
			summon_setactive (1);
			
			summon_wolf_skeleton_ani.skeleton.SetSkin("crab");
			summon_wolf_skeleton_ani.skeleton.SetToSetupPose();
			summon_wolf_skeleton_ani.skeleton.a = 0;
			summon_wolf_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_wolf_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "a")
		{
			summon_obj.SetActive (true);
			summon_setactive (1);

			summon_wolf_skeleton_ani.skeleton.SetSkin("ent");
			summon_wolf_skeleton_ani.skeleton.SetToSetupPose();
			summon_wolf_skeleton_ani.skeleton.a = 0;
			summon_wolf_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_wolf_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "g")
		{
			summon_obj.SetActive (true);
			summon_setactive (2);

			summon_golem_skeleton_ani.skeleton.SetSkin("golem");
			summon_golem_skeleton_ani.skeleton.SetToSetupPose();
			summon_golem_skeleton_ani.skeleton.a = 0;
			summon_golem_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_golem_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "h")
		{
			summon_obj.SetActive (true);
			summon_setactive (2);

			summon_golem_skeleton_ani.skeleton.SetSkin("crystal");
			summon_golem_skeleton_ani.skeleton.SetToSetupPose();
			summon_golem_skeleton_ani.skeleton.a = 0;
			summon_golem_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_golem_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "i")
		{
			summon_obj.SetActive (true);
			summon_setactive (2);

			summon_golem_skeleton_ani.skeleton.SetSkin("fire");
			summon_golem_skeleton_ani.skeleton.SetToSetupPose();
			summon_golem_skeleton_ani.skeleton.a = 0;
			summon_golem_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_golem_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "j")
		{
			summon_obj.SetActive (true);
			summon_setactive (2);

			summon_golem_skeleton_ani.skeleton.SetSkin("desert");
			summon_golem_skeleton_ani.skeleton.SetToSetupPose();
			summon_golem_skeleton_ani.skeleton.a = 0;
			summon_golem_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_golem_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "k")
		{
			summon_obj.SetActive (true);
			summon_setactive (2);

			summon_golem_skeleton_ani.skeleton.SetSkin("stone");
			summon_golem_skeleton_ani.skeleton.SetToSetupPose();
			summon_golem_skeleton_ani.skeleton.a = 0;
			summon_golem_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_golem_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "l")
		{
			summon_obj.SetActive (true);
			summon_setactive (2);

			summon_golem_skeleton_ani.skeleton.SetSkin("sking");
			summon_golem_skeleton_ani.skeleton.SetToSetupPose();
			summon_golem_skeleton_ani.skeleton.a = 0;
			summon_golem_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_golem_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "m")
		{
			summon_obj.SetActive (true);
			summon_setactive (3);

			summon_orger_skeleton_ani.skeleton.SetSkin("oger");
			summon_orger_skeleton_ani.skeleton.SetToSetupPose();
			summon_orger_skeleton_ani.skeleton.a = 0;
			summon_orger_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_orger_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "n")
		{
			summon_obj.SetActive (true);
			summon_setactive (3);

			summon_orger_skeleton_ani.skeleton.SetSkin("ogerking");
			summon_orger_skeleton_ani.skeleton.SetToSetupPose();
			summon_orger_skeleton_ani.skeleton.a = 0;
			summon_orger_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_orger_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
		else if(game_manager.summon_now_string == "o")
		{
			summon_obj.SetActive (true);
			summon_setactive (4);

			// The ares rig keeps its current skin.
			summon_ares_skeleton_ani.skeleton.a = 0;
			summon_ares_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_ares_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}
	}

	private void summon_chk()
	{
		// Fires only when the summon tap count equals summon_script.summon_show_combo exactly, so
		// each climb of the count reaches it once; a miss or death resets the count to 0.
		if(game_manager.summon_now_string != string.Empty && summon_combo_count == summon_script.summon_show_combo)
		{
			summon_show ();
		}
	}

	public void summon_show()
	{
		// Uses per rig: 5 for "o", 3 for "m" and "n", 2 for "g" to "l", 1 for "a" to "f".
		if (game_manager.summon_now_string == "o") {
			summon_hp = 5;

			summon_ares_skeleton_ani.skeleton.a = 1;
			
			summon_ares_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_ares_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}

		if (game_manager.summon_now_string == "m" || game_manager.summon_now_string == "n") 
		{
			summon_hp = 3;
			
			summon_orger_skeleton_ani.skeleton.a = 1;
			
			summon_orger_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_orger_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}

		if (game_manager.summon_now_string == "g" || game_manager.summon_now_string == "h" 
		    || game_manager.summon_now_string == "i" || game_manager.summon_now_string == "j"
		    || game_manager.summon_now_string == "k" || game_manager.summon_now_string == "l") 
		{
			summon_hp = 2;
			
			summon_golem_skeleton_ani.skeleton.a = 1;
			
			summon_golem_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_golem_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}

		if (game_manager.summon_now_string == "a" || game_manager.summon_now_string == "b" 
		    || game_manager.summon_now_string == "c" || game_manager.summon_now_string == "d"
		    || game_manager.summon_now_string == "e" || game_manager.summon_now_string == "f") 
		{
			summon_hp = 1;
			
			summon_wolf_skeleton_ani.skeleton.a = 1;
			
			summon_wolf_skeleton_ani.state.SetAnimation (0, "walk", true);
			summon_wolf_skeleton_ani.state.AddAnimation (0, "idle", true, 0f);
		}

		summon_obj.transform.localScale = new Vector3(1,1,1);
		
		game_manager.summon_active_bool = true;
		
		// Pets float higher to clear the summon, higher still for the "m" and "n" summons.
		pet_pudy_y_pos = 330f;
		pet_nero_y_pos = 280f;
		
		if(game_manager.summon_now_string == "m" || game_manager.summon_now_string == "n")
		{
			pet_pudy_y_pos = 405f;
			pet_nero_y_pos = 355f;
		}
		
		// The attack loop starts here; it ends itself once summon_active_bool is false.
		StartCoroutine (summon_act());
		battle_bottom_ui_set_battle_ui_script.summon_start_effect ();

		// The summon starts 700 units behind the hero and Update eases it into place.
		summon_obj.transform.position = new Vector3 (transform.position.x - 700, summon_obj.transform.position.y,
		                                             summon_obj.transform.position.z);
	}

	IEnumerator summon_act()
	{
		while(true)
		{
			// Back at the resting distance at the start of every cycle.
			summon_pos_x = 140;
			
			yield return new WaitForSeconds (summon_script.summon_speed);
			
			// The loop checks summon_active_bool after each wait, so it ends within one
			// summon_speed interval of a dismissal.
			if(game_manager.summon_active_bool == false)
			{
				break;
			}
			
			// No attack while running, after a stage clear or once dismissed; after an attack the
			// loop waits 0.5 s more.
			if(player_go_right_bool == false && game_manager.summon_active_bool == true && event_chk_bool == false)
			{
				StartCoroutine (summon_effect_show());
				yield return new WaitForSeconds (0.5f);
			}
		}
	}
	
	IEnumerator summon_effect_show()
	{
		// All four rigs get the attack animation; only the active one is shown.
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true)
		{
			summon_wolf_skeleton_ani.state.SetAnimation(0, "attack_2", false);
			summon_wolf_skeleton_ani.state.AddAnimation(0, "idle", true, 0);

			summon_golem_skeleton_ani.state.SetAnimation(0, "attack_2", false);
			summon_golem_skeleton_ani.state.AddAnimation(0, "idle", true, 0);

			summon_orger_skeleton_ani.state.SetAnimation(0, "attack_2", false);
			summon_orger_skeleton_ani.state.AddAnimation(0, "idle", true, 0);

			summon_ares_skeleton_ani.state.SetAnimation(0, "attack_2", false);
			summon_ares_skeleton_ani.state.AddAnimation(0, "idle", true, 0);

			// Lunge: Update eases the summon to 50 units past the hero.
			summon_pos_x = -50;
			summon_act_bool = true;
		}
		
		yield return new WaitForSeconds (0.3f);
		
		// 0.3 s later, damage lands only if combat is still live and this attack set the flag.
		if(monster_script.monster_hp > 0 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1 && battle_ready == 1 && game_manager.command_start == true && summon_act_bool == true)
		{
			summon_act_bool = false;
			
			effect_manager_effect_script.FX_hit ();
			
			monster_set_monster_script.monster_damage ();
			
			sound_script.sound_singleton.player_hit_play ();
			
			damage_num_set_damage_num_script.damage_num_summon ();
			
			monster_kill_chk ();
		}
	}

	public void summon_hide()
	{
		// Each call uses up one summon use; an open event pop drops the count to 0 at once.
		summon_hp = summon_hp - 1;

		// Negative counts are clamped, so battle_out_coroutine's −100 also ends at 0.
		if(summon_hp < 0 || event_pop_obj.activeSelf == true)
		{
			summon_hp = 0;
		}

		// At 0 the summon stops, fades out and the summon tap count restarts, so summon_chk can
		// bring it back later.
		if(game_manager.summon_active_bool == true && summon_hp == 0)
		{
			summon_wolf_skeleton_ani.state.SetAnimation(0, "idle", true);
			summon_golem_skeleton_ani.state.SetAnimation(0, "idle", true);
			summon_orger_skeleton_ani.state.SetAnimation(0, "idle", true);
			summon_ares_skeleton_ani.state.SetAnimation(0, "idle", true);
			game_manager.summon_active_bool = false;
			StartCoroutine (summon_hide_corou ());
			summon_combo_count = 0;
		}
	}

	IEnumerator summon_hide_corou ()
	{
		while(true)
		{
			// Every rig loses 0.02 alpha per 0.03 s, so a rig at full alpha needs about 48 steps,
			// roughly 1.44 s, before all four are at 0.04 or below.
			if(summon_wolf_skeleton_ani.skeleton.a <= 0.04 && summon_golem_skeleton_ani.skeleton.a <= 0.04 
			   && summon_orger_skeleton_ani.skeleton.a <= 0.04 && summon_ares_skeleton_ani.skeleton.a <= 0.04)
			{
				summon_wolf_skeleton_ani.skeleton.a = 0;
				summon_golem_skeleton_ani.skeleton.a = 0;
				summon_orger_skeleton_ani.skeleton.a = 0;
				summon_ares_skeleton_ani.skeleton.a = 0;
				break;
			}
			
			// The summon is pushed 0.2 in z from the hero while it fades.
			summon_obj.transform.position = new Vector3 (summon_obj.transform.position.x, summon_obj.transform.position.y, transform.position.z + 0.2f);
			
			summon_wolf_skeleton_ani.skeleton.a = summon_wolf_skeleton_ani.skeleton.a - 0.02f;
			summon_golem_skeleton_ani.skeleton.a = summon_golem_skeleton_ani.skeleton.a - 0.02f;
			summon_orger_skeleton_ani.skeleton.a = summon_orger_skeleton_ani.skeleton.a - 0.02f;
			summon_ares_skeleton_ani.skeleton.a = summon_ares_skeleton_ani.skeleton.a - 0.02f;

			yield return wait_003;
		}
	}

	private void summon_walk()
	{
		if(game_manager.summon_active_bool == true)
		{
			summon_wolf_skeleton_ani.state.SetAnimation(0, "walk", true);
			summon_golem_skeleton_ani.state.SetAnimation(0, "walk", true);
			summon_orger_skeleton_ani.state.SetAnimation(0, "walk", true);
			summon_ares_skeleton_ani.state.SetAnimation(0, "walk", true);
		}
	}

	private void summon_idle()
	{
		if(game_manager.summon_active_bool == true)
		{
			summon_wolf_skeleton_ani.state.SetAnimation(0, "idle", true);
			summon_golem_skeleton_ani.state.SetAnimation(0, "idle", true);
			summon_orger_skeleton_ani.state.SetAnimation(0, "idle", true);
			summon_ares_skeleton_ani.state.SetAnimation(0, "idle", true);
		}
	}

	private void summon_walk_idle()
	{
		if(game_manager.summon_active_bool == true)
		{
			// Only the shown rig, and only when idle, takes a short walk with idle queued after
			// 0.5 s, so repeated hits do not restart a walk in progress.
			if(summon_type == 1 && summon_wolf_skeleton_ani.AnimationName == "idle")
			{
				summon_wolf_skeleton_ani.state.SetAnimation(0, "walk", true);
				summon_wolf_skeleton_ani.state.AddAnimation(0, "idle", true, 0.5f);
			}
			else if(summon_type == 2 && summon_golem_skeleton_ani.AnimationName == "idle")
			{
				summon_golem_skeleton_ani.state.SetAnimation(0, "walk", true);
				summon_golem_skeleton_ani.state.AddAnimation(0, "idle", true, 0.5f);
			}
			else if(summon_type == 3 && summon_orger_skeleton_ani.AnimationName == "idle")
			{
				summon_orger_skeleton_ani.state.SetAnimation(0, "walk", true);
				summon_orger_skeleton_ani.state.AddAnimation(0, "idle", true, 0.5f);
			}
			else if(summon_type == 4 && summon_ares_skeleton_ani.AnimationName == "idle")
			{
				summon_ares_skeleton_ani.state.SetAnimation(0, "walk", true);
				summon_ares_skeleton_ani.state.AddAnimation(0, "idle", true, 0.5f);
			}
		}
	}
	
	public void stage_clear ()
	{
		// Stages 500, 250, 350 and 400 outside dungeons use the king-boss clear while
		// event_ok_count is below the stage; every other clear uses the normal path.
		if( game_manager.stage_num == 500 && game_manager.event_ok_count < 500 
		   && dungeon_start_boss_bool == false && dungeon_start_normal_bool == false)
		{
			StartCoroutine (stage_king_boss_clear_coroutine ());
		}
		else if( game_manager.stage_num == 250 && game_manager.event_ok_count < 250
		        && dungeon_start_boss_bool == false && dungeon_start_normal_bool == false)
		{
			StartCoroutine (stage_king_boss_clear_coroutine ());
		}
		else if( game_manager.stage_num == 350 && game_manager.event_ok_count < 350
		        && dungeon_start_boss_bool == false && dungeon_start_normal_bool == false)
		{
			StartCoroutine (stage_king_boss_clear_coroutine ());
		}
		else if( game_manager.stage_num == 400 && game_manager.event_ok_count < 400
		        && dungeon_start_boss_bool == false && dungeon_start_normal_bool == false)
		{
			StartCoroutine (stage_king_boss_clear_coroutine ());
		}
		else
		{
			StartCoroutine (stage_clear_coroutine ());
		}
	}

	IEnumerator stage_king_boss_clear_coroutine ()
	{
		// Pauses friend and summon attacks until the event flow clears the flag.
		event_chk_bool = true;
		
		StartCoroutine (boss_music_off());
		
		yield return new WaitForSeconds (0.2f);
		
		// At timeScale 0.1 the 0.3 s wait lasts about 3 s of real time.
		Time.timeScale = 0.1f;
		
		game_manager.command_start = false;
		
		yield return new WaitForSeconds (0.3f);
		
		Time.timeScale = 1f;
		
		skeleton_ani.state.SetAnimation(0, "swing", true);
		skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
		
		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_idle", true);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_idle", true);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_idle", true);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_idle", true);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_idle", true);
		summon_idle ();
		
		// Waits for the drops, then hands over to the event script without running on.
		yield return new WaitForSeconds (drop_wait_time);
		
		yield return new WaitForSeconds (2.0f);
		
		event_manager_event_script.event_chk ();
	}
	
	IEnumerator stage_clear_coroutine ()
	{
		event_chk_bool = true;
		
		StartCoroutine (boss_music_off());
		
		yield return new WaitForSeconds (0.2f);
		
		// Slow motion for 0.2 scaled seconds, about 2 s of real time.
		Time.timeScale = 0.1f;

		game_manager.command_start = false;
		
		yield return new WaitForSeconds (0.2f);
		
		Time.timeScale = 1f;
	
		skeleton_ani.state.SetAnimation(0, "swing", true);
		skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
		
		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_idle", true);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_idle", true);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_idle", true);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_idle", true);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_idle", true);
		summon_idle ();

		yield return new WaitForSeconds (drop_wait_time);
		
		// A boss dungeon ends here: after 2 s the party goes home.
		if(dungeon_start_boss_bool == true)
		{
			yield return new WaitForSeconds (2.0f);
			
			event_chk_bool = false;
			StartCoroutine (battle_out_coroutine ());
			
			home_ui_script.ui_select_pos_x = 0;
		}
		else
		{
			// Otherwise the party runs right and the event script decides what follows.
			player_go_right_bool = true;
			skeleton_ani.state.SetAnimation(0, "run", true);
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
			friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);
			summon_walk ();

			yield return new WaitForSeconds (2.0f);
			
			monster_set_monster_script.monster_face_empty ();
			event_manager_event_script.event_chk ();
		}
	}

	public void all_idle()
	{
		skeleton_ani.state.SetAnimation (0, "idle", true);
		// Only owned friends are reset to idle.
		if(game_manager.friend_1_get_bool == 1)
		{
			friend_1_SkeletonAnimation.state.SetAnimation (0, "m_idle", true);
		}
		if(game_manager.friend_2_get_bool == 1)
		{
			friend_2_SkeletonAnimation.state.SetAnimation (0, "g_idle", true);
		}
		if(game_manager.friend_3_get_bool == 1)
		{
			friend_3_SkeletonAnimation.state.SetAnimation (0, "duncan_idle", true);
		}
		if(game_manager.friend_4_get_bool == 1)
		{
			friend_4_SkeletonAnimation.state.SetAnimation (0, "aron_idle", true);
		}
		if(game_manager.friend_5_get_bool == 1)
		{
			friend_5_SkeletonAnimation.state.SetAnimation (0, "orc_idle", true);
		}

		summon_idle ();
	}

	public void next_stage_corou_start()
	{
		StartCoroutine (next_stage_corou());
	}

	IEnumerator next_stage_corou()
	{
		// Next stage: the free revival is restored, friend and summon attacks are allowed again,
		// battle music is on and the stage advances to sub-stage 1 with a normal monster slot.
		game_auto_revival_count = 0;

		event_chk_bool = false;
		
		battle_music_on ();

		monster_script.now_monster_num = 1;
		game_manager.stage_num = game_manager.stage_num + 1;
		
		game_manager.stage_sub_num = 1;
		game_manager.stage_monster_kill = 0;
		
		player_go_right_bool = true;
		skeleton_ani.state.SetAnimation(0, "run", true);
		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);

		text_manager_text_script.stage_text_view ();
		text_manager_text_script.stage_num_set ();
		bg_col_bg_repeat_script.bg_set ();

		yield return new WaitForSeconds (1.5f);
		
		skeleton_ani.state.SetAnimation(0, "idle", true);
		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_idle", true);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_idle", true);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_idle", true);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_idle", true);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_idle", true);

		// Item, HP and damage totals are rebuilt for the new stage before its first monster is
		// set.
		sword_manager_sword_script.item_total_set ();
		sword_manager_sword_script.player_hp_total_set ();
		sword_manager_sword_script.damage_total_set ();
		summon_idle ();

		monster_set_monster_script.monster_first_set ();
		
		battle_bottom_ui_set_battle_ui_script.hp_monster_set ();
		
		player_go_right_bool = false;
		
		game_manager.command_start = true;
		
		// Each owned friend's loop is started; a loop whose guard is still set returns at once.
		if(game_manager.friend_1_get_bool == 1)
		{
			StartCoroutine (friend_1_attack_corou());
		}
		
		if(game_manager.friend_2_get_bool == 1)
		{
			StartCoroutine (friend_2_attack_corou());
		}
		
		if(game_manager.friend_3_get_bool == 1)
		{
			StartCoroutine (friend_3_attack_corou());
		}
		
		if(game_manager.friend_4_get_bool == 1)
		{
			StartCoroutine (friend_4_attack_corou());
		}
		
		if(game_manager.friend_5_get_bool == 1)
		{
			StartCoroutine (friend_5_attack_corou());
		}

		// A summon hidden by an event comes back without waiting for the tap count.
		if(game_manager.summon_active_bool == false && event_script.event_sommon_hide_bool == true)
		{
			event_script.event_sommon_hide_bool = false;
			summon_show();
		}

		yield return new WaitForSeconds (0.5f);

		if(home_pop_wait_obj.activeSelf == true)
		{
			battle_out_pop_open ();
		}
		
		// Auto play resumes if it was marked to.
		if(monster_script.auto_play_true_chk == true)
		{
			monster_script.auto_play_true_chk = false;
			game_manager.auto_play = true;
			StartCoroutine (auto_play_start());
		}
		
		exp_plus_set ();
	}

	public void battle_out_pop_open()
	{
		// Only after the intro, while alive and with time running normally.
		if(game_manager.intro_chk == 100 && battle_ui_script.hp_player_now > 0 && Time.timeScale == 1)
		{
			// The pop opens and pauses the game at once if commands are open, the hero is dead or
			// in the damage animation; otherwise home_pop_wait_obj records the request, and
			// chk_home_pop and the setup paths retry it later.
			if(game_manager.command_start == true || battle_ui_script.player_hp_percent <= 0 || skeleton_ani.AnimationName == "damage")
			{
				home_ui_script.pop_open_name = "home_back";
				home_back_pop_obj.SetActive(true);
				Time.timeScale = 0f;
				home_pop_wait_obj.SetActive(false);
			}
			else
			{
				home_pop_wait_obj.SetActive(true);
			}
		}
	}

	public void battle_out_pop_close()
	{
		Time.timeScale = 1f;
		home_back_pop_obj.SetActive(false);
		home_ui_script.pop_open_name = string.Empty;
	}

	public void battle_out()
	{
		// Leaving needs open commands, a dead hero, or no rewarded ad waiting; auto play is turned
		// off before the party goes home.
		if(game_manager.command_start == true || battle_ui_script.player_hp_percent <= 0 || unityad_wait == false)
		{
			Time.timeScale = 1f;
			home_back_pop_obj.SetActive(false);
			continue_pop_obj.SetActive(false);
			
			game_manager.auto_play = false;
			auto_play_bottom_obj.SetActive(false);
			
			StartCoroutine (battle_out_coroutine ());
			
			home_ui_script.ui_select_pos_x = 0;
		}
	}
	
	IEnumerator battle_out_coroutine ()
	{
		new_battle_home_obj.SetActive (false);
		
		bg_col_bg_repeat_script.bg_dark ();
		
		// Friend loop guards are cleared so the next battle can start them again.
		friend_1_activate_bool = false;
		friend_2_activate_bool = false;
		friend_3_activate_bool = false;
		friend_4_activate_bool = false;
		friend_5_activate_bool = false;
		// Forces summon_hide to clamp the uses to 0 and dismiss an active summon.
		summon_hp = summon_hp - 100;
		summon_hide ();
		monster_script.now_monster_num = 0;
		
		game_manager.command_start = false;
		game_manager.battle_start = false;
		
		// Music switches back to the house track only after the intro.
		if(game_manager.intro_chk == 100)
		{
			house_music_AudioSource.enabled = true;
			house_music_AudioSource.volume = 1f;
			StartCoroutine (battle_music_off ());
		}

		transform.position = new Vector3 (transform.position.x, transform.position.y, -9f);
		bg_black_bg_obj.transform.position = new Vector3 (transform.position.x, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
		bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, 0);
		
		battle_ready = 4;
		
		// Alive, the party turns left and runs off; dead, the hero only moves to z −1.
		if(battle_ui_script.player_hp_percent > 0)
		{
			skeleton_ani.state.SetAnimation (0, "run", true);
			friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
			friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
			friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
			friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
			friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);
			transform.localScale = new Vector3 (-175, 175, 15); 
		}
		else
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y, -1f);
		}


		yield return new WaitForSeconds (0.9f);

		npc_npc_script.npc_set_void ();

		home_ui_script.home_ui_close = false;
		
		player_taget_x = -100;
		
		home_obj.SetActive (true);
		
		camera_obj.transform.position = new Vector3 (0, camera_obj.transform.position.y, camera_obj.transform.position.z);
		
		bg_black_bg_obj.transform.position = new Vector3 (0, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
		
		bg_col_bg_repeat_script.bg_reset_position ();
		
		// After 0.9 s the hero reappears at x 700 at home and walks, with idle queued after 1 s.
		transform.position = new Vector3 (700, transform.position.y, -8.8f);


		
		// After the intro the hero faces left at home; during the intro he faces right.
		if(game_manager.intro_chk == 100)
		{
			transform.localScale = new Vector3 (-175, 175, 15);
		}
		else
		{
			transform.localScale = new Vector3 (175, 175, 15);
		}
		
		skeleton_ani.state.SetAnimation(0, "run", true);
		skeleton_ani.state.AddAnimation(0, "idle", true, 1f);


		
		// Pets start 500 units to the hero's right.
		pet_heal_spine_obj.transform.position = new Vector3 (transform.position.x + 500, pet_heal_spine_obj.transform.position.y, pet_heal_spine_obj.transform.position.z);
		pet_skill_spine_obj.transform.position = new Vector3 (transform.position.x + 500, pet_skill_spine_obj.transform.position.y, pet_skill_spine_obj.transform.position.z);

		// Returning from a dungeon puts back the saved sub-stage and starts the hero at x −700
		// facing right, with the pets to his left.
		if(remember_sub_stage_bool == true)
		{
			remember_sub_stage_bool = false;
			game_manager.stage_sub_num = remember_sub_stage;
			transform.position = new Vector3 (-700, transform.position.y, -8.8f);
			transform.localScale = new Vector3 (175, 175, 15);
			pet_heal_spine_obj.transform.position = new Vector3 (transform.position.x - 500, pet_heal_spine_obj.transform.position.y, pet_heal_spine_obj.transform.position.z);
			pet_skill_spine_obj.transform.position = new Vector3 (transform.position.x - 500, pet_skill_spine_obj.transform.position.y, pet_skill_spine_obj.transform.position.z);
		}

		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
		friend_1_SkeletonAnimation.state.AddAnimation(0, "m_idle", true, 1f);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
		friend_2_SkeletonAnimation.state.AddAnimation(0, "g_idle", true, 1f);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
		friend_3_SkeletonAnimation.state.AddAnimation(0, "duncan_idle", true, 1f);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
		friend_4_SkeletonAnimation.state.AddAnimation(0, "aron_idle", true, 1f);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);
		friend_5_SkeletonAnimation.state.AddAnimation(0, "orc_idle", true, 1f);
		
		// Phase 5 fades the overlay out and ends any running pet cooldown.
		battle_ready = 5;

		home_ui_script.pop_open_name = string.Empty;

		monster_set_monster_script.monster_reset ();
		
		bg_obj_home_ui_script.home_set ();
		
		text_manager_text_script.stage_num_set ();
		
		monster_set_monster_script.monster_face_empty ();

		// Home-screen zoom.
		Camera.main.orthographicSize = 900;
	}
	
	public void auto_play_pop_open()
	{
		if(game_manager.intro_chk == 100)
		{
			// The offer opens only during live, unpaused combat when auto play is off.
			if(Time.timeScale == 1 && game_manager.auto_play == false && game_manager.command_start == true)
			{
				auto_play_pop.SetActive(true);
				
				home_ui_script.pop_open_name = "auto";
				
				Time.timeScale = 0f;
			}
			
			// In a dungeon the refusal pop replaces it and pauses the game, whether or not the
			// offer opened.
			if(dungeon_start_boss_bool == true || dungeon_start_normal_bool == true)
			{
				auto_play_pop.SetActive(false);

				auto_play_no_pop.SetActive(true);
				
				home_ui_script.pop_open_name = "auto_no";
				
				Time.timeScale = 0f;
			}
		}
	}
	
	public void auto_play_pop_close()
	{
		auto_play_pop.SetActive(false);
		
		Time.timeScale = 1f;
			
		home_ui_script.pop_open_name = string.Empty;
	}

	public void auto_play_no_pop_close()
	{
		auto_play_no_pop.SetActive(false);
		
		Time.timeScale = 1f;
		
		home_ui_script.pop_open_name = string.Empty;
	}
	
	public void auto_play_btn()
	{
		home_ui_script.pop_open_name = string.Empty;
		
		// Clearing auto_play_boss_die gives the new auto run its own single restart after a death.
		game_manager.auto_play_boss_die = false;
		
		game_manager.auto_play = true;
		
		auto_play_text_1.SetActive (true);
		auto_play_text_2.SetActive (false);
		auto_play_boss_icon.SetActive (false);
		auto_play_pop.SetActive(false);
		
		Time.timeScale = 1f;
		
		StartCoroutine (auto_play_start());
	}
	
	IEnumerator auto_play_start ()
	{
		auto_play_bottom_obj.SetActive(true);
		
		// Clears the resume marker, since this loop now runs.
		monster_script.auto_play_true_chk = false;
		
		// The manual combo ends when auto play starts.
		game_manager.combo_count = 0;
		combo_text_text.text = string.Empty;
		
		admob_admob_script.admob_show ();
		
		while(true)
		{
			if(game_manager.auto_play == true)
			{
				// Each tick swings once unless the party is running or commands are closed; ticks
				// come every game_manager.auto_play_sec seconds until auto_play turns false.
				if(player_go_right_bool == false && game_manager.command_start == true)
				{
					player_act_ani ();
				}
			}
			else
			{
				break;
			}
			
			yield return new WaitForSeconds (game_manager.auto_play_sec);
		}
	}
	
	public void auto_play_end ()
	{
		// Ignored while the hero is dead, so the auto_play_true_chk set by player_die_ani survives
		// for the restart decision.
		if(skeleton_ani.AnimationName != "die")
		{
			monster_script.auto_play_true_chk = false;
			auto_play_bottom_obj.SetActive(false);
			game_manager.auto_play = false;
			
			admob_admob_script.admob_hide ();
		}
	}
	
	public void auto_play_end_event ()
	{
		// Unlike auto_play_end it leaves auto_play_true_chk as it is; auto_play_event_end_re_show
		// shows the bar and banner again.
		auto_play_bottom_obj.SetActive(false);

		admob_admob_script.admob_hide ();
		
		game_manager.auto_play = false;
	}

	public void auto_play_event_end_re_show ()
	{
		auto_play_bottom_obj.SetActive(true);

		admob_admob_script.admob_show ();
	}

	IEnumerator boss_music_off()
	{
		// The boss tracks wait 3 s, or 0.5 s when an auto-play restart is under way, then fade by
		// 0.05 every 0.1 s, about 1.8 s, and are disabled.
		if(game_manager.auto_play_boss_die == true)
		{
			yield return new WaitForSeconds (0.5f);
		}
		else
		{
			yield return new WaitForSeconds (3f);
		}
		
		boss_music_AudioSource.volume = 0.9f;
		boss_king_AudioSource.volume = 0.9f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.85f;
		boss_king_AudioSource.volume = 0.85f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.8f;
		boss_king_AudioSource.volume = 0.8f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.75f;
		boss_king_AudioSource.volume = 0.75f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.7f;
		boss_king_AudioSource.volume = 0.7f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.65f;
		boss_king_AudioSource.volume = 0.65f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.6f;
		boss_king_AudioSource.volume = 0.6f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.55f;
		boss_king_AudioSource.volume = 0.55f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.5f;
		boss_king_AudioSource.volume = 0.5f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.45f;
		boss_king_AudioSource.volume = 0.45f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.4f;
		boss_king_AudioSource.volume = 0.4f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.35f;
		boss_king_AudioSource.volume = 0.35f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.3f;
		boss_king_AudioSource.volume = 0.3f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.25f;
		boss_king_AudioSource.volume = 0.25f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.2f;
		boss_king_AudioSource.volume = 0.2f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.15f;
		boss_king_AudioSource.volume = 0.15f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.1f;
		boss_king_AudioSource.volume = 0.1f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0.05f;
		boss_king_AudioSource.volume = 0.05f;
		yield return wait_01;
		boss_music_AudioSource.volume = 0f;
		boss_king_AudioSource.volume = 0f;
		
		boss_music_AudioSource.enabled = false;
		boss_king_AudioSource.enabled = false;
	}
	
	IEnumerator boss_music_on ()
	{
		// Crossfade: battle music drops by 0.1 every 0.1 s, boss music starts at full once battle
		// music reaches 0.3, and battle music is disabled at 0.
		battle_music_AudioSource.volume = 0.9f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.8f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.7f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.6f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.5f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.4f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.3f;
		yield return wait_01;
		
		boss_music_AudioSource.volume = 1f;
		boss_music_AudioSource.enabled = true;
		
		battle_music_AudioSource.volume = 0.2f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.1f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0f;
		
		battle_music_AudioSource.enabled = false;
	}

	IEnumerator boss_king_music_on ()
	{
		battle_music_AudioSource.volume = 0.9f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.8f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.7f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.6f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.5f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.4f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.3f;
		yield return wait_01;

		battle_music_AudioSource.volume = 0.2f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.1f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0f;
		
		battle_music_AudioSource.enabled = false;

		// The king track starts after the battle music is fully off and 0.5 s of silence.
		yield return new WaitForSeconds (0.5f);
		boss_king_AudioSource.volume = 1f;
		boss_king_AudioSource.enabled = true;
		
	}

	public void sad_music_on()
	{
		sad_music_AudioSource.enabled = true;
	}
	
	private void battle_music_on ()
	{
		battle_music_AudioSource.volume = 1f;
		battle_music_AudioSource.enabled = true;
		
		// Starting battle music also disables the sad track.
		sad_music_AudioSource.enabled = false;
	}
	
	IEnumerator house_music_off()
	{
		// Fades over 0.9 s, then disables the source.
		house_music_AudioSource.volume = 0.9f;
		yield return wait_01;
		house_music_AudioSource.volume = 0.8f;
		yield return wait_01;
		house_music_AudioSource.volume = 0.7f;
		yield return wait_01;
		house_music_AudioSource.volume = 0.6f;
		yield return wait_01;
		house_music_AudioSource.volume = 0.5f;
		yield return wait_01;
		house_music_AudioSource.volume = 0.4f;
		yield return wait_01;
		house_music_AudioSource.volume = 0.3f;
		yield return wait_01;
		house_music_AudioSource.volume = 0.2f;
		yield return wait_01;
		house_music_AudioSource.volume = 0.1f;
		yield return wait_01;
		house_music_AudioSource.volume = 0f;
		
		house_music_AudioSource.enabled = false;
		
	}

	IEnumerator battle_music_off()
	{
		// Fades all four battle tracks together over 0.9 s and disables them.
		battle_music_AudioSource.volume = 0.9f;
		boss_music_AudioSource.volume = 0.9f;
		dungeon_music_AudioSource.volume = 0.9f;
		boss_king_AudioSource.volume = 0.9f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.8f;
		boss_music_AudioSource.volume = 0.8f;
		dungeon_music_AudioSource.volume = 0.8f;
		boss_king_AudioSource.volume = 0.8f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.7f;
		boss_music_AudioSource.volume = 0.7f;
		dungeon_music_AudioSource.volume = 0.7f;
		boss_king_AudioSource.volume = 0.7f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.6f;
		boss_music_AudioSource.volume = 0.6f;
		dungeon_music_AudioSource.volume = 0.6f;
		boss_king_AudioSource.volume = 0.6f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.5f;
		boss_music_AudioSource.volume = 0.5f;
		dungeon_music_AudioSource.volume = 0.5f;
		boss_king_AudioSource.volume = 0.5f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.4f;
		boss_music_AudioSource.volume = 0.4f;
		dungeon_music_AudioSource.volume = 0.4f;
		boss_king_AudioSource.volume = 0.4f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.3f;
		boss_music_AudioSource.volume = 0.3f;
		dungeon_music_AudioSource.volume = 0.3f;
		boss_king_AudioSource.volume = 0.3f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.2f;
		boss_music_AudioSource.volume = 0.2f;
		dungeon_music_AudioSource.volume = 0.2f;
		boss_king_AudioSource.volume = 0.2f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0.1f;
		boss_music_AudioSource.volume = 0.1f;
		dungeon_music_AudioSource.volume = 0.1f;
		boss_king_AudioSource.volume = 0.1f;
		yield return wait_01;
		battle_music_AudioSource.volume = 0f;
		boss_music_AudioSource.volume = 0f;
		dungeon_music_AudioSource.volume = 0f;
		boss_king_AudioSource.volume = 0f;
		battle_music_AudioSource.enabled = false;
		boss_music_AudioSource.enabled = false;
		dungeon_music_AudioSource.enabled = false;
		boss_king_AudioSource.enabled = false;
	}

	IEnumerator camera_shake_kill ()
	{
		// Offsets of −10, +13, −7 and +4 on both axes sum to 0, so the camera ends where it
		// started; monster_kill_bool keeps the fast zoom on for the 0.12 s shake.
		monster_kill_bool = true;
		
		camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x - 10, camera_obj.transform.position.y - 10, 
			camera_obj.transform.position.z);
		yield return wait_003;
		
		camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x + 13, camera_obj.transform.position.y + 13, 
			camera_obj.transform.position.z);
		yield return wait_003;
		
		camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x - 7, camera_obj.transform.position.y - 7, 
			camera_obj.transform.position.z);
		yield return wait_003;
		
		camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x + 4, camera_obj.transform.position.y + 4, 
			camera_obj.transform.position.z);
		yield return wait_003;
		
		monster_kill_bool = false;
	}

	public void camera_miss ()
	{
		StartCoroutine (camera_shake_miss ());
	}

	IEnumerator camera_shake_miss ()
	{
		// Commands close during the shake and reopen at the end only if the hero is still alive.
		game_manager.command_start = false;
		
		damage_num_set_damage_num_script.damage_num_show_player ();
		
		// Tints the hero's material through its _Black colour until 0.1 s after the shake.
		this_Renderer.material.SetColor ("_Black", new Color (0.7f, 0.7f, 0.7f, 1));
		
		// The camera moves −25, +15, −15, +25, +5, −5 and the command objects −15, +15, −10, +10,
		// each sequence summing to 0.
		if(battle_ui_script.hp_player_now > 0)
		{
			camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x - 25, camera_obj.transform.position.y - 25, 
				camera_obj.transform.position.z);
			
			command_set_1_obj.transform.position = new Vector3 (command_set_1_obj.transform.position.x - 15, command_set_1_obj.transform.position.y - 15, 
				command_set_1_obj.transform.position.z);
			
			command_set_2_obj.transform.position = new Vector3 (command_set_2_obj.transform.position.x - 15, command_set_2_obj.transform.position.y - 15, 
				command_set_2_obj.transform.position.z);

			command_now_obj.transform.position = new Vector3 (command_now_obj.transform.position.x - 15, command_now_obj.transform.position.y - 15, 
				command_now_obj.transform.position.z);
			
			yield return wait_003;
			
			camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x + 15, camera_obj.transform.position.y + 15, 
				camera_obj.transform.position.z);

			command_set_1_obj.transform.position = new Vector3 (command_set_1_obj.transform.position.x + 15, command_set_1_obj.transform.position.y + 15, 
				command_set_1_obj.transform.position.z);
			
			command_set_2_obj.transform.position = new Vector3 (command_set_2_obj.transform.position.x + 15, command_set_2_obj.transform.position.y + 15, 
				command_set_2_obj.transform.position.z);
			
			command_now_obj.transform.position = new Vector3 (command_now_obj.transform.position.x + 15, command_now_obj.transform.position.y + 15, 
				command_now_obj.transform.position.z);

			yield return wait_003;
			
			camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x - 15, camera_obj.transform.position.y - 15, 
				camera_obj.transform.position.z);
			
			command_set_1_obj.transform.position = new Vector3 (command_set_1_obj.transform.position.x - 10, command_set_1_obj.transform.position.y - 10, 
				command_set_1_obj.transform.position.z);
			
			command_set_2_obj.transform.position = new Vector3 (command_set_2_obj.transform.position.x - 10, command_set_2_obj.transform.position.y - 10, 
				command_set_2_obj.transform.position.z);
			
			command_now_obj.transform.position = new Vector3 (command_now_obj.transform.position.x - 10, command_now_obj.transform.position.y - 10, 
				command_now_obj.transform.position.z);

			yield return wait_003;

			camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x + 25, camera_obj.transform.position.y + 25, 
			                                             camera_obj.transform.position.z);
			
			command_set_1_obj.transform.position = new Vector3 (command_set_1_obj.transform.position.x + 10, command_set_1_obj.transform.position.y + 10, 
			                                                    command_set_1_obj.transform.position.z);
			
			command_set_2_obj.transform.position = new Vector3 (command_set_2_obj.transform.position.x + 10, command_set_2_obj.transform.position.y + 10, 
			                                                    command_set_2_obj.transform.position.z);

			command_now_obj.transform.position = new Vector3 (command_now_obj.transform.position.x + 10, command_now_obj.transform.position.y + 10, 
			                                                  command_now_obj.transform.position.z);

			yield return wait_003;
			
			camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x + 5, camera_obj.transform.position.y + 5, 
				camera_obj.transform.position.z);
			
			yield return wait_003;
			
			camera_obj.transform.position = new Vector3 (camera_obj.transform.position.x - 5, camera_obj.transform.position.y - 5,
				camera_obj.transform.position.z);
		}
		
		yield return wait_01;
		
		this_Renderer.material.SetColor ("_Black", new Color (0f, 0f, 0f, 0));
		
		yield return wait_01;
		yield return wait_01;
		yield return wait_01;
		
		if(battle_ui_script.player_hp_percent > 0)
		{
			game_manager.command_start = true;
		}
		else
		{
			game_manager.command_start = false;
		}
	}
	
	private void command_shake_2()
	{
		// Command-icon pulses are skipped in auto play.
		if(game_manager.auto_play == false)
		{
			StartCoroutine (command_shake_corou_2());
		}
	}
	
	IEnumerator command_shake_corou_2()
	{
		command_now_obj.transform.localScale  = new Vector3 (2.4f,2.4f,2.4f);
		yield return wait_003;
		
		command_now_obj.transform.localScale  = new Vector3 (2.3f,2.3f,2.3f);
		yield return wait_003;
		
		command_now_obj.transform.localScale  = new Vector3 (2.2f,2.2f,2.2f);
		yield return wait_003;
		
		command_now_obj.transform.localScale  = new Vector3 (2f,2f,2f);
	}
	
	private void command_shake()
	{
		if(game_manager.auto_play == false)
		{
			StartCoroutine (command_shake_corou());
		}
	}
	
	IEnumerator command_shake_corou()
	{
		// Scales the icon from 3 back to its resting 2 in four 0.03 s steps; the hit pulse starts
		// smaller, at 2.4.
		command_now_obj.transform.localScale  = new Vector3 (3f,3f,3f);
		yield return wait_003;
		
		command_now_obj.transform.localScale  = new Vector3 (2.9f,2.9f,2.9f);
		yield return wait_003;
		
		command_now_obj.transform.localScale  = new Vector3 (2.6f,2.6f,2.6f);
		yield return wait_003;
		
		command_now_obj.transform.localScale  = new Vector3 (2.2f,2.2f,2.2f);
		yield return wait_003;
		
		command_now_obj.transform.localScale  = new Vector3 (2f,2f,2f);
	}

	IEnumerator combo_text_effect()
	{
		// Alternates all three labels between alpha 1 and 0.8 every 0.03 s, keeping their colour.
		while(true)
		{
			combo_text_text.color = new Color (combo_text_text.color.r, combo_text_text.color.g, combo_text_text.color.b, 1);
			combo_text_2_text.color = new Color (combo_text_2_text.color.r, combo_text_2_text.color.g, combo_text_2_text.color.b, 1);
			combo_text_3_text.color = new Color (combo_text_3_text.color.r, combo_text_3_text.color.g, combo_text_3_text.color.b, 1);
			yield return wait_003;
			
			combo_text_text.color = new Color (combo_text_text.color.r, combo_text_text.color.g, combo_text_text.color.b, 0.8f);
			combo_text_2_text.color = new Color (combo_text_2_text.color.r, combo_text_2_text.color.g, combo_text_2_text.color.b, 0.8f);
			combo_text_3_text.color = new Color (combo_text_3_text.color.r, combo_text_3_text.color.g, combo_text_3_text.color.b, 0.8f);
			yield return wait_003;
		}
	}

	//revival
	public void revival_light_start ()
	{
		StartCoroutine (revival_light_start_corou ());
	}
	
	IEnumerator revival_light_start_corou ()
	{
		sound_script.sound_singleton.level_up_play ();
		effect_manager_effect_script.level_up_effect_show_no_text ();

		// With HP at 0 or below the light is placed 220 units left of the hero, otherwise on him.
		if(battle_ui_script.hp_player_now <= 0)
		{
			revival_light_obj.transform.position = new Vector3 (transform.position.x - 220, revival_light_obj.transform.position.y, 
				revival_light_obj.transform.position.z);
		}
		else
		{
			revival_light_obj.transform.position = new Vector3 (transform.position.x, revival_light_obj.transform.position.y, 
				revival_light_obj.transform.position.z);
		}

		// Only x scale animates: up to 0.7 over 14 steps of 0.03 s, a 0.1 s hold, then back to 0.
		revival_light_obj.transform.localScale = new Vector3 (0.02f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.03f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.05f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.08f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.12f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.17f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.23f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.30f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.38f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.47f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.57f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.64f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.66f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.68f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.7f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);

		// While intro_chk is 4 the hero is hidden at the peak of the light.
		if(game_manager.intro_chk == 4)
		{
			skeleton_ani.skeleton.a = 0;
		}

		yield return wait_01;

		revival_light_obj.transform.localScale = new Vector3 (0.69f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.67f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.64f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.6f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.55f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.49f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.42f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.34f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.23f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.13f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.10f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.07f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.04f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0.02f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
		revival_light_obj.transform.localScale = new Vector3 (0f, revival_light_obj.transform.localScale.y, revival_light_obj.transform.localScale.z);
		yield return wait_003;
	}

	private void continue_pop_open()
	{
		// The continue pop opens with the ad icon shown, so game_continue goes through the
		// rewarded ad.
		continue_ad_icon_obj.SetActive (true);
		continue_pop_obj.SetActive (true);
	}

	public void game_continue()
	{
		// With the ad icon shown the revival waits on a rewarded video named "revival"; without it
		// the revival runs directly.
		if(continue_ad_icon_obj.activeSelf == true)
		{
			unityad_wait = true;
			
			unityads.ad_name = "revival";
			unityads_unityads.ShowRewardedVideo ();
		}
		else
		{
			StartCoroutine (game_continue_corou());
		}
	}

	IEnumerator game_continue_corou()
	{
		battle_ui_script.monstart_attack_x_pos = 68;
		
		combo_text_text.text = "Revival!";
		continue_pop_obj.SetActive (false);

		effect_manager_effect_script.bg_white_on_void ();
		revival_light_start ();
		effect_manager_effect_script.bg_white_on_void ();
		
		yield return new WaitForSeconds (0.5f);
		
		skeleton_ani.state.SetAnimation(0, "revival", false);
		skeleton_ani.state.AddAnimation(0, "swing", true, 0f);
		skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
		
		// HP refills 0.5 s in, as the revival animation starts.
		battle_ui_script.hp_player_now = game_manager.player_max_hp;
		battle_bottom_ui_set_battle_ui_script.hp_player_set ();

		yield return new WaitForSeconds (1f);
		
		// After 1 s the hero returns to z −7 and commands reopen.
		transform.position = new Vector3 (transform.position.x, transform.position.y, -7f);

		game_manager.command_start = true;

		// Auto play resumes if the death happened during it.
		if(monster_script.auto_play_true_chk == true)
		{
			monster_script.auto_play_true_chk = false;
			game_manager.auto_play = true;
			StartCoroutine (auto_play_start());
		}
	}

	public void dungeon_no_cost_chk ()
	{
		// Key prices grow with level plus stage. For example level 50 at stage 100: 150 × 0.4 + 20
		// = 80 for the boss dungeon and 150 × 0.2 + 10 = 40 for the normal one.
		dungeon_key_cost_1 = (int)Mathf.Round ((game_manager.player_level + game_manager.stage_num) * 0.4f + 20);
		dungeon_key_cost_2 = (int)Mathf.Round ((game_manager.player_level + game_manager.stage_num) * 0.2f + 10);

		dungeon_key_text_1.text = dungeon_key_cost_1.ToString ();
		dungeon_key_text_2.text = dungeon_key_cost_2.ToString ();

		// The no-cost overlay shows when keys fall short; dungeon_start_boss and
		// dungeon_start_nomal use that overlay as their affordability test, so this check has to
		// run first.
		if(game_manager.key_total >= dungeon_key_cost_1)
		{
			dungeon_no_cost_obj_1.SetActive (false);
		}
		else
		{
			dungeon_no_cost_obj_1.SetActive (true);
		}

		if(game_manager.key_total >= dungeon_key_cost_2)
		{
			dungeon_no_cost_obj_2.SetActive (false);
		}
		else
		{
			dungeon_no_cost_obj_2.SetActive (true);
		}
	}

	public void dungeon_start_boss ()
	{
		// Spends the keys and sets the boss-dungeon flag before staging; the run starts only while
		// the home UI is still open.
		if(dungeon_no_cost_obj_1.activeSelf == false)
		{
			game_manager.key_total = game_manager.key_total - dungeon_key_cost_1;

			get_set_gold_get_script.key_total_set ();

			archive_script.dungeon_count++;

			dungeon_start_boss_bool = true;
			
			bg_col_bg_repeat_script.bg_set ();
			
			dungeon_pop_obj.SetActive(false);
			
			friend_show_chk ();
			
			combo_text_text.text = string.Empty;
			
			game_manager.combo_count = 0;
			
			if(home_ui_script.home_ui_close == false)
			{
				StartCoroutine (dungeon_start_corou ());
			}
		}
	}

	public void dungeon_start_nomal ()
	{
		// Same as the boss entry, with the lower price and the normal-dungeon flag.
		if(dungeon_no_cost_obj_2.activeSelf == false)
		{
			game_manager.key_total = game_manager.key_total - dungeon_key_cost_2;
		
			get_set_gold_get_script.key_total_set ();

			archive_script.dungeon_count++;

			dungeon_start_normal_bool = true;
			
			bg_col_bg_repeat_script.bg_set ();
			
			dungeon_pop_obj.SetActive(false);
			
			friend_show_chk ();
			
			combo_text_text.text = string.Empty;
			
			game_manager.combo_count = 0;
			
			if(home_ui_script.home_ui_close == false)
			{
				StartCoroutine (dungeon_start_corou ());
			}
		}
	}

	IEnumerator dungeon_start_corou ()
	{
		// The sub-stage is saved so battle_out_coroutine can restore it when the dungeon ends.
		remember_sub_stage_bool = true;
		remember_sub_stage = game_manager.stage_sub_num;

		battle_ui_script.dungeon_gold_drop_monster_hp_chk_1 = 100f;

		// Revival, damage totals and HP are reset as for a new run.
		game_auto_revival_count = 0;
		
		sword_manager_sword_script.damage_total_set ();
		
		battle_ui_script.hp_player_now = game_manager.player_max_hp;
		game_manager.stage_monster_kill = 0;
		
		btn_left_Image.sprite = btn_left_sprite_script.sprite_img [0];
		btn_right_Image.sprite = btn_right_sprite_script.sprite_img [0];
		
		battle_bottom_ui_set_battle_ui_script.hp_player_set ();
		battle_bottom_ui_set_battle_ui_script.player_exp_set ();
		battle_ui_script.fever_num = 0;
		
		// The hero turns left and, in phase 10, walks left at 300 units a second while the overlay
		// fades in.
		transform.localScale = new Vector3 (-175, 175, 15);
		
		monster_set_monster_script.monster_reset ();
		
		home_ui_script.home_ui_close = true;

		game_manager.command_start = false;
		game_manager.battle_start = false;
		
		// Dungeon music replaces the house music, which fades out.
		dungeon_music_AudioSource.enabled = true;
		dungeon_music_AudioSource.volume = 1;

		StartCoroutine (house_music_off ());
		
		bg_black_bg_obj.transform.position = new Vector3 (transform.position.x, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
		bg_black_bg_SpriteRenderer.color = new Color (0, 0, 0, 0);
		
		battle_ready = 10;
		
		skeleton_ani.state.SetAnimation (0, "run", true);
		
		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_run", true);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_run", true);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_run", true);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_run", true);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_run", true);
		
		yield return new WaitForSeconds (0.9f);

		effect_manager_effect_script.effect_show_first ();
		
		player_taget_x = -100;

		// After 0.9 s the hero faces right again and the scene is rebuilt at the left.
		transform.localScale = new Vector3 (175, 175, 15);
		
		bg_col_bg_repeat_script.command_reset ();
		
		home_obj.SetActive (false);
		
		camera_obj.transform.position = new Vector3 (0, camera_obj.transform.position.y, camera_obj.transform.position.z);
		
		bg_black_bg_obj.transform.position = new Vector3 (0, bg_black_bg_obj.transform.position.y, bg_black_bg_obj.transform.position.z);
		
		bg_col_bg_repeat_script.bg_reset_position ();
		
		transform.position = new Vector3 (-400, transform.position.y, -7f);
		
		friend_1_obj.transform.position = new Vector3 (-800, friend_1_obj.transform.position.y, friend_1_obj.transform.position.z);
		friend_2_obj.transform.position = new Vector3 (-800, friend_2_obj.transform.position.y, friend_2_obj.transform.position.z);
		friend_3_obj.transform.position = new Vector3 (-800, friend_3_obj.transform.position.y, friend_3_obj.transform.position.z);
		friend_4_obj.transform.position = new Vector3 (-800, friend_4_obj.transform.position.y, friend_4_obj.transform.position.z);
		friend_5_obj.transform.position = new Vector3 (-800, friend_5_obj.transform.position.y, friend_5_obj.transform.position.z);
		
		battle_ready = 3;
		
		game_manager.battle_start = true;
		
		npc_npc_script.npc_all_hide ();
		
		text_manager_text_script.stage_num_set ();

		yield return new WaitForSeconds (0.7f);

		// The dungeon flag picks the boss or normal monster set.
		if(dungeon_start_boss_bool == true)
		{
			monster_set_monster_script.monster_dungeon_set_boss ();
		}

		if(dungeon_start_normal_bool == true)
		{
			monster_set_monster_script.monster_dungeon_set_normal ();
		}
		
		battle_bottom_ui_set_battle_ui_script.hp_monster_set ();
		
		battle_ready = 1;
		
		skeleton_ani.state.AddAnimation(0, "swing", true, 0f);
		skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
		
		friend_1_SkeletonAnimation.state.SetAnimation(0, "m_idle", true);
		friend_2_SkeletonAnimation.state.SetAnimation(0, "g_idle", true);
		friend_3_SkeletonAnimation.state.SetAnimation(0, "duncan_idle", true);
		friend_4_SkeletonAnimation.state.SetAnimation(0, "aron_idle", true);
		friend_5_SkeletonAnimation.state.SetAnimation(0, "orc_idle", true);

		yield return new WaitForSeconds (0.5f);

		// The summon is prepared 0.5 s after combat begins, then commands open and the friend
		// loops start.
		summon_first_set();

		game_manager.command_start = true;
		
		if(game_manager.friend_1_get_bool == 1)
		{
			StartCoroutine (friend_1_attack_corou ());
		}
		
		if(game_manager.friend_2_get_bool == 1)
		{
			StartCoroutine (friend_2_attack_corou ());
		}
		
		if(game_manager.friend_3_get_bool == 1)
		{
			StartCoroutine (friend_3_attack_corou ());
		}
		
		if(game_manager.friend_4_get_bool == 1)
		{
			StartCoroutine (friend_4_attack_corou ());
		}
		
		if(game_manager.friend_5_get_bool == 1)
		{
			StartCoroutine (friend_5_attack_corou ());
		}
		
		cloud_set_obj.transform.position = new Vector3 (0, cloud_set_obj.transform.position.y, cloud_set_obj.transform.position.z);

	}
	
}
