/*
 * Holds the game's shared state in static fields. Start loads that state from PlayerPrefs, and
 * game_save writes it back on pause, focus loss and quit. Start also credits the seconds spent
 * away to the forge, x2 and bonus timers and restarts their one-second countdown coroutines. It
 * then applies the dark-shop items and rebuilds stats and HUD through player_state_set. In a
 * fight, left_tab and right_tab score taps against command_now_num and move the command strips
 * that Update eases into place; during a boss big attack they walk a random six-icon sequence
 * instead. Smaller helpers grant timed bonuses, format large numbers with unit suffixes and wipe
 * the save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Nearly all game state sits in public static fields, so other scripts read and write it without a
/// reference to this component. A value only survives a restart if Start reads its key and
/// game_save writes the same key, spelled the same on both sides.
/// </summary>
public class game_manager : MonoBehaviour {

    /// <summary>
    /// Only ShowRewardedVideo is called on this instance, from x2_time_go and bonus_time_go_2, each
    /// of which sets the static unityads.ad_name to "x2" or "bonus" just before the call.
    /// </summary>
    public unityads unityads_unityads;

    /// <summary>
    /// Read from the BUY_GEM_* keys in Start. game_save does not write these keys, so a change to
    /// them is only kept if it is stored where it is made.
    /// </summary>
    public static int buy_gem_5500;
    public static int buy_gem_11000;
    public static int buy_gem_22000;
    public static int buy_gem_10000_event;
    /// <summary>
    /// Save gate: game_save writes nothing at all unless this is 100. Start reads INTRO_CHK, which
    /// is 0 when the key was never written. all_delete_intro_skip stores 100 straight after wiping
    /// the save.
    /// </summary>
    public static int intro_chk;
    public static int event_ok_count;

    //복귀 시간
    public static int comback_second;
    /// <summary>
    /// game_comeback_chk gives comback_second and its three copies the same seconds-away count.
    /// Each timer start zeroes only its own copy, so starting one timer does not remove the absence
    /// credited to the others.
    /// </summary>
    public static int comback_second_x2;
    public static int comback_second_bonus;
    public static int comback_second_bonus_2;
    public static int stage_monster_kill;
    public static float real_time;

    /// <summary>
    /// PlayerPrefs stores only int, float and string values, so the long totals (gold, iron, player
    /// exp) pass through these strings. game_save writes them with ToString and Start parses them
    /// with long.Parse.
    /// </summary>
    private string gold_total_string;
    public static long gold_total;
    private string iron_total_string;
    public static long iron_total;
    public static int key_total;
    public static int gem_total;
    //스탯
    public static int stat_total;
    public static int stat_hp;
    public static int stat_atk;
    public static int stat_cri;
    public static int stat_lucky;
    //경험치
    private string player_now_exp_string;
    public static long player_now_exp;
    public static int player_level;
    //플레이어 hp 및 현재hp
    public static long player_max_hp;
    public static long damage_total;
    //파이버 발동 시간
    public static float fever_time;
    //크리티컬 데미지, 크리티컬 발동률
    public static int cri_damage;
    public static int cri_rate;

    //부활시 젬 추가 보너스
    public static int revival_gem_bonus;

    //대장간 보너스
    public static int sword_make_bonus;

    //방어구 보너스
    public static int defense_bonus;
    public static int upgrade_bonus;

    //골드 획득 보너스
    public static int gold_bonus;
    public static int iron_bonus;
    public static int exp_bonus;

    //데미지 보너스
    public static float damage_bonus;

    //체력 보너스
    public static float hp_bonus;

    //크리보너스
    public static int cri_damage_bonus;
    public static int cri_rate_bonus;

    //파이버 보너스
    public static float fever_time_bonus;

    //펫 보너스
    public static int pet_heal_bonus;
    public static int pet_skill_bonus;

    /// <summary>
    /// Holds 1 while a forge job runs. blacksmith_make_time_go saves it at once, so a restart
    /// resumes the countdown. If it is set to 0 while the countdown runs, the coroutine stops after
    /// its next one-second wait, without calling blacksmith_make_end.
    /// </summary>
    public static int blacksmith_making_now;

    //부활횟수 -1이면 무한
    public static int revival_count;

    //스테이지
    public static int stage_num;
    public static int stage_sub_num;
    //검
    public static int sword_now_num;
    /// <summary>
    /// Start reads the per-sword levels from SWORD_n_LEVEL, and game_save writes them under the
    /// same keys. Sword 0 is raised to at least 1 on load; the other swords keep the 0 that a
    /// missing key gives.
    /// </summary>
    public static int sword_0_level;
    public static int sword_1_level;
    public static int sword_2_level;
    public static int sword_3_level;
    public static int sword_4_level;
    public static int sword_5_level;
    public static int sword_6_level;
    public static int sword_7_level;
    public static int sword_8_level;
    public static int sword_9_level;
    public static int sword_10_level;
    public static int sword_11_level;
    public static int sword_12_level;
    public static int sword_13_level;
    public static int sword_14_level;
    public static int sword_15_level;
    public static int sword_16_level;
    public static int sword_17_level;
    public static int sword_18_level;
    public static int sword_19_level;
    public static int sword_20_level;
    public static int sword_21_level;
    public static int sword_22_level;
    public static int sword_23_level;
    public static int sword_24_level;
    public static int sword_25_level;
    public static int sword_26_level;
    public static int sword_27_level;
    public static int sword_28_level;
    public static int sword_29_level;
    public static int sword_30_level;
    public static int sword_31_level;
    public static int sword_32_level;
    public static int sword_33_level;
    public static int sword_34_level;
    public static int sword_35_level;
    public static int sword_36_level;
    public static int sword_37_level;
    public static int sword_38_level;
    public static int sword_39_level;
    public static int sword_40_level;
    public static int sword_41_level;
    public static int sword_42_level;
    public static int sword_43_level;
    public static int sword_44_level;
    public static int sword_45_level;
    public static int sword_46_level;
    public static int sword_47_level;
    public static int sword_48_level;
    public static int sword_49_level;
    public static int sword_50_level;
    public static int sword_51_level;
    public static int sword_52_level;
    public static int sword_53_level;
    public static int sword_54_level;
    public static int sword_55_level;
    public static int sword_56_level;
    public static int sword_57_level;
    public static int sword_58_level;
    public static int sword_59_level;
    public static int sword_60_level;
    public static int sword_61_level;
    public static int sword_62_level;

    /// <summary>
    /// Upgrade caps set in Start (sword_limit_set lowers them), never saved. Each sword N needs a level field, a
    /// load and save key and a cap, all with the same index.
    /// </summary>
    public static int sword_0_limit;
    public static int sword_1_limit;
    public static int sword_2_limit;
    public static int sword_3_limit;
    public static int sword_4_limit;
    public static int sword_5_limit;
    public static int sword_6_limit;
    public static int sword_7_limit;
    public static int sword_8_limit;
    public static int sword_9_limit;
    public static int sword_10_limit;
    public static int sword_11_limit;
    public static int sword_12_limit;
    public static int sword_13_limit;
    public static int sword_14_limit;
    public static int sword_15_limit;
    public static int sword_16_limit;
    public static int sword_17_limit;
    public static int sword_18_limit;
    public static int sword_19_limit;
    public static int sword_20_limit;
    public static int sword_21_limit;
    public static int sword_22_limit;
    public static int sword_23_limit;
    public static int sword_24_limit;
    public static int sword_25_limit;
    public static int sword_26_limit;
    public static int sword_27_limit;
    public static int sword_28_limit;
    public static int sword_29_limit;
    public static int sword_30_limit;
    public static int sword_31_limit;
    public static int sword_32_limit;
    public static int sword_33_limit;
    public static int sword_34_limit;
    public static int sword_35_limit;
    public static int sword_36_limit;
    public static int sword_37_limit;
    public static int sword_38_limit;
    public static int sword_39_limit;
    public static int sword_40_limit;
    public static int sword_41_limit;
    public static int sword_42_limit;
    public static int sword_43_limit;
    public static int sword_44_limit;
    public static int sword_45_limit;
    public static int sword_46_limit;
    public static int sword_47_limit;
    public static int sword_48_limit;
    public static int sword_49_limit;
    public static int sword_50_limit;
    public static int sword_51_limit;
    public static int sword_52_limit;
    public static int sword_53_limit;
    public static int sword_54_limit;
    public static int sword_55_limit;
    public static int sword_56_limit;
    public static int sword_57_limit;
    public static int sword_58_limit;
    public static int sword_59_limit;
    public static int sword_60_limit;
    public static int sword_61_limit;
    public static int sword_62_limit;



    //성물 레벨
    public static int artifact_1_level;
    public static int artifact_2_level;
    public static int artifact_3_level;
    public static int artifact_4_level;
    public static int artifact_5_level;
    public static int artifact_6_level;
    public static int artifact_7_level;
    public static int artifact_8_level;
    public static int artifact_9_level;
    public static int artifact_10_level;
    public static int artifact_11_level;
    public static int artifact_12_level;
    public static int artifact_13_level;
    public static int artifact_14_level;
    public static int artifact_15_level;
    public static int artifact_16_level;
    public static int artifact_17_level;
    public static int artifact_18_level;
    public static int artifact_19_level;
    public static int artifact_20_level;
    public static int artifact_21_level;
    public static int artifact_22_level;
    public static int artifact_23_level;
    public static int artifact_24_level;

    public static int artifact_shop_1;
    public static int artifact_shop_2;
    public static int artifact_shop_3;
    public static int artifact_shop_4;
    public static int artifact_shop_5;
    public static int artifact_shop_6;
    public static int artifact_shop_7;
    public static int artifact_shop_8;

    public static int artifact_shop_set_1;
    public static int artifact_shop_set_2;
    public static int artifact_shop_set_3;

    public static int artifact_lilith;
    public static int artifact_mammon;

    //방어구 레벨
    public static string armor_save_string;
    public static int armor_now_num;

    //펫 레벨
    public static int pet_1_level;
    public static int pet_2_level;
    public static int pet_3_level;
    public static int pet_1_up;
    public static int pet_2_up;
    public static int auto_sword_get;
    public static int auto_stat_get;
    public static bool dark_defence_item_bool;
    public static bool dark_summon_atk_bool;

    //업적 저장
    public static int achieve_stage_clear;
    public static int achieve_level;
    public static int achieve_damage;
    public static int achieve_kill_count;
    public static int achieve_kill_boss_count;
    public static int achieve_upgrade;
    public static int achieve_blacksmith_count;
    public static int achieve_combo;
    public static int achieve_dungeon;
    public static int achieve_heal;
    public static int achieve_magic;
    public static int achieve_revival;



    //커맨드/////////////////////////////////
    public static int command_now_num;
    /// <summary>
    /// command_now_num picks the side that scores: 0 left, 1 right, 2 either. combo_count rises by
    /// 1 per normal match and by 6 when a boss sequence is finished. miss_func sets it back to 0.
    /// </summary>
    public static int combo_count;
    public Text text_Text;
    /// <summary>
    /// Target x positions that Update eases the two command strips toward. Each match moves strip 1
    /// by -74 and strip 2 by +74, the same spacing command_re_set gives the icons. command_re_set
    /// puts both targets and strips back at 0.
    /// </summary>
    public static float command_now_x_pos_1;
    public static float command_now_x_pos_2;
    public GameObject command_set_1_obj;
    public GameObject command_set_2_obj;
    public GameObject command_now_obj_1;
    public Image command_now_Image_1;
    public sprite_script command_now_sprite_script_1;
    /// <summary>
    /// One cached 0.015 s wait, reused by the tap delay and by the strip spin in
    /// first_command_roll_corou.
    /// </summary>
    private WaitForSeconds wait_sec_command_delay;

    //블랙 화면 페이드 인
    private WaitForSeconds wait_sec_0033;
    /// <summary>
    /// bg_all_black_hide fades this full-screen cover at startup; the object is turned off once the
    /// alpha reaches 0.
    /// </summary>
    public Image bg_all_black_Image;
    public GameObject bg_all_black_obj;
    

    /// <summary>
    /// battle_start, command_start and auto_play together decide whether losing focus opens the
    /// battle-out pop. command_start alone gates normal taps and also drives the overlays in
    /// FixedUpdate.
    /// </summary>
    public static bool battle_start;
    public static bool command_start;
    public static bool auto_play;
    public static float auto_play_sec;
    
    public gold_get_script get_set_gold_get_script;
    public sword_script sword_manager_sword_script;
    public monster_script monster_set_monster_script;
    public text_script text_manager_text_script;
    public battle_ui_script battle_bottom_ui_set_battle_ui_script;
    public player_act player_spine_player_player_act;
    public shop_script shop_pop_shop_script;

    //몬스터 파워
    public static long monster_power;

    //공격 단계 들어갈 커맨드
    public sprite_script command_attack_sprite_script;
    /// <summary>
    /// Six boss-sequence icons. Each icon first shows sprite side + 3; after 0.05 s it shows sprite
    /// 0 or 1 by its side, and a correct tap turns it to sprite 3 for left or 4 for right.
    /// </summary>
    public Image command_attack_1_Image;
    public Image command_attack_2_Image;
    public Image command_attack_3_Image;
    public Image command_attack_4_Image;
    public Image command_attack_5_Image;
    public Image command_attack_6_Image;

    //공격 단계 이펙트
    public sprite_script command_attack_effect_sprite_script;
    /// <summary>
    /// Flash images laid over the six boss icons. Each one plays sprites 0 to 4 of
    /// command_attack_effect_sprite_script and is then made fully transparent.
    /// </summary>
    public Image command_attack_effect_1_Image;
    public Image command_attack_effect_2_Image;
    public Image command_attack_effect_3_Image;
    public Image command_attack_effect_4_Image;
    public Image command_attack_effect_5_Image;
    public Image command_attack_effect_6_Image;



    /// <summary>
    /// FixedUpdate turns these overlays on whenever normal taps are not taken, that is before
    /// commands start or during a boss big attack.
    /// </summary>
    public GameObject command_hide_1_obj;
    public GameObject command_hide_2_obj;
    public GameObject command_hide_3_obj;


    //친구
    //친구 관련은 player_act에서

    public static int friend_1_get_bool;
    /// <summary>
    /// Friend flags are stored as ints, 1 for owned. Start and game_save move them under
    /// FRIEND_n_GET_BOOL, and friend_show_chk on player_act reads them.
    /// </summary>
    public static int friend_2_get_bool;
    public static int friend_3_get_bool;
    public static int friend_4_get_bool;
    public static int friend_5_get_bool;

    //대장간 시간
    public static int blacksmith_time_progress;
    /// <summary>
    /// Length of the forge job in seconds, read from BLACKSMITH_TIME_TOTAL.
    /// blacksmith_time_progress plus comback_second counts up to it.
    /// </summary>
    public static int blacksmith_time_total;
    public blacksmith_script blacksmith_pop_blacksmith_script;  

    //up
    public GameObject new_blacksmith;



    //x2

    public static int x2_int;
    /// <summary>
    /// Seconds counted since the current x2 started. Both x2 coroutines read it, but only
    /// x2_wait_time_go_corou adds to it. The doubled state lasts until it plus comback_second_x2
    /// reaches 600, and the shop button returns when the sum reaches x2_time_total.
    /// </summary>
    public static int x2_time_progress;
    private int x2_time_total;
    private int x2_time_wait;



    //30퍼 골드
    private int bonus_time_act_chk;
    /// <summary>
    /// While bonus_time_act_chk is 1, a restart resumes the first bonus's cooldown from this saved
    /// progress. The flag is saved as soon as it changes; the progress is saved in game_save.
    /// </summary>
    public static int bonus_time_progress;
    private int bonus_time_total;

    //100퍼
    private int bonus_time_act_chk_2;
    /// <summary>
    /// The second bonus's equivalent of bonus_time_progress, measured against bonus_time_total_2.
    /// </summary>
    public static int bonus_time_progress_2;
    private int bonus_time_total_2;

    //소환수
    public static bool summon_active_bool;
    /// <summary>
    /// game_save writes both summon strings and the summon levels below under their SUMMON_* keys.
    /// </summary>
    public static string summon_now_string;
    public static string summon_save_string;
    public static int summon_ent_lv;
    public static int summon_wolf_lv;
    public static int summon_white_wolf_lv;
    public static int summon_lizard_lv;
    public static int summon_turtle_lv;
    public static int summon_crab_lv;
    public static int summon_golem_lv;
    public static int summon_ice_golem_lv;
    public static int summon_fire_golem_lv;
    public static int summon_sandman_lv;
    public static int summon_iron_golem_lv;
    public static int summon_skeleton_lv;
    public static int summon_oger_lv;
    public static int summon_oger_king_lv;



    public static bool auto_play_boss_die;


    //펫소환
    public GameObject pet_heal_spine_obj;
    public GameObject pet_skill_spine_obj;

    public home_ui_script bg_home_ui_script;

    private int ani_count;
    private int ani_start_count;
    public GameObject player_obj;


    //이벤트
    public event_script event_manager_event_script; //이벤트 성공 조건 활성화

    //게임 종료 시간
    private string game_close_time;

    //대장간 제작 시간 표시
    private int make_time_m;
    /// <summary>
    /// make_time_m and make_time_s hold the forge time left exactly as shown. game_save turns them
    /// back into blacksmith_time_progress, so they must be updated on every countdown tick.
    /// </summary>
    private int make_time_s;
    private string make_time_m_string;
    private string make_time_s_string;
    public Text blacksmith_maje_time_text;
    public Text blacksmith_maje_time_text_home;

    //x2 시간 표시
    private int x2_time_m;
    /// <summary>
    /// Effect time left on the x2 badge, as minutes and seconds. The cooldown has its own
    /// x2_wait_time_m and x2_wait_time_s.
    /// </summary>
    private int x2_time_s;
    private string x2_time_m_string;
    private string x2_time_s_string;
    /// <summary>
    /// x2_time_go_corou moves this badge to x 220 while the x2 is active and to x 500 when the x2
    /// ends.
    /// </summary>
    public GameObject top_x2_obj;
    /// <summary>
    /// Hidden from the start of an x2 until its 1800 s cooldown ends, and shown again by
    /// x2_wait_time_go_corou.
    /// </summary>
    public GameObject shop_ad_atk_btn_obj;
    public Text top_x2_text;
    public Text shop_x2_text;


    // Use this for initialization
    void Start () {
        
        //전체 리소스 폴더 정리

        Resources.LoadAll("boss");
        // Each LoadAll loads every asset under that Resources folder and discards the returned
        // array. The only effect is that those assets are loaded during startup.
        Resources.LoadAll("boss_goblin");
        Resources.LoadAll("boss_king");
        Resources.LoadAll("boss_king_2");
        Resources.LoadAll("boss_ogre");
        Resources.LoadAll("boss_wolf");


        Resources.LoadAll("friend");

        Resources.LoadAll("bg");

        Resources.LoadAll("level_up_spine");

        Resources.LoadAll("npc_spine");

        Resources.LoadAll("monster_1_spine");
        Resources.LoadAll("monster_1_goblin");


        Resources.LoadAll("player_spine");

        Resources.LoadAll("effect");

        Resources.LoadAll("ui");

        Resources.LoadAll("script");

        Resources.LoadAll("SimpleFX");

        Resources.LoadAll("sound");



        // GetString returns an empty string for a key never written, as on a first run. Then
        // nothing is parsed, and the away counters keep their current values.
        game_close_time = PlayerPrefs.GetString("SAVE_GAME_CLOSE_TIME");


        //게임 종료 했다가 들어오면 시간 체크
        if (game_close_time != string.Empty)
        {
            // This runs before the timers below are loaded and started, so each timer's first
            // check already includes the seconds spent away.
            game_comeback_chk();
        }
        


        // Keeps the screen awake and asks for a 720×1280 full-screen resolution.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.SetResolution(720, 1280, true);

        // Cooldown lengths in seconds: 1800 for the x2 button, and 1800 and 3600 for the two bonus
        // buttons. They are set on every Start and never saved.
        x2_time_total = 1800;



        bonus_time_total = 1800;
        bonus_time_total_2 = 3600;



        // Every session starts outside battle with auto play off, whatever the save holds.
        command_start = false;
        battle_start = false;

        auto_play = false;

        auto_play_sec = 0.5f;
        print(auto_play_sec);

        // Both waits are created before bg_all_black_hide starts. StartCoroutine runs a coroutine
        // up to its first yield at once, and that first yield already uses wait_sec_0033.
        wait_sec_command_delay = new WaitForSeconds(0.015f);
        wait_sec_0033 = new WaitForSeconds(0.033f);

        StartCoroutine(bg_all_black_hide());



        //플레이어 데이터 불러오기
        
        buy_gem_5500 = PlayerPrefs.GetInt("BUY_GEM_5500");
        buy_gem_11000 = PlayerPrefs.GetInt("BUY_GEM_11000");
        buy_gem_22000 = PlayerPrefs.GetInt("BUY_GEM_22000");

        // X2_INT holds 2 from the start of an x2 until its cooldown ends. When it reads 2, both x2
        // coroutines resume from the saved progress. Their first check runs inside StartCoroutine,
        // before the swords below are loaded. If 600 s have already passed, the x2 ends right
        // there, and player_state_set at the end of Start recomputes the stats with everything
        // loaded.
        x2_time_wait_chk = PlayerPrefs.GetInt("X2_INT");
        if (x2_time_wait_chk == 2)
        {
            x2_int = 2;
            x2_time_progress = PlayerPrefs.GetInt("X2_TIME_PROGRESS");

            StartCoroutine(x2_time_go_corou());
            StartCoroutine(x2_wait_time_go_corou());
        }
        else
        {
            // Any other stored value, including the 0 of a fresh save, counts as no x2.
            x2_time_wait_chk = 1;
            x2_int = 1;
        }

        // A bonus cooldown that was running resumes with its saved progress plus
        // comback_second_bonus. Once it finishes, the coroutine saves the flag as 0, so later
        // restarts skip this.
        bonus_time_act_chk = PlayerPrefs.GetInt("BONUS_TIME_ACT_CHK");
        if (bonus_time_act_chk ==1)
        {
            bonus_time_progress = PlayerPrefs.GetInt("BONUS_TIME_PROGRESS");
            StartCoroutine(bonus_time_go_corou());
        }

        bonus_time_act_chk_2 = PlayerPrefs.GetInt("BONUS_TIME_ACT_CHK_2");
        if (bonus_time_act_chk_2 == 1)
        {
            bonus_time_progress_2 = PlayerPrefs.GetInt("BONUS_TIME_PROGRESS_2");
            StartCoroutine(bonus_time_go_corou_2());
        }


        // long.Parse fails on an empty string, so a missing GOLD_TOTAL is read as "0". Iron and
        // exp below use the same guard.
        gold_total_string = PlayerPrefs.GetString("GOLD_TOTAL");
        if (gold_total_string == string.Empty)
        {
            gold_total_string = "0";
        }
        // Total gold as a long. get_total_set clamps it to 0 or more whenever the counters are
        // redrawn.
        gold_total = long.Parse(gold_total_string);

        iron_total_string = PlayerPrefs.GetString("IRON_TOTAL");        
        if (iron_total_string == string.Empty)
        {
            iron_total_string = "0";
        }
        iron_total = long.Parse(iron_total_string);

        key_total = PlayerPrefs.GetInt("KEY_TOTAL");
        gem_total = PlayerPrefs.GetInt("GEM_TOTAL");

        //스탯
        stat_total = PlayerPrefs.GetInt("STAT_TOTAL");
        stat_hp = PlayerPrefs.GetInt("STAT_HP");
        stat_atk = PlayerPrefs.GetInt("STAT_ATK");
        stat_cri = PlayerPrefs.GetInt("STAT_CRI");
        stat_lucky = PlayerPrefs.GetInt("STAT_LUCKY");

        //플레이어 경험치
        player_now_exp_string = PlayerPrefs.GetString("PLAYER_NOW_EXP");
        if (player_now_exp_string == string.Empty)
        {
            player_now_exp_string = "0";
        }
        // Substring(0, Length) takes the whole string, so the saved text is parsed as it is.
        player_now_exp = long.Parse(player_now_exp_string.Substring(0, player_now_exp_string.Length));
        player_level = PlayerPrefs.GetInt("PLAYER_LEVEL");

        //플레이어 부활
        revival_count = PlayerPrefs.GetInt("REVIVAL_COUNT");

        // Start reads STAGE_NUM and STAGE_SUB_NUM raw; the 0-to-1 defaults are applied further
        // down.
        stage_num = PlayerPrefs.GetInt("STAGE_NUM");
        stage_sub_num = PlayerPrefs.GetInt("STAGE_SUB_NUM");

        //검
        sword_now_num = PlayerPrefs.GetInt("SWORD_NOW_NUM");

        // The keys SWORD_0_LEVEL to SWORD_62_LEVEL must match game_save letter for letter. A key
        // spelled differently on one side always reads back as 0.
        sword_0_level = PlayerPrefs.GetInt("SWORD_0_LEVEL");
        sword_1_level = PlayerPrefs.GetInt("SWORD_1_LEVEL");
        sword_2_level = PlayerPrefs.GetInt("SWORD_2_LEVEL");
        sword_3_level = PlayerPrefs.GetInt("SWORD_3_LEVEL");
        sword_4_level = PlayerPrefs.GetInt("SWORD_4_LEVEL");
        sword_5_level = PlayerPrefs.GetInt("SWORD_5_LEVEL");
        sword_6_level = PlayerPrefs.GetInt("SWORD_6_LEVEL");
        sword_7_level = PlayerPrefs.GetInt("SWORD_7_LEVEL");
        sword_8_level = PlayerPrefs.GetInt("SWORD_8_LEVEL");
        sword_9_level = PlayerPrefs.GetInt("SWORD_9_LEVEL");

        sword_10_level = PlayerPrefs.GetInt("SWORD_10_LEVEL");
        sword_11_level = PlayerPrefs.GetInt("SWORD_11_LEVEL");
        sword_12_level = PlayerPrefs.GetInt("SWORD_12_LEVEL");
        sword_13_level = PlayerPrefs.GetInt("SWORD_13_LEVEL");
        sword_14_level = PlayerPrefs.GetInt("SWORD_14_LEVEL");
        sword_15_level = PlayerPrefs.GetInt("SWORD_15_LEVEL");
        sword_16_level = PlayerPrefs.GetInt("SWORD_16_LEVEL");
        sword_17_level = PlayerPrefs.GetInt("SWORD_17_LEVEL");
        sword_18_level = PlayerPrefs.GetInt("SWORD_18_LEVEL");
        sword_19_level = PlayerPrefs.GetInt("SWORD_19_LEVEL");

        sword_20_level = PlayerPrefs.GetInt("SWORD_20_LEVEL");
        sword_21_level = PlayerPrefs.GetInt("SWORD_21_LEVEL");
        sword_22_level = PlayerPrefs.GetInt("SWORD_22_LEVEL");
        sword_23_level = PlayerPrefs.GetInt("SWORD_23_LEVEL");
        sword_24_level = PlayerPrefs.GetInt("SWORD_24_LEVEL");
        sword_25_level = PlayerPrefs.GetInt("SWORD_25_LEVEL");
        sword_26_level = PlayerPrefs.GetInt("SWORD_26_LEVEL");
        sword_27_level = PlayerPrefs.GetInt("SWORD_27_LEVEL");
        sword_28_level = PlayerPrefs.GetInt("SWORD_28_LEVEL");
        sword_29_level = PlayerPrefs.GetInt("SWORD_29_LEVEL");

        sword_30_level = PlayerPrefs.GetInt("SWORD_30_LEVEL");
        sword_31_level = PlayerPrefs.GetInt("SWORD_31_LEVEL");
        sword_32_level = PlayerPrefs.GetInt("SWORD_32_LEVEL");
        sword_33_level = PlayerPrefs.GetInt("SWORD_33_LEVEL");
        sword_34_level = PlayerPrefs.GetInt("SWORD_34_LEVEL");
        sword_35_level = PlayerPrefs.GetInt("SWORD_35_LEVEL");
        sword_36_level = PlayerPrefs.GetInt("SWORD_36_LEVEL");
        sword_37_level = PlayerPrefs.GetInt("SWORD_37_LEVEL");
        sword_38_level = PlayerPrefs.GetInt("SWORD_38_LEVEL");
        sword_39_level = PlayerPrefs.GetInt("SWORD_39_LEVEL");

        sword_40_level = PlayerPrefs.GetInt("SWORD_40_LEVEL");
        sword_41_level = PlayerPrefs.GetInt("SWORD_41_LEVEL");
        sword_42_level = PlayerPrefs.GetInt("SWORD_42_LEVEL");
        sword_43_level = PlayerPrefs.GetInt("SWORD_43_LEVEL");
        sword_44_level = PlayerPrefs.GetInt("SWORD_44_LEVEL");
        sword_45_level = PlayerPrefs.GetInt("SWORD_45_LEVEL");
        sword_46_level = PlayerPrefs.GetInt("SWORD_46_LEVEL");
        sword_47_level = PlayerPrefs.GetInt("SWORD_47_LEVEL");
        sword_48_level = PlayerPrefs.GetInt("SWORD_48_LEVEL");
        sword_49_level = PlayerPrefs.GetInt("SWORD_49_LEVEL");

        sword_50_level = PlayerPrefs.GetInt("SWORD_50_LEVEL");
        sword_51_level = PlayerPrefs.GetInt("SWORD_51_LEVEL");
        sword_52_level = PlayerPrefs.GetInt("SWORD_52_LEVEL");
        sword_53_level = PlayerPrefs.GetInt("SWORD_53_LEVEL");
        sword_54_level = PlayerPrefs.GetInt("SWORD_54_LEVEL");
        sword_55_level = PlayerPrefs.GetInt("SWORD_55_LEVEL");
        sword_56_level = PlayerPrefs.GetInt("SWORD_56_LEVEL");
        sword_57_level = PlayerPrefs.GetInt("SWORD_57_LEVEL");
        sword_58_level = PlayerPrefs.GetInt("SWORD_58_LEVEL");
        sword_59_level = PlayerPrefs.GetInt("SWORD_59_LEVEL");

        sword_60_level = PlayerPrefs.GetInt("SWORD_60_LEVEL");
        sword_61_level = PlayerPrefs.GetInt("SWORD_61_LEVEL");
        sword_62_level = PlayerPrefs.GetInt("SWORD_62_LEVEL");
        //대장간
        blacksmith_time_total = PlayerPrefs.GetInt("BLACKSMITH_TIME_TOTAL");
        blacksmith_making_now = PlayerPrefs.GetInt("BLACKSMITH_MAKING_NOW");

        // A forge job that was running resumes. Its saved progress already holds the away time
        // that game_save folded in, and comback_second adds only the absence since that save.
        if (blacksmith_making_now == 1)
        {
            blacksmith_time_progress = PlayerPrefs.GetInt("BLACKSMITH_TIME_PROGRESS");
            blacksmith_make_time_go();
        }
        //성물
        artifact_1_level = PlayerPrefs.GetInt("ARTIFACT_1_LEVEL");
        artifact_2_level = PlayerPrefs.GetInt("ARTIFACT_2_LEVEL");
        artifact_3_level = PlayerPrefs.GetInt("ARTIFACT_3_LEVEL");
        artifact_4_level = PlayerPrefs.GetInt("ARTIFACT_4_LEVEL");
        artifact_5_level = PlayerPrefs.GetInt("ARTIFACT_5_LEVEL");
        artifact_6_level = PlayerPrefs.GetInt("ARTIFACT_6_LEVEL");
        artifact_7_level = PlayerPrefs.GetInt("ARTIFACT_7_LEVEL");
        artifact_8_level = PlayerPrefs.GetInt("ARTIFACT_8_LEVEL");
        artifact_9_level = PlayerPrefs.GetInt("ARTIFACT_9_LEVEL");
        artifact_10_level = PlayerPrefs.GetInt("ARTIFACT_10_LEVEL");
        
        artifact_11_level = PlayerPrefs.GetInt("ARTIFACT_11_LEVEL");
        artifact_12_level = PlayerPrefs.GetInt("ARTIFACT_12_LEVEL");
        artifact_13_level = PlayerPrefs.GetInt("ARTIFACT_13_LEVEL");
        artifact_14_level = PlayerPrefs.GetInt("ARTIFACT_14_LEVEL");
        artifact_15_level = PlayerPrefs.GetInt("ARTIFACT_15_LEVEL");
        artifact_16_level = PlayerPrefs.GetInt("ARTIFACT_16_LEVEL");
        artifact_17_level = PlayerPrefs.GetInt("ARTIFACT_17_LEVEL");
        artifact_18_level = PlayerPrefs.GetInt("ARTIFACT_18_LEVEL");
        artifact_19_level = PlayerPrefs.GetInt("ARTIFACT_19_LEVEL");
        artifact_20_level = PlayerPrefs.GetInt("ARTIFACT_20_LEVEL");

        artifact_21_level = PlayerPrefs.GetInt("ARTIFACT_21_LEVEL");
        artifact_22_level = PlayerPrefs.GetInt("ARTIFACT_22_LEVEL");
        artifact_23_level = PlayerPrefs.GetInt("ARTIFACT_23_LEVEL");
        artifact_24_level = PlayerPrefs.GetInt("ARTIFACT_24_LEVEL");



        artifact_shop_1 = PlayerPrefs.GetInt("ARTIFACT_SHOP_1");
        artifact_shop_2 = PlayerPrefs.GetInt("ARTIFACT_SHOP_2");
        artifact_shop_3 = PlayerPrefs.GetInt("ARTIFACT_SHOP_3");
        artifact_shop_4 = PlayerPrefs.GetInt("ARTIFACT_SHOP_4");
        artifact_shop_5 = PlayerPrefs.GetInt("ARTIFACT_SHOP_5");
        artifact_shop_6 = PlayerPrefs.GetInt("ARTIFACT_SHOP_6");
        artifact_shop_7 = PlayerPrefs.GetInt("ARTIFACT_SHOP_7");
        artifact_shop_8 = PlayerPrefs.GetInt("ARTIFACT_SHOP_8");

        artifact_shop_set_1 = PlayerPrefs.GetInt("ARTIFACT_SHOP_SET_1");
        artifact_shop_set_2 = PlayerPrefs.GetInt("ARTIFACT_SHOP_SET_2");
        artifact_shop_set_3 = PlayerPrefs.GetInt("ARTIFACT_SHOP_SET_3");

        artifact_lilith = PlayerPrefs.GetInt("ARTIFACT_LILITH");
        artifact_mammon = PlayerPrefs.GetInt("ARTIFACT_MAMMON");

        //공격 종류 설정
        command_now_num = UnityEngine.Random.Range(0, 2);



        // GetInt gives 0 for keys never written, so a fresh save starts at stage 1-1 and level 1.
        // A stored 0 is treated the same way.
        if (stage_num == 0)
        {
            stage_num = 1;
        }
        if (stage_sub_num == 0)
        {
            stage_sub_num = 1;
        }
        if (player_level == 0)
        {
            player_level = 1;
        }

        // This check runs after the level default. So while INTRO_CHK reads 0, player_level is
        // 4159 for the session, and game_save stores nothing, since it needs intro_chk to be 100.
        intro_chk = PlayerPrefs.GetInt("INTRO_CHK");
        event_ok_count = PlayerPrefs.GetInt("EVENT_OK_COUNT");
        if (intro_chk == 0)
        {
            player_level = 4159;
        }


        print("event_ok_count = " + event_ok_count);


        // Sword 0 always starts at level 1 or more, which equals its limit of 1.
        if (sword_0_level == 0)
        {
            sword_0_level = 1;
        }
        

        // Base values set on every Start and never saved, so a change made at runtime lasts only
        // for the session.
        fever_time = 5;
        
        cri_damage = 200;   //크리티컬 데미지 200%
        cri_rate = 5;       //크리티컬 발동률 5%


        // Friend and pet flags are restored here. pet_1_level and pet_2_level at 1 enable the up
        // and down arrow skills in Update.
        friend_1_get_bool = PlayerPrefs.GetInt("FRIEND_1_GET_BOOL");
        friend_2_get_bool = PlayerPrefs.GetInt("FRIEND_2_GET_BOOL");
        friend_3_get_bool = PlayerPrefs.GetInt("FRIEND_3_GET_BOOL");
        friend_4_get_bool = PlayerPrefs.GetInt("FRIEND_4_GET_BOOL");
        friend_5_get_bool = PlayerPrefs.GetInt("FRIEND_5_GET_BOOL");



        pet_1_level = PlayerPrefs.GetInt("PET_1_LEVEL");
        pet_2_level = PlayerPrefs.GetInt("PET_2_LEVEL");




        //강화 최대치
        sword_0_limit = 1;
        // The caps rise by 2 up to sword 5, then by steps of 3, 4, 5 and more, up to 2200 at sword
        // 62. sword_limit_set repeats this table times 0.7, so an edit here needs the same edit
        // there.
        sword_1_limit = 3;
        sword_2_limit = 5;
        sword_3_limit = 7;
        sword_4_limit = 9;
        sword_5_limit = 11;
        sword_6_limit = 14;
        sword_7_limit = 17;
        sword_8_limit = 20;
        sword_9_limit = 24;
        sword_10_limit = 28;
        sword_11_limit = 32;
        sword_12_limit = 36;
        sword_13_limit = 40;
        sword_14_limit = 45;
        sword_15_limit = 50;
        sword_16_limit = 55;
        sword_17_limit = 60;
        sword_18_limit = 65;
        sword_19_limit = 70;
        sword_20_limit = 75;
        sword_21_limit = 80;
        sword_22_limit = 86;
        sword_23_limit = 92;
        sword_24_limit = 100;
        sword_25_limit = 110;
        sword_26_limit = 120;
        sword_27_limit = 130;
        sword_28_limit = 145;
        sword_29_limit = 160;

        sword_30_limit = 175;
        sword_31_limit = 190;
        sword_32_limit = 210;
        sword_33_limit = 230;
        sword_34_limit = 250;
        sword_35_limit = 270;
        sword_36_limit = 290;
        sword_37_limit = 320;
        sword_38_limit = 350;
        sword_39_limit = 380;

        sword_40_limit = 420;
        sword_41_limit = 460;
        sword_42_limit = 500;
        sword_43_limit = 550;
        sword_44_limit = 600;
        sword_45_limit = 650;
        sword_46_limit = 700;
        sword_47_limit = 750;
        sword_48_limit = 800;
        sword_49_limit = 850;

        sword_50_limit = 900;
        sword_51_limit = 1000;
        sword_52_limit = 1100;
        sword_53_limit = 1200;
        sword_54_limit = 1300;
        sword_55_limit = 1400;
        sword_56_limit = 1500;
        sword_57_limit = 1600;
        sword_58_limit = 1700;
        sword_59_limit = 1800;

        sword_60_limit = 1900;
        sword_61_limit = 2000;
        sword_62_limit = 2200;

        // Owned dark-shop items apply again after a restart; the Stone of dimension lowers the
        // limits just set.
        dark_shop_script.dark_item_get_string = PlayerPrefs.GetString("DARK_ITEM_GET_STRING");
        dark_item_set();





        // Runs last, so the HUD, the shop and the stats are built in one pass from the loaded
        // save, the dark items and any x2 state.
        player_state_set();
    }

    /// <summary>
    /// Rebuilds derived stats and the HUD from the static state. It is called at the end of Start
    /// and when an x2 starts. Items are totalled first, and damage and max HP are recomputed before
    /// the HP refill, so each later call runs after the earlier recomputations.
    /// </summary>
    public void player_state_set()
    {
        sword_manager_sword_script.item_total_set();

        shop_pop_shop_script.shop_set();
        
        text_manager_text_script.stage_num_set();
        sword_manager_sword_script.sword_now_set();
        sword_manager_sword_script.damage_total_set();
        sword_manager_sword_script.player_hp_total_set();
        // Refills the player's current HP to player_max_hp as it stands after player_hp_total_set,
        // so every call of player_state_set heals the player fully.
        battle_ui_script.hp_player_now = player_max_hp;
        battle_bottom_ui_set_battle_ui_script.hp_player_set();
        battle_bottom_ui_set_battle_ui_script.player_exp_set();

        // Clamps negative gold and iron to 0, then redraws the gold, iron, key and gem counters.
        get_total_set();

        



        // player_act decides from the friend flags which friends to show; then the home screen is
        // refreshed.
        player_spine_player_player_act.friend_show_chk();

        bg_home_ui_script.home_set();
    }
    
    /// <summary>
    /// Runs once per physics step. The three overlays are active while commands are off or a boss
    /// big attack is on, and inactive otherwise, so they follow command_start within one step.
    /// </summary>
    private void FixedUpdate()
    {
        if (command_start == false || monster_script.boss_big_attack == true)
        {
            command_hide_1_obj.SetActive(true);
            command_hide_2_obj.SetActive(true);
            command_hide_3_obj.SetActive(true);
        }
        else
        {
            command_hide_1_obj.SetActive(false);
            command_hide_2_obj.SetActive(false);
            command_hide_3_obj.SetActive(false);
        }


        
    }


	// Update is called once per frame
	void Update () {
        

        

        // Eases each strip toward its target with t = deltaTime × 15. At 60 fps t is 0.25, so a
        // strip at 0 with target -74 moves to -18.5 in one frame. Mathf.Lerp clamps t at 1, so
        // below 15 fps a strip jumps straight to its target. z is forced to 0.
        command_set_1_obj.transform.localPosition = new Vector3(Mathf.Lerp(command_set_1_obj.transform.localPosition.x, command_now_x_pos_1, Time.deltaTime * 15.0f), command_set_1_obj.transform.localPosition.y, 0);
        command_set_2_obj.transform.localPosition = new Vector3(Mathf.Lerp(command_set_2_obj.transform.localPosition.x, command_now_x_pos_2, Time.deltaTime * 15.0f), command_set_2_obj.transform.localPosition.y, 0);



        // Shows the icon for the side to tap: sprite 3, 7 or 11 for command_now_num 0, 1 or 2. Any
        // other value leaves the last sprite shown.
        if (command_now_num == 0)
        {
            command_now_Image_1.sprite = command_now_sprite_script_1.sprite_img[3];
        }
        else if (command_now_num == 1)
        {
            command_now_Image_1.sprite = command_now_sprite_script_1.sprite_img[7];
        }
        else if (command_now_num == 2)
        {
            command_now_Image_1.sprite = command_now_sprite_script_1.sprite_img[11];
        }


        // Keyboard keys mirror the on-screen taps; up fires the heal only for pet_1_level 1, down
        // fires the attack only for pet_2_level 1.
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            left_tab();
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            right_tab();
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            if (pet_1_level == 1)
            {
                player_spine_player_player_act.skill_heal();
            }
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            if (pet_2_level == 1)
            {
                player_spine_player_player_act.skill_attack();
            }
        }
    }

    /// <summary>
    /// Scores a correct normal tap. It shifts both strip targets by one 74-unit slot, adds one to
    /// the combo and shows it, updates the combo record and plays the player's attack animation.
    /// </summary>
    private void command_match()
    {
        // While command_input_delay is set, a matching tap is dropped silently, neither scored nor
        // counted as a miss.
        if (command_input_delay == false)
        {
            command_now_x_pos_1 += -74;
            command_now_x_pos_2 += 74;
            combo_count++;
            text_Text.text = ("Combo " + combo_count);

            combo_max_chk();

            player_spine_player_player_act.player_act_ani();

            StartCoroutine(command_input_delay_corou());
        }
    }
    
    /// <summary>
    /// Starts a fight's command phase. It calls left_tab and right_tab, which clear auto_play. If
    /// command_start is already true, the side that fits command_now_num scores and the other runs
    /// miss_func. It then updates the combo record, sets the monster's HP to 1, runs the pet combo
    /// and kill check on player_act and shows START! before the strip spin.
    /// </summary>
    public void first_command_roll()
    {
        left_tab();
        right_tab();
        combo_max_chk();
        battle_ui_script.hp_monster_now = 1;
        player_spine_player_player_act.pet_combo_set();
        player_spine_player_player_act.monster_kill_chk();
        text_Text.text = ("START!");
        StartCoroutine(first_command_roll_corou());
    }

    /// <summary>
    /// Spins both strips by ten 74-unit slots, with two 0.015 s waits between slots. That is 18
    /// waits, about 18 frames at 60 fps.
    /// </summary>
    private IEnumerator first_command_roll_corou()
    {
        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;
        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;
        
        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;




        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;



        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;
        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;



        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;
        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;

        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;
        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;

        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;
        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;

        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;
        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;

        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;
        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;

        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;
        yield return wait_sec_command_delay;
        yield return wait_sec_command_delay;

        command_now_x_pos_1 += -74;
        command_now_x_pos_2 += 74;


        // Snaps the strips and their icons back to the start without easing, so the spin's
        // -740/+740 targets never build up.
        command_re_set();

    }
    

    /// <summary>
    /// Keeps archive_script.combo_max as the highest combo reached; game_save stores it as
    /// COMBO_MAX.
    /// </summary>
    private void combo_max_chk()
    {
        if (combo_count > archive_script.combo_max)
        {
            archive_script.combo_max = combo_count;
        }
    }


    /// <summary>
    /// Sets command_input_delay at once, because StartCoroutine runs this up to its yield. A second
    /// tap in the same frame is therefore dropped, and taps count again after one cached 0.015 s
    /// wait.
    /// </summary>
    private IEnumerator command_input_delay_corou()
    {
        command_input_delay = true;
        yield return wait_sec_command_delay;
        command_input_delay = false;
    }

    //////////////커맨드 관련
    bool command_input_delay;
    int fever_tap_l_r;
    /// <summary>
    /// Handles a left tap from the button or the left arrow. The normal path and the boss path are
    /// separate checks, and the boss path runs whenever a boss big attack is on.
    /// </summary>
    public void left_tab()
    {
        // Normal play needs commands on, a time scale of exactly 1 and no boss big attack. Then
        // command_now_num 0 or 2 scores and 1 is a miss.
        if (command_start == true && Time.timeScale == 1.0f && monster_script.boss_big_attack == false)
        {
            //왼쪽에서 탭 누르는 상황
            if (command_now_num == 0 || command_now_num == 2)
            {
                command_match();
                fever_tap_l_r = 0;
            }
            else
            {
                miss_func();
            }
        }

        // Every left tap clears auto_play, including taps that are ignored.
        auto_play = false;
        

        //보스전
        if (monster_script.boss_big_attack == true)
        {
            // Left matches an icon whose side value is 0. The step advances, the icon flashes,
            // turns to sprite 3 and a hit sound plays. Step 6 does not advance; it completes the
            // sequence through command_success. A right-side icon calls command_failed and leaves
            // the step as it was. Step -1 matches no branch, so taps in the first 0.05 s do
            // nothing.
            if (command_attack_step == 1 && command_attack_1_what == 0)
            {
                command_attack_step = 2;
                StartCoroutine(command_attack_1_effect_start());
                command_attack_1_Image.sprite = command_attack_sprite_script.sprite_img[3];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 2 && command_attack_2_what == 0)
            {
                command_attack_step = 3;
                StartCoroutine(command_attack_2_effect_start());
                command_attack_2_Image.sprite = command_attack_sprite_script.sprite_img[3];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 3 && command_attack_3_what == 0)
            {
                command_attack_step = 4;
                StartCoroutine(command_attack_3_effect_start());
                command_attack_3_Image.sprite = command_attack_sprite_script.sprite_img[3];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 4 && command_attack_4_what == 0)
            {
                command_attack_step = 5;
                StartCoroutine(command_attack_4_effect_start());
                command_attack_4_Image.sprite = command_attack_sprite_script.sprite_img[3];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 5 && command_attack_5_what == 0)
            {
                command_attack_step = 6;
                StartCoroutine(command_attack_5_effect_start());
                command_attack_5_Image.sprite = command_attack_sprite_script.sprite_img[3];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 6 && command_attack_6_what == 0)
            {
                StartCoroutine(command_attack_6_effect_start());
                command_attack_6_Image.sprite = command_attack_sprite_script.sprite_img[3];

                sound_script.sound_singleton.kill_play_2();

                command_success();
            }
            else if (command_attack_step == 1 && command_attack_1_what == 1)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 2 && command_attack_2_what == 1)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 3 && command_attack_3_what == 1)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 4 && command_attack_4_what == 1)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 5 && command_attack_5_what == 1)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 6 && command_attack_6_what == 1)
            {
                monster_set_monster_script.command_failed();
            }
        }
    }
    
    /// <summary>
    /// Mirror of left_tab. 1 or 2 scores and 0 is a miss in normal play. In a boss sequence it
    /// matches icons whose side value is 1 and marks them with sprite 4; it also clears auto_play
    /// on every tap.
    /// </summary>
    public void right_tab()
    {
        if (command_start == true && Time.timeScale == 1.0f && monster_script.boss_big_attack == false)
        {
            if (command_now_num == 1 || command_now_num == 2)
            {
                command_match();
                fever_tap_l_r = 1;
            }
            else
            {
                miss_func();
            }
        }
        

        auto_play = false;
        

        //보스전
        if (monster_script.boss_big_attack == true)
        {
            // Same step walk as in left_tab, with the sides swapped: side 1 advances, side 0 calls
            // command_failed.
            if (command_attack_step == 1 && command_attack_1_what == 1)
            {
                command_attack_step = 2;
                StartCoroutine(command_attack_1_effect_start());
                command_attack_1_Image.sprite = command_attack_sprite_script.sprite_img[4];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 2 && command_attack_2_what == 1)
            {
                command_attack_step = 3;
                StartCoroutine(command_attack_2_effect_start());
                command_attack_2_Image.sprite = command_attack_sprite_script.sprite_img[4];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 3 && command_attack_3_what == 1)
            {
                command_attack_step = 4;
                StartCoroutine(command_attack_3_effect_start());
                command_attack_3_Image.sprite = command_attack_sprite_script.sprite_img[4];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 4 && command_attack_4_what == 1)
            {
                command_attack_step = 5;
                StartCoroutine(command_attack_4_effect_start());
                command_attack_4_Image.sprite = command_attack_sprite_script.sprite_img[4];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 5 && command_attack_5_what == 1)
            {
                command_attack_step = 6;
                StartCoroutine(command_attack_5_effect_start());
                command_attack_5_Image.sprite = command_attack_sprite_script.sprite_img[4];

                sound_script.sound_singleton.kill_play_2();
            }
            else if (command_attack_step == 6 && command_attack_6_what == 1)
            {
                StartCoroutine(command_attack_6_effect_start());
                command_attack_6_Image.sprite = command_attack_sprite_script.sprite_img[4];

                sound_script.sound_singleton.kill_play_2();

                command_success();
            }
            else if (command_attack_step == 1 && command_attack_1_what == 0)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 2 && command_attack_2_what == 0)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 3 && command_attack_3_what == 0)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 4 && command_attack_4_what == 0)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 5 && command_attack_5_what == 0)
            {
                monster_set_monster_script.command_failed();
            }
            else if (command_attack_step == 6 && command_attack_6_what == 0)
            {
                monster_set_monster_script.command_failed();
            }
        }
    }

    /// <summary>
    /// Ends a boss sequence. The monster script handles the success, the combo gains 6 (one per
    /// icon) and the attack animation plays.
    /// </summary>
    private void command_success()
    {
        monster_set_monster_script.command_success();
        combo_count += 6;
        text_Text.text = ("Combo " + combo_count);

        player_spine_player_player_act.player_act_ani();
    }

    /// <summary>
    /// Zeroes the combo and calls camera_miss on player_act. The Miss text is skipped when the
    /// player's HP percent is not above 0.
    /// </summary>
    public void miss_func()
    {
        combo_count = 0;
        player_spine_player_player_act.camera_miss();

        if (battle_ui_script.player_hp_percent > 0.0f)
        {
            text_Text.text = ("Miss !");
        }
    }

    //공격 단계 커맨드 관련
    //보스 주사위 확인
    private int ran_command_attack_ran_img;
    /// <summary>
    /// Next boss icon to match, 1 to 6. It is -1 during the 0.05 s after a new sequence is dealt,
    /// when no tap branch matches.
    /// </summary>
    public static int command_attack_step;
    /// <summary>
    /// Side of each boss icon, dealt at random: 0 for left, 1 for right.
    /// </summary>
    private int command_attack_1_what;
    private int command_attack_2_what;
    private int command_attack_3_what;
    private int command_attack_4_what;
    private int command_attack_5_what;
    private int command_attack_6_what;
    /// <summary>
    /// Deals a new boss sequence. command_attack_corou, started first, has already set step -1 by
    /// the time this returns. Random.Range(0, 2) on ints gives 0 or 1, so each icon gets a side and
    /// first shows sprite side + 3.
    /// </summary>
    public void command_attack_command_set()
    {
        StartCoroutine(command_attack_corou());

        ran_command_attack_ran_img = UnityEngine.Random.Range(0, 2);
        command_attack_1_Image.sprite = command_attack_sprite_script.sprite_img[ran_command_attack_ran_img + 3];
        command_attack_1_what = ran_command_attack_ran_img;

        ran_command_attack_ran_img = UnityEngine.Random.Range(0, 2);
        command_attack_2_Image.sprite = command_attack_sprite_script.sprite_img[ran_command_attack_ran_img + 3];
        command_attack_2_what = ran_command_attack_ran_img;

        ran_command_attack_ran_img = UnityEngine.Random.Range(0, 2);
        command_attack_3_Image.sprite = command_attack_sprite_script.sprite_img[ran_command_attack_ran_img + 3];
        command_attack_3_what = ran_command_attack_ran_img;

        ran_command_attack_ran_img = UnityEngine.Random.Range(0, 2);
        command_attack_4_Image.sprite = command_attack_sprite_script.sprite_img[ran_command_attack_ran_img + 3];
        command_attack_4_what = ran_command_attack_ran_img;

        ran_command_attack_ran_img = UnityEngine.Random.Range(0, 2);
        command_attack_5_Image.sprite = command_attack_sprite_script.sprite_img[ran_command_attack_ran_img + 3];
        command_attack_5_what = ran_command_attack_ran_img;

        ran_command_attack_ran_img = UnityEngine.Random.Range(0, 2);
        command_attack_6_Image.sprite = command_attack_sprite_script.sprite_img[ran_command_attack_ran_img + 3];
        command_attack_6_what = ran_command_attack_ran_img;
    }

    /// <summary>
    /// After the 0.05 s wait, the step opens at 1, all six flashes play together and each icon
    /// shows sprite 0 or 1 by its side.
    /// </summary>
    private IEnumerator command_attack_corou()
    {
        command_attack_step = -1;
        yield return new WaitForSeconds(0.05f);
        command_attack_step = 1;

        StartCoroutine(command_attack_1_effect_start());
        StartCoroutine(command_attack_2_effect_start());
        StartCoroutine(command_attack_3_effect_start());
        StartCoroutine(command_attack_4_effect_start());
        StartCoroutine(command_attack_5_effect_start());
        StartCoroutine(command_attack_6_effect_start());

        // Sprite indexes equal the side values here: 0 for a left icon, 1 for a right one.
        command_attack_1_Image.sprite = command_attack_sprite_script.sprite_img[command_attack_1_what];
        command_attack_2_Image.sprite = command_attack_sprite_script.sprite_img[command_attack_2_what];
        command_attack_3_Image.sprite = command_attack_sprite_script.sprite_img[command_attack_3_what];
        command_attack_4_Image.sprite = command_attack_sprite_script.sprite_img[command_attack_4_what];
        command_attack_5_Image.sprite = command_attack_sprite_script.sprite_img[command_attack_5_what];
        command_attack_6_Image.sprite = command_attack_sprite_script.sprite_img[command_attack_6_what];
    }

    /// <summary>
    /// Five-frame flash over icon 1: opaque, sprites 0 to 4, then alpha 0. The 0.003 s waits are
    /// shorter than a frame, so each sprite normally shows for one frame. The five coroutines below
    /// do the same for their own images.
    /// </summary>
    private IEnumerator command_attack_1_effect_start()
    {
        command_attack_effect_1_Image.color = new Color(1, 1, 1, 1);
        command_attack_effect_1_Image.sprite = command_attack_effect_sprite_script.sprite_img[0];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_1_Image.sprite = command_attack_effect_sprite_script.sprite_img[1];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_1_Image.sprite = command_attack_effect_sprite_script.sprite_img[2];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_1_Image.sprite = command_attack_effect_sprite_script.sprite_img[3];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_1_Image.sprite = command_attack_effect_sprite_script.sprite_img[4];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_1_Image.color = new Color(1, 1, 1, 0);
    }
    private IEnumerator command_attack_2_effect_start()
    {
        command_attack_effect_2_Image.color = new Color(1, 1, 1, 1);
        command_attack_effect_2_Image.sprite = command_attack_effect_sprite_script.sprite_img[0];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_2_Image.sprite = command_attack_effect_sprite_script.sprite_img[1];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_2_Image.sprite = command_attack_effect_sprite_script.sprite_img[2];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_2_Image.sprite = command_attack_effect_sprite_script.sprite_img[3];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_2_Image.sprite = command_attack_effect_sprite_script.sprite_img[4];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_2_Image.color = new Color(1, 1, 1, 0);
    }
    private IEnumerator command_attack_3_effect_start()
    {
        command_attack_effect_3_Image.color = new Color(1, 1, 1, 1);
        command_attack_effect_3_Image.sprite = command_attack_effect_sprite_script.sprite_img[0];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_3_Image.sprite = command_attack_effect_sprite_script.sprite_img[1];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_3_Image.sprite = command_attack_effect_sprite_script.sprite_img[2];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_3_Image.sprite = command_attack_effect_sprite_script.sprite_img[3];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_3_Image.sprite = command_attack_effect_sprite_script.sprite_img[4];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_3_Image.color = new Color(1, 1, 1, 0);
    }
    private IEnumerator command_attack_4_effect_start()
    {
        command_attack_effect_4_Image.color = new Color(1, 1, 1, 1);
        command_attack_effect_4_Image.sprite = command_attack_effect_sprite_script.sprite_img[0];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_4_Image.sprite = command_attack_effect_sprite_script.sprite_img[1];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_4_Image.sprite = command_attack_effect_sprite_script.sprite_img[2];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_4_Image.sprite = command_attack_effect_sprite_script.sprite_img[3];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_4_Image.sprite = command_attack_effect_sprite_script.sprite_img[4];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_4_Image.color = new Color(1, 1, 1, 0);
    }
    private IEnumerator command_attack_5_effect_start()
    {
        command_attack_effect_5_Image.color = new Color(1, 1, 1, 1);
        command_attack_effect_5_Image.sprite = command_attack_effect_sprite_script.sprite_img[0];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_5_Image.sprite = command_attack_effect_sprite_script.sprite_img[1];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_5_Image.sprite = command_attack_effect_sprite_script.sprite_img[2];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_5_Image.sprite = command_attack_effect_sprite_script.sprite_img[3];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_5_Image.sprite = command_attack_effect_sprite_script.sprite_img[4];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_5_Image.color = new Color(1, 1, 1, 0);
    }
    private IEnumerator command_attack_6_effect_start()
    {
        command_attack_effect_6_Image.color = new Color(1, 1, 1, 1);
        command_attack_effect_6_Image.sprite = command_attack_effect_sprite_script.sprite_img[0];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_6_Image.sprite = command_attack_effect_sprite_script.sprite_img[1];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_6_Image.sprite = command_attack_effect_sprite_script.sprite_img[2];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_6_Image.sprite = command_attack_effect_sprite_script.sprite_img[3];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_6_Image.sprite = command_attack_effect_sprite_script.sprite_img[4];
        yield return new WaitForSeconds(0.003f);
        command_attack_effect_6_Image.color = new Color(1, 1, 1, 0);
    }


    /// <summary>
    /// Fade of the startup cover. It stays opaque for five 0.033 s waits, then the alpha drops by
    /// 0.1 per wait to 0, fourteen waits in all, about 0.46 s or more. The object is then turned
    /// off so it no longer blocks the screen.
    /// </summary>
    private IEnumerator bg_all_black_hide()
    {
        bg_all_black_obj.SetActive(true);

        bg_all_black_Image.color = new Color(1, 1, 1, 1);
        yield return wait_sec_0033;
        yield return wait_sec_0033;
        yield return wait_sec_0033;
        yield return wait_sec_0033;
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.9f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.8f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.7f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.6f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.5f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.4f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.3f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.2f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0.1f);
        yield return wait_sec_0033;
        bg_all_black_Image.color = new Color(1, 1, 1, 0);

        bg_all_black_obj.SetActive(false);
    }

    //중단 됬을때
    private void OnApplicationPause(bool pausestatus)
    {
        // true means the app is going to the background, and the state is saved with the current
        // time. On return, the close time is read back and the away seconds are recomputed for
        // every timer. game_save has already folded the earlier away time into the progress
        // values, so only the new absence is added.
        if (pausestatus == true)
        {
            print("pause");
            game_save();
        }
        else
        {
            game_close_time = PlayerPrefs.GetString("SAVE_GAME_CLOSE_TIME");
            game_comeback_chk();
            print("no_pause");
        }
    }


    /// <summary>
    /// Same save-and-resume as OnApplicationPause, but driven by focus. If both callbacks run for
    /// one switch, game_save only writes the same keys twice.
    /// </summary>
    private void OnApplicationFocus(bool focusStatus)
    {
        if (focusStatus == false)
        {
            game_save();

            // Losing focus during a fight with manual taps (battle on, commands on, auto play off)
            // also opens the battle-out pop.
            if(battle_start == true && command_start == true && auto_play == false) { 
                player_spine_player_player_act.battle_out_pop_open();
            }
        }
        else
        {
            game_close_time = PlayerPrefs.GetString("SAVE_GAME_CLOSE_TIME");
            game_comeback_chk();

            print("focus");
        }
    }

    /// <summary>
    /// Application.Quit ends the app; OnApplicationQuit below then saves.
    /// </summary>
    public void game_quit()
    {
        Application.Quit();
    }
    /// <summary>
    /// Last save on exit, under the same intro_chk 100 gate as every other save.
    /// </summary>
    private void OnApplicationQuit()
    {
        game_save();
    }

    //게임 종료시 저장해야있는건만 저장
    
    public void game_save()
    {
        // Nothing is written unless intro_chk is 100, not even the close time, so the next Start
        // then finds an older close time or none.
        if (intro_chk == 100)
        {
            // The close time written next is DateTime.Now in the current culture's text format,
            // the same format DateTime.Parse reads in game_comeback_chk.
            PlayerPrefs.SetString("LANGUAGE_STRING", text_script.language_string);

            //게임 종료 시간 저장
            PlayerPrefs.SetString("SAVE_GAME_CLOSE_TIME", System.DateTime.Now.ToString());

            //재화 저장
            PlayerPrefs.SetString("GOLD_TOTAL", gold_total.ToString());
            PlayerPrefs.SetString("IRON_TOTAL", iron_total.ToString());
            PlayerPrefs.SetInt("KEY_TOTAL", key_total);
            PlayerPrefs.SetInt("GEM_TOTAL", gem_total);

            //플레이어 경험치, 레벨
            PlayerPrefs.SetString("PLAYER_NOW_EXP", player_now_exp.ToString());
            PlayerPrefs.SetInt("PLAYER_LEVEL", player_level);

            PlayerPrefs.SetInt("STAGE_NUM", stage_num);
            PlayerPrefs.SetInt("STAGE_SUB_NUM", stage_sub_num);

            //대장간
            blacksmith_time_progress = blacksmith_time_total - ((make_time_m * 60) + make_time_s);
            // The progress is rebuilt from the time left on screen, so it already includes
            // comback_second. A 600 s job showing 5:00 (m 5, s 0) stores 600 - 300 = 300, even if
            // 200 of that came from an absence. If the countdown never ran, m and s are 0 and the
            // full total is stored.
            PlayerPrefs.SetInt("BLACKSMITH_TIME_PROGRESS", blacksmith_time_progress);

            x2_time_progress = x2_time_total - ((x2_wait_time_m * 60) + x2_wait_time_s);
            // Same rebuild for the x2, taken from the cooldown display: 1800 minus the time left.
            // If no x2 ran this session, 1800 is stored, and Start only uses it when X2_INT reads
            // 2.
            PlayerPrefs.SetInt("X2_TIME_PROGRESS", x2_time_progress);

            //20퍼 골드 저장///////
            
            bonus_time_progress = bonus_time_total - ((bonus_time_m * 60) + bonus_time_s);
            // Same rebuild for the first bonus over 1800 s; with no countdown this session the
            // value is 1800.
            PlayerPrefs.SetInt("BONUS_TIME_PROGRESS", bonus_time_progress);

            //50퍼 골드 저장///////
            bonus_time_progress_2 = bonus_time_total_2 - ((bonus_time_m_2 * 60) + bonus_time_s_2);
            // Same rebuild for the second bonus over 3600 s; with no countdown this session the
            // value is 3600.
            PlayerPrefs.SetInt("BONUS_TIME_PROGRESS_2", bonus_time_progress_2);

            //업적 저장
            PlayerPrefs.SetString("MONSTER_KILL_COUNT", archive_script.monster_kill_count.ToString());
            // Kill counts are stored as text, which leaves room for values beyond int. The other
            // achievement counters are stored as ints.
            PlayerPrefs.SetString("MONSTER_KILL_COUNT_2", archive_script.monster_kill_count_2.ToString());
            PlayerPrefs.SetInt("UPGRADE_COUNT", archive_script.upgrade_count);
            PlayerPrefs.SetInt("BLACKSMITH_MAKE_COUNT", archive_script.blacksmith_make_count);
            PlayerPrefs.SetInt("COMBO_MAX", archive_script.combo_max);
            PlayerPrefs.SetInt("DUNGEON_COUNT", archive_script.dungeon_count);
            PlayerPrefs.SetInt("HEAL_COUNT", archive_script.heal_count);
            PlayerPrefs.SetInt("MAGIC_COUNT", archive_script.magic_count);

            //검 정보 저장
            //검
            PlayerPrefs.SetInt("SWORD_NOW_NUM", sword_now_num);

            // Every SWORD_n_LEVEL key here must match the key read in Start.
            PlayerPrefs.SetInt("SWORD_0_LEVEL", sword_0_level);
            PlayerPrefs.SetInt("SWORD_1_LEVEL", sword_1_level);
            PlayerPrefs.SetInt("SWORD_2_LEVEL", sword_2_level);
            PlayerPrefs.SetInt("SWORD_3_LEVEL", sword_3_level);
            PlayerPrefs.SetInt("SWORD_4_LEVEL", sword_4_level);
            PlayerPrefs.SetInt("SWORD_5_LEVEL", sword_5_level);
            PlayerPrefs.SetInt("SWORD_6_LEVEL", sword_6_level);
            PlayerPrefs.SetInt("SWORD_7_LEVEL", sword_7_level);
            PlayerPrefs.SetInt("SWORD_8_LEVEL", sword_8_level);
            PlayerPrefs.SetInt("SWORD_9_LEVEL", sword_9_level);

            PlayerPrefs.SetInt("SWORD_10_LEVEL", sword_10_level);
            PlayerPrefs.SetInt("SWORD_11_LEVEL", sword_11_level);
            PlayerPrefs.SetInt("SWORD_12_LEVEL", sword_12_level);
            PlayerPrefs.SetInt("SWORD_13_LEVEL", sword_13_level);
            PlayerPrefs.SetInt("SWORD_14_LEVEL", sword_14_level);
            PlayerPrefs.SetInt("SWORD_15_LEVEL", sword_15_level);
            PlayerPrefs.SetInt("SWORD_16_LEVEL", sword_16_level);
            PlayerPrefs.SetInt("SWORD_17_LEVEL", sword_17_level);
            PlayerPrefs.SetInt("SWORD_18_LEVEL", sword_18_level);
            PlayerPrefs.SetInt("SWORD_19_LEVEL", sword_19_level);

            PlayerPrefs.SetInt("SWORD_20_LEVEL", sword_20_level);
            PlayerPrefs.SetInt("SWORD_21_LEVEL", sword_21_level);
            PlayerPrefs.SetInt("SWORD_22_LEVEL", sword_22_level);
            PlayerPrefs.SetInt("SWORD_23_LEVEL", sword_23_level);
            PlayerPrefs.SetInt("SWORD_24_LEVEL", sword_24_level);
            PlayerPrefs.SetInt("SWORD_25_LEVEL", sword_25_level);
            PlayerPrefs.SetInt("SWORD_26_LEVEL", sword_26_level);
            PlayerPrefs.SetInt("SWORD_27_LEVEL", sword_27_level);
            PlayerPrefs.SetInt("SWORD_28_LEVEL", sword_28_level);
            PlayerPrefs.SetInt("SWORD_29_LEVEL", sword_29_level);

            PlayerPrefs.SetInt("SWORD_30_LEVEL", sword_30_level);
            PlayerPrefs.SetInt("SWORD_31_LEVEL", sword_31_level);
            PlayerPrefs.SetInt("SWORD_32_LEVEL", sword_32_level);
            PlayerPrefs.SetInt("SWORD_33_LEVEL", sword_33_level);
            PlayerPrefs.SetInt("SWORD_34_LEVEL", sword_34_level);
            PlayerPrefs.SetInt("SWORD_35_LEVEL", sword_35_level);
            PlayerPrefs.SetInt("SWORD_36_LEVEL", sword_36_level);
            PlayerPrefs.SetInt("SWORD_37_LEVEL", sword_37_level);
            PlayerPrefs.SetInt("SWORD_38_LEVEL", sword_38_level);
            PlayerPrefs.SetInt("SWORD_39_LEVEL", sword_39_level);

            PlayerPrefs.SetInt("SWORD_40_LEVEL", sword_40_level);
            PlayerPrefs.SetInt("SWORD_41_LEVEL", sword_41_level);
            PlayerPrefs.SetInt("SWORD_42_LEVEL", sword_42_level);
            PlayerPrefs.SetInt("SWORD_43_LEVEL", sword_43_level);
            PlayerPrefs.SetInt("SWORD_44_LEVEL", sword_44_level);
            PlayerPrefs.SetInt("SWORD_45_LEVEL", sword_45_level);
            PlayerPrefs.SetInt("SWORD_46_LEVEL", sword_46_level);
            PlayerPrefs.SetInt("SWORD_47_LEVEL", sword_47_level);
            PlayerPrefs.SetInt("SWORD_48_LEVEL", sword_48_level);
            PlayerPrefs.SetInt("SWORD_49_LEVEL", sword_49_level);

            PlayerPrefs.SetInt("SWORD_50_LEVEL", sword_50_level);
            PlayerPrefs.SetInt("SWORD_51_LEVEL", sword_51_level);
            PlayerPrefs.SetInt("SWORD_52_LEVEL", sword_52_level);
            PlayerPrefs.SetInt("SWORD_53_LEVEL", sword_53_level);
            PlayerPrefs.SetInt("SWORD_54_LEVEL", sword_54_level);
            PlayerPrefs.SetInt("SWORD_55_LEVEL", sword_55_level);
            PlayerPrefs.SetInt("SWORD_56_LEVEL", sword_56_level);
            PlayerPrefs.SetInt("SWORD_57_LEVEL", sword_57_level);
            PlayerPrefs.SetInt("SWORD_58_LEVEL", sword_58_level);
            PlayerPrefs.SetInt("SWORD_59_LEVEL", sword_59_level);

            PlayerPrefs.SetInt("SWORD_60_LEVEL", sword_60_level);
            PlayerPrefs.SetInt("SWORD_61_LEVEL", sword_61_level);
            PlayerPrefs.SetInt("SWORD_62_LEVEL", sword_62_level);

            //보물저장
            PlayerPrefs.SetString("TREASURE_SAVE_STRING", treasure_script.treasure_save_string);

            //성물 저장
            PlayerPrefs.SetInt("ARTIFACT_1_LEVEL", artifact_1_level);
            PlayerPrefs.SetInt("ARTIFACT_2_LEVEL", artifact_2_level);
            PlayerPrefs.SetInt("ARTIFACT_3_LEVEL", artifact_3_level);
            PlayerPrefs.SetInt("ARTIFACT_4_LEVEL", artifact_4_level);
            PlayerPrefs.SetInt("ARTIFACT_5_LEVEL", artifact_5_level);
            PlayerPrefs.SetInt("ARTIFACT_6_LEVEL", artifact_6_level);
            PlayerPrefs.SetInt("ARTIFACT_7_LEVEL", artifact_7_level);
            PlayerPrefs.SetInt("ARTIFACT_8_LEVEL", artifact_8_level);
            PlayerPrefs.SetInt("ARTIFACT_9_LEVEL", artifact_9_level);
            PlayerPrefs.SetInt("ARTIFACT_10_LEVEL", artifact_10_level);

            PlayerPrefs.SetInt("ARTIFACT_11_LEVEL", artifact_11_level);
            PlayerPrefs.SetInt("ARTIFACT_12_LEVEL", artifact_12_level);
            PlayerPrefs.SetInt("ARTIFACT_13_LEVEL", artifact_13_level);
            PlayerPrefs.SetInt("ARTIFACT_14_LEVEL", artifact_14_level);
            PlayerPrefs.SetInt("ARTIFACT_15_LEVEL", artifact_15_level);
            PlayerPrefs.SetInt("ARTIFACT_16_LEVEL", artifact_16_level);
            PlayerPrefs.SetInt("ARTIFACT_17_LEVEL", artifact_17_level);
            PlayerPrefs.SetInt("ARTIFACT_18_LEVEL", artifact_18_level);
            PlayerPrefs.SetInt("ARTIFACT_19_LEVEL", artifact_19_level);
            PlayerPrefs.SetInt("ARTIFACT_20_LEVEL", artifact_20_level);

            PlayerPrefs.SetInt("ARTIFACT_21_LEVEL", artifact_21_level);
            PlayerPrefs.SetInt("ARTIFACT_22_LEVEL", artifact_22_level);
            PlayerPrefs.SetInt("ARTIFACT_23_LEVEL", artifact_23_level);
            PlayerPrefs.SetInt("ARTIFACT_24_LEVEL", artifact_24_level);

            PlayerPrefs.SetInt("ARTIFACT_SHOP_1", artifact_shop_1);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_2", artifact_shop_2);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_3", artifact_shop_3);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_4", artifact_shop_4);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_5", artifact_shop_5);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_6", artifact_shop_6);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_7", artifact_shop_7);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_8", artifact_shop_8);

            PlayerPrefs.SetInt("ARTIFACT_SHOP_SET_1", artifact_shop_set_1);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_SET_2", artifact_shop_set_2);
            PlayerPrefs.SetInt("ARTIFACT_SHOP_SET_3", artifact_shop_set_3);

            PlayerPrefs.SetInt("ARTIFACT_LILITH", artifact_lilith);
            PlayerPrefs.SetInt("ARTIFACT_MAMMON", artifact_mammon);

            //친구
            PlayerPrefs.SetInt("FRIEND_1_GET_BOOL", friend_1_get_bool);
            PlayerPrefs.SetInt("FRIEND_2_GET_BOOL", friend_2_get_bool);
            PlayerPrefs.SetInt("FRIEND_3_GET_BOOL", friend_3_get_bool);
            PlayerPrefs.SetInt("FRIEND_4_GET_BOOL", friend_4_get_bool);
            PlayerPrefs.SetInt("FRIEND_5_GET_BOOL", friend_5_get_bool);

            PlayerPrefs.SetInt("PET_1_LEVEL", pet_1_level);
            PlayerPrefs.SetInt("PET_2_LEVEL", pet_2_level);


            //방어구 저장
            PlayerPrefs.SetString("ARMOR_SAVE_STRING", armor_save_string);
            PlayerPrefs.SetInt("ARMOR_NOW_NUM", armor_now_num);

            //소환수 저장
            PlayerPrefs.SetInt("SUMMON_ENT_LV", summon_ent_lv);
            PlayerPrefs.SetInt("SUMMON_WOLF_LV", summon_wolf_lv);
            PlayerPrefs.SetInt("SUMMON_WHITE_WOLF_LV", summon_white_wolf_lv);
            PlayerPrefs.SetInt("SUMMON_LIZARD_LV", summon_lizard_lv);
            PlayerPrefs.SetInt("SUMMON_TURTLE_LV", summon_turtle_lv);
            PlayerPrefs.SetInt("SUMMON_CRAB_LV", summon_crab_lv);
            PlayerPrefs.SetInt("SUMMON_GOLEM_LV", summon_golem_lv);
            PlayerPrefs.SetInt("SUMMON_ICE_GOLEM_LV", summon_ice_golem_lv);
            PlayerPrefs.SetInt("SUMMON_FIRE_GOLEM_LV", summon_fire_golem_lv);
            PlayerPrefs.SetInt("SUMMON_SANDMAN_LV", summon_sandman_lv);
            PlayerPrefs.SetInt("SUMMON_IRON_GOLEM_LV", summon_iron_golem_lv);
            PlayerPrefs.SetInt("SUMMON_SKELETON_LV", summon_skeleton_lv);
            PlayerPrefs.SetInt("SUMMON_OGER_LV", summon_oger_lv);
            PlayerPrefs.SetInt("SUMMON_OGER_KING_LV", summon_oger_king_lv);

            // The summon strings are saved as they are, right after the per-summon levels.
            PlayerPrefs.SetString("SUMMON_SAVE_STRING", summon_save_string);
            PlayerPrefs.SetString("SUMMON_NOW_STRING", summon_now_string);

            //스탯 저장
            PlayerPrefs.SetInt("STAT_TOTAL", stat_total);
            PlayerPrefs.SetInt("STAT_HP", stat_hp);
            PlayerPrefs.SetInt("STAT_ATK", stat_atk);
            PlayerPrefs.SetInt("STAT_CRI", stat_cri);
            PlayerPrefs.SetInt("STAT_LUCKY", stat_lucky);
        }
        
    }

    //게임 종료후 복귀시 어떤식으로 처리할 것인가
    private void game_comeback_chk()
    {
        //몇초 나가있었나?
        DateTime temp_close_time = DateTime.Parse(game_close_time);
        // Seconds since the saved close time, truncated to an int and copied into all four away
        // counters. Closed at 10:00:00 and back at 10:05:30 gives 330 for each. A close time later
        // than now gives a negative count, and each timer then needs that many extra seconds.
        TimeSpan away_time = DateTime.Now - temp_close_time;
        comback_second = (int)away_time.TotalSeconds;
        comback_second_x2 = (int)away_time.TotalSeconds;
        comback_second_bonus = (int)away_time.TotalSeconds;
        comback_second_bonus_2 = (int)away_time.TotalSeconds;

        // The hour buckets only write to the log; nothing depends on which one is taken.
        if (away_time.TotalHours >= 12)
        {
            print("12 hour come back!");
        }
        else if (away_time.TotalHours >= 10)
        {
            print("10 hour come back!");
        }
        else if (away_time.TotalHours >= 8)
        {
            print("8 hour come back!");
        }
        else if (away_time.TotalHours >= 6)
        {
            print("6 hour come back!");
        }
        else if (away_time.TotalHours >= 5)
        {
            print("5 hour come back!");
        }
        else if (away_time.TotalHours >= 4)
        {
            print("4 hour come back!");
        }
        else if (away_time.TotalHours >= 3)
        {
            print("3 hour come back!");
        }
        else
        {
            print("0~3 hour come back");
        }

        print("comback_second = " + comback_second);
    }

    //대장간 제작 시간
    public void blacksmith_make_time_go()
    {
        // Marks a forge job as running and saves the flag at once, so a restart resumes the
        // countdown even if game_save never runs. The countdown goes on from whatever
        // blacksmith_time_progress holds.
        blacksmith_making_now = 1;
        PlayerPrefs.SetInt("BLACKSMITH_MAKING_NOW", blacksmith_making_now);
        StartCoroutine(blacksmith_make_start_corou());
    }
    /// <summary>
    /// One tick per second. Once progress plus away time reaches the total, the job ends; otherwise
    /// one second is added and the time left is shown as minutes and seconds.
    /// </summary>
    private IEnumerator blacksmith_make_start_corou()
    {
        while (true)
        {
            // The check comes before the increment, so a job whose time has already run out (for
            // example after a long absence) ends on the very first tick, without waiting a second.
            if ((blacksmith_time_progress + comback_second) >= blacksmith_time_total)
            {
                blacksmith_pop_blacksmith_script.blacksmith_make_end();

                blacksmith_maje_time_text_home.text = string.Empty;

                break;
            }
            blacksmith_time_progress++;
            // Example: total 300, progress 100, away 50. The check sees 150 < 300, the progress
            // becomes 101 and 300 - 151 = 149 gives m 2 and s 29.
            make_time_m = (blacksmith_time_total - (blacksmith_time_progress + comback_second)) / 60;
            make_time_s = (blacksmith_time_total - (blacksmith_time_progress + comback_second)) % 60;
            
            make_time_m_string = make_time_m.ToString();
            // Seconds are padded to two digits (5 becomes 05), minutes are not, so 149 s shows
            // 2:29 and 3725 s shows 62:05.
            if(make_time_s < 10)
            {
                make_time_s_string = "0" + make_time_s.ToString();
            }
            else
            {
                make_time_s_string = make_time_s.ToString();
            }
            

            blacksmith_maje_time_text.text = (make_time_m_string + ":" + make_time_s_string);
            blacksmith_maje_time_text_home.text = (make_time_m_string + ":" + make_time_s_string);

            yield return new WaitForSeconds(1.0f);

            // Checked after each wait. If the flag was cleared meanwhile, the loop stops and
            // blanks the home timer without calling blacksmith_make_end.
            if (blacksmith_making_now == 0)
            {
                blacksmith_maje_time_text_home.text = string.Empty;
                break;
            }
        }
    }

    //x2
    public void x2_time_go()
    {
        // Only sets the ad name and shows the rewarded video; the x2 itself starts in
        // x2_time_go_start, not here.
        unityads.ad_name = "x2";
        unityads_unityads.ShowRewardedVideo();
    }


    /// <summary>
    /// Starts an x2. Both counters restart at 0, so the new run ignores any absence before it.
    /// x2_int becomes 2, and X2_INT is saved as 2 at once so a restart resumes it. player_state_set
    /// recomputes the stats while x2_int is 2. The two coroutines end the effect after 600 s and
    /// the cooldown after 1800 s.
    /// </summary>
    public void x2_time_go_start()
    {
        comback_second_x2 = 0;
        x2_time_progress = 0;
        x2_int = 2;

        x2_time_wait_chk = 2;
        PlayerPrefs.SetInt("X2_INT",x2_time_wait_chk );

        shop_pop_shop_script.shop_item_get_set(0);
        shop_ad_atk_btn_obj.SetActive(false);
        player_state_set();

        StartCoroutine(x2_time_go_corou());
        StartCoroutine(x2_wait_time_go_corou());
    }

    /// <summary>
    /// Keeps the doubled state until x2_time_progress plus comback_second_x2 reaches 600. It only
    /// reads the counter, which the cooldown coroutine advances. Example: progress 540 and away 0
    /// shows 1:00 on the badge.
    /// </summary>
    private IEnumerator x2_time_go_corou()
    {
        top_x2_obj.transform.localPosition = new Vector3(220, top_x2_obj.transform.localPosition.y, top_x2_obj.transform.localPosition.z);
        while (true)
        {
            // At the end, x2_int goes back to 1, the badge is moved away, damage and max HP are
            // recomputed and the player's HP is refilled to the new max.
            if ((x2_time_progress + comback_second_x2) >= 600)
            {
                x2_int = 1;
                top_x2_obj.transform.localPosition = new Vector3(500, top_x2_obj.transform.localPosition.y, top_x2_obj.transform.localPosition.z);
                
                sword_manager_sword_script.damage_total_set();
                sword_manager_sword_script.player_hp_total_set();

                battle_ui_script.hp_player_now = player_max_hp;
                battle_bottom_ui_set_battle_ui_script.hp_player_set();

                break;
            }
            x2_time_m = (600 - (x2_time_progress + comback_second_x2)) / 60;
            x2_time_s = (600 - (x2_time_progress + comback_second_x2)) % 60;

            x2_time_m_string = x2_time_m.ToString();
            if (x2_time_s < 10)
            {
                x2_time_s_string = "0" + x2_time_s.ToString();
            }
            else
            {
                x2_time_s_string = x2_time_s.ToString();
            }


            top_x2_text.text = (x2_time_m_string + ":" + x2_time_s_string);

            yield return new WaitForSeconds(1.0f);
        }
    }

    /// <summary>
    /// Mirror of X2_INT: 2 from an x2's start until its cooldown ends, 1 otherwise.
    /// </summary>
    private int x2_time_wait_chk;
    private int x2_wait_time_m;
    private int x2_wait_time_s;
    private string x2_wait_time_m_string;
    private string x2_wait_time_s_string;
    /// <summary>
    /// Cooldown. Each tick adds one second until progress plus away time reaches x2_time_total,
    /// showing the time left on the shop text; it then saves X2_INT as 1 and shows the button
    /// again. Example: progress 1799 and away 0 becomes 1800 and shows 0:00; the next tick ends the
    /// cooldown.
    /// </summary>
    private IEnumerator x2_wait_time_go_corou()
    {
        while (true)
        {
            if ((x2_time_progress + comback_second_x2) >= x2_time_total)
            {
                x2_time_wait_chk = 1;
                PlayerPrefs.SetInt("X2_INT", x2_time_wait_chk);

                shop_ad_atk_btn_obj.SetActive(true);

                break;
            }
            shop_ad_atk_btn_obj.SetActive(false);
            x2_time_progress++;
            x2_wait_time_m = (x2_time_total - (x2_time_progress + comback_second_x2)) / 60;
            x2_wait_time_s = (x2_time_total - (x2_time_progress + comback_second_x2)) % 60;

            x2_wait_time_m_string = x2_wait_time_m.ToString();
            if (x2_wait_time_s < 10)
            {
                x2_wait_time_s_string = "0" + x2_wait_time_s.ToString();
            }
            else
            {
                x2_wait_time_s_string = x2_wait_time_s.ToString();
            }


            shop_x2_text.text = (x2_wait_time_m_string + ":" + x2_wait_time_s_string);

            yield return new WaitForSeconds(1.0f);
        }
    }


    /////////20##
    private int bonus_time_m;
    /// <summary>
    /// Time left on the first bonus cooldown as shown. game_save turns it back into
    /// bonus_time_progress, so it is updated on every tick.
    /// </summary>
    private int bonus_time_s;
    private string bonus_time_m_string;
    private string bonus_time_s_string;

    public GameObject bonus_pop;
    /// <summary>
    /// Amounts of the last bonus granted, kept as longs because they scale with the cube of
    /// stage_num.
    /// </summary>
    private long bonus_gold;
    private long bonus_iron;
    private long bonus_gem;

    public GameObject bonus_ad_atk_btn_obj;
    public Text shop_bonus_text;

    public Text bonus_gold_text;
    public Text bonus_iron_text;
    public Text bonus_gem_text;

    /// <summary>
    /// Opens the reward pop for any num. Only 1 and 2 compute the rewards, write the three texts
    /// and add the amounts. Each text reads number_string right after its own conversion, because
    /// the next conversion overwrites it.
    /// </summary>
    public void bonus_pop_open(int num)
    {
        bonus_pop.SetActive(true);

        if (num == 1)
        {
            // Bonus 1 at stage 20: gold 20³ + 20×50 = 9000, times 4 = 36000. Iron: Round(0.6) = 1,
            // so 400×1×5 + 20 + 10 + 40 = 2070. Gems: Round(1.0) + 1 = 2.
            bonus_gold = (stage_num * stage_num * stage_num) + (stage_num * 50);
            bonus_gold = ((long)Mathf.Round(bonus_gold * 4));

            number_string_convert(bonus_gold);
            bonus_gold_text.text = number_string;

            bonus_iron = (stage_num * stage_num * (long)(Mathf.Round(stage_num * 0.03f)));
            bonus_iron = ((long)Mathf.Round(bonus_iron * 5)) + stage_num + 10 + (stage_num * 2);
            number_string_convert(bonus_iron);
            bonus_iron_text.text = number_string;

            bonus_gem = (long)(Mathf.Round(stage_num * 0.05f) + 1);
            number_string_convert(bonus_gem);
            bonus_gem_text.text = number_string;

            gold_total += bonus_gold;
            iron_total += bonus_iron;
            // gem_total is an int, so the long gem amount is cast down before it is added.
            gem_total += (int)bonus_gem;

            get_total_set();
        }
        else if (num == 2)
        {
            // Bonus 2 at stage 20: gold 20² × 40 = 16000, times 10 = 160000. Iron: Round(2) = 2,
            // so 400×2×15 + 20 + 10 + 40 = 12070. Gems: Round(4) + 3 = 7.
            bonus_gold = (stage_num * stage_num) * (stage_num * 2);
            bonus_gold = (long)(Mathf.Round(bonus_gold * 10));
            number_string_convert(bonus_gold);
            bonus_gold_text.text = number_string;

            bonus_iron = (stage_num * stage_num * (long)(Mathf.Round(stage_num * 0.1f)));
            bonus_iron = ((long)Mathf.Round(bonus_iron * 15)) + stage_num + 10 + (stage_num * 2);
            number_string_convert(bonus_iron);
            bonus_iron_text.text = number_string;

            bonus_gem = (long)(Mathf.Round(stage_num * 0.2f) + 3);
            number_string_convert(bonus_gem);
            bonus_gem_text.text = number_string;

            gold_total += bonus_gold;
            iron_total += bonus_iron;
            gem_total += (int)bonus_gem;

            get_total_set();

        }

    }

    /// <summary>
    /// Only gold and iron are clamped at 0; key and gem totals are redrawn as they are.
    /// </summary>
    public void get_total_set()
    {
        if (gold_total < 0) { gold_total = 0; }
        if (iron_total < 0) { iron_total = 0; }

        get_set_gold_get_script.gold_total_set();
        get_set_gold_get_script.iron_total_set();
        get_set_gold_get_script.key_total_set();
        get_set_gold_get_script.gem_total_set();
    }

    public void bonus_pop_close()
    {
        bonus_pop.SetActive(false);
    }


    /// <summary>
    /// Grants bonus 1 right away, then starts its 1800 s cooldown from 0 with the away counter
    /// cleared. It saves BONUS_TIME_ACT_CHK as 1 so a restart resumes the cooldown, and hides the
    /// button.
    /// </summary>
    public void bonus_time_go()
    {
        sound_script.sound_singleton.item_get_play();
        sound_script.sound_singleton.get_achive_play();

        bonus_pop_open(1);

        comback_second_bonus = 0;
        bonus_time_progress = 0;

        bonus_time_act_chk = 1;
        PlayerPrefs.SetInt("BONUS_TIME_ACT_CHK", bonus_time_act_chk);

        bonus_ad_atk_btn_obj.SetActive(false);

        StartCoroutine(bonus_time_go_corou());
    }

    /// <summary>
    /// Same countdown as the x2 cooldown: one second per tick, with progress plus away time checked
    /// against 1800. At the end the flag is saved as 0 and the button is shown. The button is also
    /// hidden on every tick, which covers a resume from Start.
    /// </summary>
    private IEnumerator bonus_time_go_corou()
    {
        while (true)
        {
            if ((bonus_time_progress + comback_second_bonus) >= bonus_time_total)
            {
                bonus_time_act_chk = 0;
                PlayerPrefs.SetInt("BONUS_TIME_ACT_CHK", bonus_time_act_chk);

                bonus_ad_atk_btn_obj.SetActive(true);

                break;
            }
            bonus_ad_atk_btn_obj.SetActive(false);
            bonus_time_progress++;
            bonus_time_m = (bonus_time_total - (bonus_time_progress + comback_second_bonus)) / 60;
            bonus_time_s = (bonus_time_total - (bonus_time_progress + comback_second_bonus)) % 60;

            bonus_time_m_string = bonus_time_m.ToString();
            if (bonus_time_s < 10)
            {
                bonus_time_s_string = "0" + bonus_time_s.ToString();
            }
            else
            {
                bonus_time_s_string = bonus_time_s.ToString();
            }


            shop_bonus_text.text = (bonus_time_m_string + ":" + bonus_time_s_string);

            yield return new WaitForSeconds(1.0f);
        }
    }
    /////////20##

    /////100##
    private int bonus_time_m_2;
    private int bonus_time_s_2;
    private string bonus_time_m_string_2;
    private string bonus_time_s_string_2;
    public Text shop_bonus_text_2;

    public GameObject bonus_ad_atk_btn_obj_2;


    /// <summary>
    /// Sets the ad name to "bonus" and shows the video; bonus 2 is granted in
    /// bonus_time_go_2_start, not here.
    /// </summary>
    public void bonus_time_go_2()
    {
        unityads.ad_name = "bonus";
        unityads_unityads.ShowRewardedVideo();
    }

    /// <summary>
    /// Works like bonus_time_go, but for bonus 2, with a 3600 s cooldown and its own flag,
    /// BONUS_TIME_ACT_CHK_2.
    /// </summary>
    public void bonus_time_go_2_start()
    {
        sound_script.sound_singleton.item_get_play();
        sound_script.sound_singleton.get_achive_play();

        bonus_pop_open(2);

        comback_second_bonus_2 = 0;
        bonus_time_progress_2 = 0;

        bonus_time_act_chk_2 = 1;
        PlayerPrefs.SetInt("BONUS_TIME_ACT_CHK_2", bonus_time_act_chk_2);

        bonus_ad_atk_btn_obj_2.SetActive(false);

        StartCoroutine(bonus_time_go_corou_2());
    }

    /// <summary>
    /// Same loop as bonus_time_go_corou, over bonus_time_total_2. The first tick from 0 leaves 3599
    /// s and shows 59:59.
    /// </summary>
    private IEnumerator bonus_time_go_corou_2()
    {
        while (true)
        {
            if ((bonus_time_progress_2 + comback_second_bonus_2) >= bonus_time_total_2)
            {
                bonus_time_act_chk_2 = 0;
                PlayerPrefs.SetInt("BONUS_TIME_ACT_CHK_2", bonus_time_act_chk_2);

                bonus_ad_atk_btn_obj_2.SetActive(true);

                break;
            }
            bonus_ad_atk_btn_obj_2.SetActive(false);
            bonus_time_progress_2++;
            bonus_time_m_2 = (bonus_time_total_2 - (bonus_time_progress_2 + comback_second_bonus_2)) / 60;
            bonus_time_s_2 = (bonus_time_total_2 - (bonus_time_progress_2 + comback_second_bonus_2)) % 60;

            bonus_time_m_string_2 = bonus_time_m_2.ToString();
            if (bonus_time_s_2 < 10)
            {
                bonus_time_s_string_2 = "0" + bonus_time_s_2.ToString();
            }
            else
            {
                bonus_time_s_string_2 = bonus_time_s_2.ToString();
            }


            shop_bonus_text_2.text = (bonus_time_m_string_2 + ":" + bonus_time_s_string_2);

            yield return new WaitForSeconds(1.0f);
        }
    }
    /////100##


    public static string number_string;
    /// <summary>
    /// number_string_convert_2 fills this one, so a second formatted value can be kept while
    /// number_string holds another.
    /// </summary>
    public static string number_string_2;


    /// <summary>
    /// Formats number into number_string as three leading digits and a suffix per power of 1000.
    /// Digits are cut, not rounded: 12,345 gives 12.3K, 123,456 gives 123K and 1,999,999 gives
    /// 1.99M. Values under 10,000, negatives included, stay plain, so 9,999 prints as 9999. The
    /// largest long gives 9.22E.
    /// </summary>
    public void number_string_convert(long number)
    {
        number_string = (number.ToString());

        // Thresholds run from largest to smallest, so the first one reached picks the suffix. Each
        // threshold also guarantees the string is long enough for the substrings taken.
        if (number >= 1000000000000000000)
        {
            number_string = (number_string.Substring(0, 1) + "." + number_string.Substring(1, 2) + "E");
        }
        else if (number >= 100000000000000000)
        {
            number_string = (number_string.Substring(0, 3) + "P");
        }
        else if (number >= 10000000000000000)
        {
            number_string = (number_string.Substring(0, 2) + "." + number_string.Substring(2, 1) + "P");
        }
        else if (number >= 1000000000000000)
        {
            number_string = (number_string.Substring(0, 1) + "." + number_string.Substring(1, 2) + "P");
        }
        else if (number >= 100000000000000)
        {
            number_string = (number_string.Substring(0, 3) + "T");
        }
        else if (number >= 10000000000000)
        {
            number_string = (number_string.Substring(0, 2) + "." + number_string.Substring(2, 1) + "T");
        }
        else if (number >= 1000000000000)
        {
            number_string = (number_string.Substring(0, 1) + "." + number_string.Substring(1, 2) + "T");
        }
        else if (number >= 100000000000)
        {
            number_string = (number_string.Substring(0, 3) + "G");
        }
        else if (number >= 10000000000)
        {
            number_string = (number_string.Substring(0, 2) + "." + number_string.Substring(2, 1) + "G");
        }
        else if (number >= 1000000000)
        {
            number_string = (number_string.Substring(0, 1) + "." + number_string.Substring(1, 2) + "G");
        }
        else if (number >= 100000000)
        {
            number_string = (number_string.Substring(0, 3) + "M");
        }
        else if (number >= 10000000)
        {
            number_string = (number_string.Substring(0, 2) + "." + number_string.Substring(2, 1) + "M");
        }
        else if (number >= 1000000)
        {
            number_string = (number_string.Substring(0, 1) + "." + number_string.Substring(1, 2) + "M");
        }
        else if (number >= 100000)
        {
            number_string = (number_string.Substring(0, 3) + "K");
        }
        else if (number >= 10000)
        {
            number_string = (number_string.Substring(0, 2) + "." + number_string.Substring(2, 1) + "K");
        }
        else
        {
            number_string = (number.ToString());
        }
    }

    /// <summary>
    /// Same thresholds and digit cuts as number_string_convert, written to number_string_2, so both
    /// format a value the same way.
    /// </summary>
    public void number_string_convert_2(long number)
    {
        number_string_2 = (number.ToString());

        if (number >= 1000000000000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 1) + "." + number_string_2.Substring(1, 2) + "E");
        }
        else if (number >= 100000000000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 3) + "P");
        }
        else if (number >= 10000000000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 2) + "." + number_string_2.Substring(2, 1) + "P");
        }
        else if (number >= 1000000000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 1) + "." + number_string_2.Substring(1, 2) + "P");
        }
        else if (number >= 100000000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 3) + "T");
        }
        else if (number >= 10000000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 2) + "." + number_string_2.Substring(2, 1) + "T");
        }
        else if (number >= 1000000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 1) + "." + number_string_2.Substring(1, 2) + "T");
        }
        else if (number >= 100000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 3) + "G");
        }
        else if (number >= 10000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 2) + "." + number_string_2.Substring(2, 1) + "G");
        }
        else if (number >= 1000000000)
        {
            number_string_2 = (number_string_2.Substring(0, 1) + "." + number_string_2.Substring(1, 2) + "G");
        }
        else if (number >= 100000000)
        {
            number_string_2 = (number_string_2.Substring(0, 3) + "M");
        }
        else if (number >= 10000000)
        {
            number_string_2 = (number_string_2.Substring(0, 2) + "." + number_string_2.Substring(2, 1) + "M");
        }
        else if (number >= 1000000)
        {
            number_string_2 = (number_string_2.Substring(0, 1) + "." + number_string_2.Substring(1, 2) + "M");
        }
        else if (number >= 100000)
        {
            number_string_2 = (number_string_2.Substring(0, 3) + "K");
        }
        else if (number >= 10000)
        {
            number_string_2 = (number_string_2.Substring(0, 2) + "." + number_string_2.Substring(2, 1) + "K");
        }
        else
        {
            number_string_2 = (number.ToString());
        }
    }
    

    public GameObject test_btn_set;
    /// <summary>
    /// Shows or hides the test buttons by flipping their active state.
    /// </summary>
    public void test_btn_on_off()
    {
        test_btn_set.SetActive(!test_btn_set.activeSelf);
    }

    /// <summary>
    /// Zeroes event_ok_count and saves it at once, outside game_save's intro_chk gate.
    /// </summary>
    public void event_reset()
    {
        event_ok_count = 0;
        PlayerPrefs.SetInt("EVENT_OK_COUNT", event_ok_count);
    }

    /// <summary>
    /// Wipes every PlayerPrefs key, then reloads the scene after 1 s. Static fields survive a scene
    /// load, but Start reads everything again, and reads from empty prefs return 0 or an empty
    /// string. INTRO_CHK is gone too, so intro_chk becomes 0 on reload.
    /// </summary>
    public void all_delete()
    {
        //저장된 데이터를 모두 삭제합니다.
        PlayerPrefs.DeleteAll();

        StartCoroutine(all_delete_corou());
    }

    /// <summary>
    /// Same wipe, but stores INTRO_CHK as 100 afterwards. The reloaded game then saves normally and
    /// skips the intro_chk 0 level.
    /// </summary>
    public void all_delete_intro_skip()
    {
        PlayerPrefs.DeleteAll();

        intro_chk = 100;
        PlayerPrefs.SetInt("INTRO_CHK", intro_chk);

        StartCoroutine(all_delete_corou());
    }

    /// <summary>
    /// Before the 1 s wait and the async load of corin_play, it resets home_ui_close, battle_start
    /// and player_act.battle_ready (to 5). These are static, so the values carry into the new
    /// scene.
    /// </summary>
    private IEnumerator all_delete_corou()
    {
        home_ui_script.home_ui_close = false;
        battle_start = false;
        player_act.battle_ready = 5;
        yield return new WaitForSeconds(1.0f);
        SceneManager.LoadSceneAsync("corin_play");
    }

    /// <summary>
    /// Moves the stage and the event count up by one and redraws the stage text and the home
    /// screen. game_save stores the change later.
    /// </summary>
    public void test_stage_plus()
    {
        stage_num += 1;
        event_ok_count += 1;
        text_manager_text_script.stage_num_set();


        bg_home_ui_script.home_set();
    }
    /// <summary>
    /// No lower bound here; a stage of 0 saved this way is read as 1 on the next Start.
    /// </summary>
    public void test_stage_minus()
    {
        stage_num += -1;
        event_ok_count += -1;
        text_manager_text_script.stage_num_set();


        bg_home_ui_script.home_set();
    }


    //친구 및 펫
    private int test_friend_step;
    /// <summary>
    /// Cycles through friend sets for testing. Each call clears all five flags, sets both pets to 1
    /// and applies steps 1 to 8. On step 9 the step goes back to 0 with no friend set, so the cycle
    /// repeats every 9 calls.
    /// </summary>
    public void test_friend_show()
    {
        test_friend_step++;

        pet_1_level = 1;
        pet_2_level = 1;
        friend_1_get_bool = 0;
        friend_2_get_bool = 0;
        friend_3_get_bool = 0;
        friend_4_get_bool = 0;
        friend_5_get_bool = 0;
        if (test_friend_step == 1) {friend_1_get_bool = 1; }
        if (test_friend_step == 2) {friend_1_get_bool = 1; friend_3_get_bool = 1; }
        if (test_friend_step == 3) {friend_1_get_bool = 1; friend_4_get_bool = 1; }
        if (test_friend_step == 4) {friend_1_get_bool = 1; friend_5_get_bool = 1; }
        if (test_friend_step == 5) {friend_3_get_bool = 1; }
        if (test_friend_step == 6) {friend_3_get_bool = 1; friend_4_get_bool = 1; }
        if (test_friend_step == 7) {friend_4_get_bool = 1;}
        if (test_friend_step == 8) { friend_1_get_bool = 1; friend_2_get_bool = 1; }

        if (test_friend_step == 9)
        {
            test_friend_step = 0;
        }

        player_spine_player_player_act.friend_show_chk();

    }

    /// <summary>
    /// Adds large fixed amounts of every currency, then redraws the counters through get_total_set.
    /// </summary>
    public void test_gold_get()
    {
        gold_total += 100000000000;
        iron_total += 100000;
        key_total += 1000;
        gem_total += 1000;
        get_total_set();
    }


    public GameObject command_1_1;
    public GameObject command_1_2;
    public GameObject command_1_3;
    public GameObject command_1_4;
    public GameObject command_1_5;
    public GameObject command_1_6;

    public GameObject command_2_1;
    public GameObject command_2_2;
    public GameObject command_2_3;
    public GameObject command_2_4;
    public GameObject command_2_5;
    public GameObject command_2_6;
    /// <summary>
    /// Puts the strip targets and the strips at x 0 at once, without easing. The six icons of each
    /// strip are placed 74 units apart from ±100, the same step command_match moves by.
    /// </summary>
    public void command_re_set()
    {
        command_now_x_pos_1 = 0;
        command_now_x_pos_2 = 0;
        command_set_1_obj.transform.localPosition = new Vector3(0, command_set_1_obj.transform.localPosition.y, command_set_1_obj.transform.localPosition.z);
        command_set_2_obj.transform.localPosition = new Vector3(0, command_set_2_obj.transform.localPosition.y, command_set_2_obj.transform.localPosition.z);

        //원래 포지션 복귀
        command_1_1.transform.localPosition = new Vector3(-100, 0, 0);
        command_1_2.transform.localPosition = new Vector3(-174, 0, 0);
        command_1_3.transform.localPosition = new Vector3(-248, 0, 0);
        command_1_4.transform.localPosition = new Vector3(-322, 0, 0);
        command_1_5.transform.localPosition = new Vector3(-396, 0, 0);
        command_1_6.transform.localPosition = new Vector3(-470, 0, 0);

        command_2_1.transform.localPosition = new Vector3(100, 0, 0);
        command_2_2.transform.localPosition = new Vector3(174, 0, 0);
        command_2_3.transform.localPosition = new Vector3(248, 0, 0);
        command_2_4.transform.localPosition = new Vector3(322, 0, 0);
        command_2_5.transform.localPosition = new Vector3(396, 0, 0);
        command_2_6.transform.localPosition = new Vector3(470, 0, 0);
    }
    


    /// <summary>
    /// The Stone of dimension (dark item "i"): every weapon's use-level limit is 30% lower than the
    /// one Start sets, cut down to a whole level (3 becomes 2, 2200 becomes 1540); the starting
    /// sword keeps its 1. The values are set outright, not scaled, so calling it again, as
    /// dark_item_buy and dark_item_set both do for a purchase, lowers nothing twice.
    /// </summary>
    public void sword_limit_set()
    {
        sword_0_limit = 1;
        sword_1_limit = (int)(3 * 0.7f);
        sword_2_limit = (int)(5 * 0.7f);
        sword_3_limit = (int)(7 * 0.7f);
        sword_4_limit = (int)(9 * 0.7f);
        sword_5_limit = (int)(11 * 0.7f);
        sword_6_limit = (int)(14 * 0.7f);
        sword_7_limit = (int)(17 * 0.7f);
        sword_8_limit = (int)(20 * 0.7f);
        sword_9_limit = (int)(24 * 0.7f);
        sword_10_limit = (int)(28 * 0.7f);
        sword_11_limit = (int)(32 * 0.7f);
        sword_12_limit = (int)(36 * 0.7f);
        sword_13_limit = (int)(40 * 0.7f);
        sword_14_limit = (int)(45 * 0.7f);
        sword_15_limit = (int)(50 * 0.7f);
        sword_16_limit = (int)(55 * 0.7f);
        sword_17_limit = (int)(60 * 0.7f);
        sword_18_limit = (int)(65 * 0.7f);
        sword_19_limit = (int)(70 * 0.7f);
        sword_20_limit = (int)(75 * 0.7f);
        sword_21_limit = (int)(80 * 0.7f);
        sword_22_limit = (int)(86 * 0.7f);
        sword_23_limit = (int)(92 * 0.7f);
        sword_24_limit = (int)(100 * 0.7f);
        sword_25_limit = (int)(110 * 0.7f);
        sword_26_limit = (int)(120 * 0.7f);
        sword_27_limit = (int)(130 * 0.7f);
        sword_28_limit = (int)(145 * 0.7f);
        sword_29_limit = (int)(160 * 0.7f);

        sword_30_limit = (int)(175 * 0.7f);
        sword_31_limit = (int)(190 * 0.7f);
        sword_32_limit = (int)(210 * 0.7f);
        sword_33_limit = (int)(230 * 0.7f);
        sword_34_limit = (int)(250 * 0.7f);
        sword_35_limit = (int)(270 * 0.7f);
        sword_36_limit = (int)(290 * 0.7f);
        sword_37_limit = (int)(320 * 0.7f);
        sword_38_limit = (int)(350 * 0.7f);
        sword_39_limit = (int)(380 * 0.7f);

        sword_40_limit = (int)(420 * 0.7f);
        sword_41_limit = (int)(460 * 0.7f);
        sword_42_limit = (int)(500 * 0.7f);
        sword_43_limit = (int)(550 * 0.7f);
        sword_44_limit = (int)(600 * 0.7f);
        sword_45_limit = (int)(650 * 0.7f);
        sword_46_limit = (int)(700 * 0.7f);
        sword_47_limit = (int)(750 * 0.7f);
        sword_48_limit = (int)(800 * 0.7f);
        sword_49_limit = (int)(850 * 0.7f);

        sword_50_limit = (int)(900 * 0.7f);
        sword_51_limit = (int)(1000 * 0.7f);
        sword_52_limit = (int)(1100 * 0.7f);
        sword_53_limit = (int)(1200 * 0.7f);
        sword_54_limit = (int)(1300 * 0.7f);
        sword_55_limit = (int)(1400 * 0.7f);
        sword_56_limit = (int)(1500 * 0.7f);
        sword_57_limit = (int)(1600 * 0.7f);
        sword_58_limit = (int)(1700 * 0.7f);
        sword_59_limit = (int)(1800 * 0.7f);

        sword_60_limit = (int)(1900 * 0.7f);
        sword_61_limit = (int)(2000 * 0.7f);
        sword_62_limit = (int)(2200 * 0.7f);
    }

    // The called summon's attack follows the Summoner's Book.
    public summon_script summon_manager_summon_script;

    /// <summary>
    /// Applies the owned dark-shop items from dark_shop_script.dark_item_get_string, the letters
    /// saved as DARK_ITEM_GET_STRING (Start loads it; dark_item_buy adds the new letter before it
    /// calls this). Every flag is set from the letters alone, so one that is not owned is cleared;
    /// the called summon's attack is set again, doubled or not by the Summoner's Book.
    /// </summary>
    public void dark_item_set()
    {
        string dark_get_string = dark_shop_script.dark_item_get_string;

        //Baby Dragon, A soul in the sword, Fruit of the Elemental
        if (dark_get_string.Contains("a")) { pet_3_level = 1; } else { pet_3_level = 0; }
        if (dark_get_string.Contains("b")) { auto_sword_get = 1; } else { auto_sword_get = 0; }
        if (dark_get_string.Contains("c")) { auto_stat_get = 1; } else { auto_stat_get = 0; }

        //Stone of dimension
        if (dark_get_string.Contains("i")) { sword_limit_set(); }

        //Nero's accessories, Pudy's Helm, Shadow Cloak, Summoner's Book
        if (dark_get_string.Contains("j")) { pet_2_up = 1; } else { pet_2_up = 0; }
        if (dark_get_string.Contains("k")) { pet_1_up = 1; } else { pet_1_up = 0; }
        dark_defence_item_bool = dark_get_string.Contains("l");
        dark_summon_atk_bool = dark_get_string.Contains("m");
        summon_manager_summon_script.summon_now_set();

        //The ATK, HP, defence and gold items count in item_total_set.
        sword_manager_sword_script.item_total_set();
        sword_manager_sword_script.damage_total_set();
        sword_manager_sword_script.player_hp_total_set();
    }
}
