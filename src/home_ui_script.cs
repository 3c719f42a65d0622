/*
 * Runs the home village screen and its popups, and the shared Escape and pause handling for home
 * and battle. A menu button either opens its popup at once, or sets a new camera target in
 * ui_select_pos_x, runs the party there and opens the popup a second later through pop_open. The
 * static pop_open_name records which popup is open. Update's Escape branch reads it to choose what
 * to open or close, and Time.timeScale is dropped to nearly zero while dialogs are up and set back
 * to 1 when they close. FixedUpdate slides the home and battle bars between two layouts and
 * scrolls the clouds. The stats panel spends and saves stat points and builds the status text, and
 * the revival flow computes a gem reward, resets progress in a timed coroutine and saves the
 * result.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Spine;
using Spine.Unity;

/// <summary>
/// Almost every field is an Inspector reference. pop_open_name, home_ui_close, ui_select_pos_x and
/// revival_bool are public static, so they are reachable through the class name and keep their
/// values across scene reloads until reset.
/// </summary>
public class home_ui_script : MonoBehaviour {

    //설정=====================================
    public admob_script admob_admob_script;
    public treasure_script treasure_manager_treasure_script;
    public archive_script archive_manager_archive_script;
    /// <summary>
    /// This second treasure_script reference is the one the artifact popup uses: pop_open and
    /// pop_open_2 call treasure_get_set on it, and pop_close calls new_icon_hide.
    /// </summary>
    public treasure_script artifact_pop_treasure_script;
    public armor_script armor_manager_armor_script;
    public blacksmith_script blacksmith_pop_blacksmith_script;

    //홈=====================================
    public static string pop_open_name;
    public GameObject village_obj;
    public GameObject home_bg_obj;
    public GameObject home_cloud_set;
    public GameObject home_bottom_ui_set;
    /// <summary>
    /// When true, FixedUpdate slides the home bottom bar up to y 200 and the battle bars to their
    /// raised layout. Every walking menu button ignores clicks while it is set.
    /// </summary>
    public static bool home_ui_close;
    /// <summary>
    /// Camera target x on the home screen, which Update lerps the camera toward. The buttons set 0
    /// for weapon, -400 blacksmith, -900 cloth, 850 artifact, -1150 dungeon, 470 shop, 1200
    /// achievements and 1900 summon. state_pop_click also uses it as the player's x when the stats
    /// panel opens.
    /// </summary>
    public static int ui_select_pos_x;
    public GameObject camera_obj;
    public GameObject player_obj;
    /// <summary>
    /// Player and five companion skeletons. run_menu switches all six to their run loops, and the
    /// menu buttons read the player's current animation name to decide whether a click is accepted.
    /// </summary>
    public SkeletonAnimation player_skelton_ani;
    public SkeletonAnimation friend_1_skelton_ani;
    public SkeletonAnimation friend_2_skelton_ani;
    public SkeletonAnimation friend_3_skelton_ani;
    public SkeletonAnimation friend_4_skelton_ani;
    public SkeletonAnimation friend_5_skelton_ani;
    /// <summary>
    /// The stats panel's activeSelf is the open/closed flag. state_pop_click and
    /// state_pop_click_auto open it when it is inactive and close it when it is active, and Update
    /// stops the player from following the camera while it is shown.
    /// </summary>
    public GameObject state_pop_obj;
    public GameObject state_stat_pop_obj;
    /// <summary>
    /// Dark backdrop shared by the cloth, summon, stats and end popups. Several methods first move
    /// its x to the player's x so it is centred on the current view, and pop_close always hides it.
    /// </summary>
    public GameObject bg_black_bg_state_pop;
    public Text state_text_level_Text;
    public Text state_text_exp_Text;
    public Text state_text_2_Text;
    public GameObject end_pop_obj;

    //스톤
    public GameObject weapon_pop_obj;
    /// <summary>
    /// Root objects of the popups. pop_close hides all of them in one pass, so a new popup root
    /// must be added there too or Escape will not close it.
    /// </summary>
    public GameObject blacksmith_pop_obj;
    public GameObject cloth_pop_obj;
    public GameObject artifact_pop_obj;
    public GameObject revival_pop_obj;
    public GameObject dungeon_pop_obj;
    public GameObject shop_pop_obj;
    public GameObject archive_pop_obj;
    public GameObject option_pop_obj;
    public GameObject summon_pop_obj;
    /// <summary>
    /// Debounce for the Escape key. Input.GetKey stays true for every frame the key is held, so
    /// without this flag one press would open a popup and close it again on the next frame.
    /// </summary>
    bool pop_delay_bool;

    //설정=====================================
    public text_script text_manager_text_script;
    public sword_script sword_manager_sword_script;
    public summon_script summon_manager_summon_script;
    public AudioSource sound_manager_AudioSource;
    public GameObject music_obj;
    public GameObject command_set_obj; 
    public GameObject battle_bottom_bar_set_obj;
    public GameObject state_area_obj;
    public GameObject state_area_summon_face_obj;
    public battle_ui_script battle_bottom_ui_set_battle_ui_script;

    //-------------------------------------------
    void Start()
    {      
        // The statics outlive a scene load, so Start clears them here. Without this, a reloaded
        // scene could start with a popup name, closed UI or camera target left over from before.
        ui_select_pos_x = 0;
        // The stats panel must start inactive, because the state_pop_click methods treat an active
        // panel as a request to close it.
        state_pop_obj.SetActive(false);
        pop_open_name = string.Empty;
        pop_delay_bool = false;
        home_ui_close = false; 
    }

    //부활
    int revival_gem_count;
    /// <summary>
    /// revival_gem_count, declared just above, holds the full reward from revival_gem_count_void.
    /// pop_open_2 prints it here, and revival_corou adds it to gem_total.
    /// </summary>
    public Text revival_gem_text;

    //=====================================
    public npc_script npc_npc_script;
    /// <summary>
    /// Every menu icon has the same four parts: an Image, a sprite_script whose sprite_img index 0
    /// is the locked look and index 1 the unlocked look (as ui_chk uses them), a lock overlay and a
    /// "new" badge.
    /// </summary>
    public Image btn_blacksmith_Image; //블랙스미스 아이콘 Sprite
    public sprite_script btn_blacksmith_sprite_script; //블랙스미스 아이콘 Sprite
    public GameObject lock_blacksmith; //블랙스미스 잠금
    public GameObject new_blacksmith;

    public Image btn_shop_Image; //상점 아이콘 Sprite
    public sprite_script btn_shop_sprite_script; //상점 아이콘 Sprite
    public GameObject lock_shop; //상점 잠금
    public GameObject new_shop;

    public Image btn_item_Image; //아이템 아이콘 Sprite
    public sprite_script btn_item_sprite_script; //아이템 아이콘 Sprite
    public GameObject lock_item; //아이템 잠금
    public GameObject new_item;

    public Image btn_revival_Image; //부활 아이콘 Sprite
    public sprite_script btn_revival_sprite_script; //부활 아이콘 Sprite
    public GameObject lock_revival; //부활 잠금
    public GameObject new_revival;
    /// <summary>
    /// pop_open_2 shows exactly one of these two sets in the revival popup: the ok set at player
    /// level 100 or higher, the no set below that.
    /// </summary>
    public GameObject revival_no_set;
    public GameObject revival_ok_set;

    public Image btn_dungeon_Image; //던전 아이콘 Sprite
    public sprite_script btn_dungeon_sprite_script; //던전 아이콘 Sprite
    public GameObject lock_dungeon; //던전 잠금
    public GameObject new_dungeon;

    public Image btn_achive_Image; //업적 아이콘 Sprite
    public sprite_script btn_achive_sprite_script; //업적 아이콘 Sprite
    public GameObject lock_achive; //업적 잠금
    public GameObject new_achive;

    public Image btn_summon_Image; //소환 아이콘 Sprite
    public sprite_script btn_summon_sprite_script; //소환 아이콘 Sprite
    public GameObject lock_summon; //소환 잠금
    public GameObject new_summon;

    /// <summary>
    /// ui_chk moves this chest object to (-1000, 1000) and keeps its z whenever the icons are
    /// refreshed.
    /// </summary>
    public GameObject reasure_chest_obj;
    //-------------------------------------------
    public GameObject stat_ready_icon_obj;
    public GameObject item_ready_icon_obj;

    string treasure_save_string_chk;
    int treasure_get_total_count_chk;

    /// <summary>
    /// Shows the stat marker while any unspent stat point exists. ui_chk, pop_close and the stats
    /// panel close call it again whenever stat_total may have changed.
    /// </summary>
    public void stat_ready_icon_chk()
    {
        if (game_manager.stat_total > 0)
        {
            stat_ready_icon_obj.SetActive(true);
        }
        else
        {
            stat_ready_icon_obj.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the item marker when gems are enough for the next treasure. The price rises by 200 for
    /// each non-zero character in the saved treasure string.
    /// </summary>
    public void item_ready_icon_chk()
    {
        //보물상자
        treasure_save_string_chk = PlayerPrefs.GetString("TREASURE_SAVE_STRING");
        // Every '0' character is removed, so only the other characters are counted. For example
        // "1010200" becomes "112", length 3. When the key is missing, PlayerPrefs.GetString
        // returns an empty string, which gives a count of 0.
        treasure_save_string_chk = treasure_save_string_chk.Replace("0", "");
        treasure_get_total_count_chk = treasure_save_string_chk.Length;

        // The threshold is 300 + count × 200. With a count of 3 it is 900 gems, and with a count
        // of 0 it is 300.
        if (game_manager.gem_total >= 300 + treasure_get_total_count_chk * 200)
        {
            item_ready_icon_obj.SetActive(true);
        }
        else
        {
            item_ready_icon_obj.SetActive(false);
        }
    }

    /// <summary>
    /// Badges on the auto-play buttons. auto_new_stat_chk drives the stat badge, and
    /// auto_new_sword_show and auto_new_sword_hide toggle the sword badge.
    /// </summary>
    public GameObject new_auto_stat;
    public GameObject new_auto_sword;
    //------------------------------------------
    public void auto_new_stat_chk()
    {
        // Same rule as stat_ready_icon_chk, applied to the auto-play stat badge: shown when
        // stat_total is above 0, hidden at 0.
        if (game_manager.stat_total > 0)
        {
            new_auto_stat.SetActive(true);
        }
        else
        {
            new_auto_stat.SetActive(false);
        }
    }

    /// <summary>
    /// Set when btn_sword_click_auto hides the banner ad. pop_close shows the ad again once and
    /// clears the flag, so only a close after that auto path brings the ad back.
    /// </summary>
    bool auto_sword_pop_admob_chk; //무기강화 팝업 후 admob 체크
    public void auto_new_sword_show()
    {
        new_auto_sword.SetActive(true);
    }

    public void auto_new_sword_hide()
    {
        new_auto_sword.SetActive(false);
    }

    bool btn_sword_click_auto_bool;
    public player_act player_spine_player_act;
    /// <summary>
    /// Opens the weapon popup straight away, without the walk that btn_sword_click uses, and slows
    /// game time while it is open.
    /// </summary>
    public void btn_sword_click_auto()
    {
        btn_sword_click_auto_bool = true;

        // The popup opens only while the player's current animation is neither "damage" nor
        // "idle". In any other state the click does nothing beyond setting the flag above.
        if (player_skelton_ani.AnimationName != "damage" && player_skelton_ani.AnimationName != "idle")
        {
            player_spine_player_act.new_battle_home_hide();

            new_blacksmith.SetActive(false);
            // The blacksmith's static "finished item" flag is cleared before the blacksmith script
            // is asked to show its weapon popup.
            blacksmith_script.black_make_end_use_autoplay_bool = false; //강화 끝난 아이템
            blacksmith_pop_blacksmith_script.btn_blacksmith_show_weapon_pop();
            pop_open_name = "weapon";
            sound_script.sound_singleton.score_up_play();
            // The scale is near zero but not zero, so scaled time still creeps forward. pop_close
            // sets it back to 1.
            Time.timeScale = 0.0001f;
            sound_script.sound_singleton.pop_open_play();
            weapon_pop_obj.SetActive(true);
            sword_manager_sword_script.weapon_all_set();

            // The ad is hidden while the weapon popup is up. The flag tells pop_close to show it
            // again.
            auto_sword_pop_admob_chk = true;
            admob_admob_script.admob_hide();
        }
    }

    /// <summary>
    /// True for the whole of revival_corou, from its first step until the final pose has been
    /// queued.
    /// </summary>
    public static bool revival_bool;
    // Update is called once per frame
    void Update()
    {
        // Logs battle_ready and the open popup name to the console every frame.
        print(player_act.battle_ready);
        print(pop_open_name);

        //팝업창 버튼==============================================       
        if ( Input.GetKey(KeyCode.Escape) && !pop_delay_bool && !monster_script.boss_big_attack)
        {
            // Escape with nothing open (pop_open_name empty) opens a dialog; any other name closes
            // the popup it names. Names set in this class are "weapon", "blacksmith", "cloth",
            // "artifact", "revival", "dungeon", "shop", "archive", "summon", "option", "state",
            // "end_pop" and "home_back". Update also tests for "auto" and "auto_no". The whole
            // branch is skipped while pop_delay_bool is set or a big boss attack is in progress.
            if (pop_open_name == string.Empty)
            {
                // During battle (command_start), an intro_chk other than 100 opens the end popup,
                // and 100 asks player_act to open the leave-battle dialog.
                if (game_manager.command_start) //배틀
                {
                    //==보상 체크
                    if (game_manager.intro_chk != 100)
                    {
                        // The name is set before end_pop_open runs, which sets the same value
                        // again.
                        pop_open_name = "end_pop";
                        end_pop_open();

                        // WaitForSeconds counts scaled time, so pop_delay_corou_2's 0.0000005
                        // seconds at a scale of 0.000001 takes 0.0000005 / 0.000001 = 0.5 real
                        // seconds before Escape is accepted again.
                        Time.timeScale = 0.000001f;
                        StartCoroutine(pop_delay_corou_2());
                    }
                    else
                    {
                        
                        // "home_back" makes the next Escape close the leave-battle dialog through
                        // battle_out_pop_close.
                        pop_open_name = "home_back";
                        player_spine_player_act.battle_out_pop_open();

                        Time.timeScale = 0.000001f;
                        StartCoroutine(pop_delay_corou_2());
                    }
                }
                else if (player_act.battle_ready == 5) //홈
                {
                    // On the home screen (battle_ready 5) Escape opens the same end popup as in
                    // battle.
                    pop_open_name = "end_pop";
                    end_pop_open();

                    Time.timeScale = 0.000001f;
                    StartCoroutine(pop_delay_corou_2());
                }
            }
            else if (pop_open_name == "end_pop")
            {             
                //보상 닫기
                pop_close();
                
                // Closing restores normal time. pop_delay_corou then blocks Escape for 0.2
                // seconds, which is also 0.2 real seconds at scale 1.
                Time.timeScale = 1f;
                StartCoroutine(pop_delay_corou());
                pop_open_name = string.Empty;
            }
            else if (pop_open_name == "auto") //오토 창 닫기
            {
                // Closes the auto-play popup through player_act, restores time and clears the
                // name.
                player_spine_player_act.auto_play_pop_close();

                Time.timeScale = 1f;
                StartCoroutine(pop_delay_corou());
                pop_open_name = string.Empty;
            }
            else if (pop_open_name == "auto_no") //오토 창 닫기
            {
                player_spine_player_act.auto_play_no_pop_close();

                Time.timeScale = 1f;
                StartCoroutine(pop_delay_corou());
                pop_open_name = string.Empty;
            }
            else if (pop_open_name == "home_back") //홈으로 가기 창 닫기
            {
                // Closes the leave-battle dialog opened in the battle branch above.
                player_spine_player_act.battle_out_pop_close();

                Time.timeScale = 1f;
                StartCoroutine(pop_delay_corou());
                pop_open_name = string.Empty;
            }
            else if (pop_open_name == "option")
            {                
                // option_pop_close clears the name and sets the scale to 1 itself, so the option
                // popup closes without going through pop_close's full refresh.
                Time.timeScale = 1f;
                option_pop_close();

                StartCoroutine(pop_delay_corou());
                pop_open_name = string.Empty;
            }
            else
            {
                //지닌 팝업 닫기
                pop_close();

                // Any other name, including the menu popups and "state", goes through pop_close,
                // which hides every popup root at once.
                Time.timeScale = 1f;
                StartCoroutine(pop_delay_corou());
                pop_open_name = string.Empty;
            }
        }

        //홈으로 움직일 때 미미챠쿠챠 자동으로 움직임
        if (player_act.battle_ready == 5)
        {
            // The follow is skipped while the stats or cloth popup is open, because both place the
            // player at a fixed display spot that this lerp would otherwise pull away.
            if (!state_pop_obj.activeSelf && !cloth_pop_obj.activeSelf)
            {
                // Each frame covers Time.deltaTime × 3 of the remaining gap toward a point 100
                // left of the camera. At 60 fps that is about 0.05, so roughly 5% of the distance
                // per frame, which gives an eased approach.
                player_obj.transform.position = new Vector3(Mathf.Lerp(player_obj.transform.position.x, camera_obj.transform.position.x - 100f, Time.deltaTime * 3f), player_obj.transform.position.y, player_obj.transform.position.z);
            }

            // The camera eases toward the selected menu position with factor 5, about 8% of the
            // gap per frame at 60 fps.
            camera_obj.transform.position = new Vector3(Mathf.Lerp(camera_obj.transform.position.x, ui_select_pos_x, Time.deltaTime * 5f), camera_obj.transform.position.y, camera_obj.transform.position.z);
            // The background follows at 40% of the camera's x for parallax. With the camera at
            // -400 the background sits at -160.
            home_bg_obj.transform.position = new Vector3(camera_obj.transform.position.x * 0.4f, home_bg_obj.transform.position.y, home_bg_obj.transform.position.z);
        }
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed step, so these lerps advance per
    /// physics step. With timeScale near zero very few steps run, and the bars effectively freeze.
    /// </summary>
    void FixedUpdate()
    {
        // The bar layout is driven only in battle or when battle_ready is 4 or higher.
        if (game_manager.battle_start|| player_act.battle_ready >= 4)
        {
            if (home_ui_close) //홈 회면 버튼 ui가 꺼짐
            {
                // Closed layout targets: home bar y 200, command set y -290, battle bar y -225,
                // state area x 280 and summon face x 335.
                home_bottom_ui_set.transform.localPosition = new Vector3(home_bottom_ui_set.transform.localPosition.x, Mathf.Lerp(home_bottom_ui_set.transform.localPosition.y,200f, Time.deltaTime * 5f), home_bottom_ui_set.transform.localPosition.z);
                command_set_obj.transform.localPosition = new Vector3(command_set_obj.transform.localPosition.x, Mathf.Lerp(command_set_obj.transform.localPosition.y, -290f, Time.deltaTime * 5f), command_set_obj.transform.localPosition.z);
                battle_bottom_bar_set_obj.transform.localPosition = new Vector3(battle_bottom_bar_set_obj.transform.localPosition.x, Mathf.Lerp(battle_bottom_bar_set_obj.transform.localPosition.y, -225f, Time.deltaTime * 5f), battle_bottom_bar_set_obj.transform.localPosition.z);

                state_area_obj.transform.localPosition = new Vector3(Mathf.Lerp(state_area_obj.transform.localPosition.x, 280f, Time.deltaTime * 5f), state_area_obj.transform.localPosition.y, state_area_obj.transform.localPosition.z);
                state_area_summon_face_obj.transform.localPosition = new Vector3(Mathf.Lerp(state_area_summon_face_obj.transform.localPosition.x, 335f, Time.deltaTime * 5f), state_area_summon_face_obj.transform.localPosition.y, state_area_summon_face_obj.transform.localPosition.z);
            }
            else
            {
                // Open layout targets: home bar y 604, command set y -357, battle bar y -145,
                // state area x 90 and summon face x 145. Each value eases by deltaTime × 5 per
                // step.
                home_bottom_ui_set.transform.localPosition = new Vector3(home_bottom_ui_set.transform.localPosition.x, Mathf.Lerp(home_bottom_ui_set.transform.localPosition.y, 604f, Time.deltaTime * 5f), home_bottom_ui_set.transform.localPosition.z);
                command_set_obj.transform.localPosition = new Vector3(command_set_obj.transform.localPosition.x, Mathf.Lerp(command_set_obj.transform.localPosition.y, -357f, Time.deltaTime * 5f), command_set_obj.transform.localPosition.z);
                battle_bottom_bar_set_obj.transform.localPosition = new Vector3(battle_bottom_bar_set_obj.transform.localPosition.x, Mathf.Lerp(battle_bottom_bar_set_obj.transform.localPosition.y, -145f, Time.deltaTime * 5f), battle_bottom_bar_set_obj.transform.localPosition.z);

                state_area_obj.transform.localPosition = new Vector3(Mathf.Lerp(state_area_obj.transform.localPosition.x, 90f, Time.deltaTime * 5f), state_area_obj.transform.localPosition.y, state_area_obj.transform.localPosition.z);
                state_area_summon_face_obj.transform.localPosition = new Vector3(Mathf.Lerp(state_area_summon_face_obj.transform.localPosition.x, 145f, Time.deltaTime * 5f), state_area_summon_face_obj.transform.localPosition.y, state_area_summon_face_obj.transform.localPosition.z);
            }
        }

        //구름
        if (!game_manager.battle_start)
        {
            // Outside battle the clouds drift left by 0.4 per physics step (20 units per second at
            // Unity's default 0.02 s step). Once past -6500 they jump back to 3000 and loop.
            if (home_cloud_set.transform.position.x < -6500f)
            {
                home_cloud_set.transform.position = new Vector3(3000f, home_cloud_set.transform.position.y, home_cloud_set.transform.position.z);
            }
            else
            {
                home_cloud_set.transform.position = new Vector3(home_cloud_set.transform.position.x - 0.4f, home_cloud_set.transform.position.y, home_cloud_set.transform.position.z);
            }
        }
    }

    /// <summary>
    /// Close-side debounce: 0.2 seconds of scaled time, run after timeScale has been set back to 1.
    /// </summary>
    IEnumerator pop_delay_corou()
    {
        pop_delay_bool = true;
        yield return new WaitForSeconds(0.2f);
        pop_delay_bool = false;
    }

    /// <summary>
    /// Open-side debounce. It is paired with a timeScale of 0.000001, so the tiny wait lasts about
    /// half a real second, as worked out in Update.
    /// </summary>
    IEnumerator pop_delay_corou_2()
    {
        pop_delay_bool = true;
        yield return new WaitForSeconds(0.0000005f);
        pop_delay_bool = false;
    }

    /// <summary>
    /// Resets battle-only state when returning home. It refills HP, clears kills, combo and dungeon
    /// flags, normalises the sub-stage, refreshes icons and achievements, resets the command panel
    /// and hides the ad.
    /// </summary>
    public void home_set()
    {
        // Current HP is set to the max before hp_player_set, so the bar is redrawn full.
        battle_ui_script.hp_player_now = game_manager.player_max_hp;
        game_manager.stage_monster_kill = 0;
        battle_bottom_ui_set_battle_ui_script.hp_player_set();

        // A sub-stage of 5 drops back to 4. Any value above 5 (for example 6 or 7) goes back to 1.
        // Values 1 to 4 are left as they are. stage_num_set then shows the result.
        if (game_manager.stage_sub_num == 5) //보스 스테이지 서브 5체크
        {
            game_manager.stage_sub_num = 4;

        }

        //던전 4~5에서 스테이지 증가 무시
        if (game_manager.stage_sub_num > 5)
        {
            game_manager.stage_sub_num = 1;
        }
        game_manager.combo_count = 0;
        text_manager_text_script.stage_num_set();

        // ui_chk also refreshes the stat and item markers, so home_set does not call them
        // separately.
        ui_chk();

        // Both dungeon-start flags are cleared, so the next battle starts as a normal stage unless
        // they are set again.
        player_act.dungeon_start_boss_bool = false;
        player_act.dungeon_start_normal_bool = false;

        //업적
        if (game_manager.intro_chk == 100)
        {
            // Achievements are reloaded and their badge rechecked only when intro_chk is 100.
            archive_manager_archive_script.archive_set();
            archive_manager_archive_script.new_archive_chk();
        }


        //커맨드창 재설정
        game_manager_game_manager.command_re_set();

        //추가
        monster_script.rush_atk_bool = false;

        // The banner ad is hidden on every return home.
        admob_admob_script.admob_hide();
    }

    //아이콘 체크
    public void ui_chk()
    {
        // Refreshes the menu icons from progress counts. Blacksmith unlocks at event_ok_count 1,
        // item at 3, shop at 5, achievements at 10, dungeon at 13 and summon at 19; revival
        // unlocks at player_level 100. With event_ok_count 6, blacksmith, item and shop get the
        // unlocked sprite and the rest get the locked one.
        reasure_chest_obj.transform.position = new Vector3(-1000f, 1000f, reasure_chest_obj.transform.position.z);

        //블랙스미스 잠금 기준
        if (game_manager.event_ok_count >= 1)
        {
            // Lock overlays are only ever turned off here. A count below a threshold sets the
            // locked sprite but leaves the overlay as it already was.
            btn_blacksmith_Image.sprite = btn_blacksmith_sprite_script.sprite_img[1];
            lock_blacksmith.SetActive(false);
        }
        else
        {
            btn_blacksmith_Image.sprite = btn_blacksmith_sprite_script.sprite_img[0];
        }

        //아이템 잠금 기준
        if (game_manager.event_ok_count >= 3)
        {
            btn_item_Image.sprite = btn_item_sprite_script.sprite_img[1];
            lock_item.SetActive(false);
        }
        else
        {
            btn_item_Image.sprite = btn_item_sprite_script.sprite_img[0];
        }

        //상점 잠금 기준
        if (game_manager.event_ok_count >= 5)
        {
            btn_shop_Image.sprite = btn_shop_sprite_script.sprite_img[1];
            lock_shop.SetActive(false);
        }
        else
        {
            btn_shop_Image.sprite = btn_shop_sprite_script.sprite_img[0];
        }

        //업적
        if (game_manager.event_ok_count >= 10)
        {
            btn_achive_Image.sprite = btn_achive_sprite_script.sprite_img[1];
            lock_achive.SetActive(false);
        }
        else
        {
            btn_achive_Image.sprite = btn_achive_sprite_script.sprite_img[0];
        }

        //던전
        if (game_manager.event_ok_count >= 13)
        {
            btn_dungeon_Image.sprite = btn_dungeon_sprite_script.sprite_img[1];
            lock_dungeon.SetActive(false);
        }
        else
        {
            btn_dungeon_Image.sprite = btn_dungeon_sprite_script.sprite_img[0];
        }

        //소환
        if (game_manager.event_ok_count >= 19)
        {
            btn_summon_Image.sprite = btn_summon_sprite_script.sprite_img[1];
            lock_summon.SetActive(false);
        }
        else
        {
            btn_summon_Image.sprite = btn_summon_sprite_script.sprite_img[0];
        }

        //부활
        if (game_manager.player_level >= 100)
        {
            // Revival is gated on player level, not on event_ok_count.
            btn_revival_Image.sprite = btn_revival_sprite_script.sprite_img[1];
            lock_revival.SetActive(false);
        }
        else
        {
            btn_revival_Image.sprite = btn_revival_sprite_script.sprite_img[0];
        }

        //스탯 아이템 마크
        stat_ready_icon_chk();
        // Both markers are rechecked on every icon refresh.
        item_ready_icon_chk();
    }

    /// <summary>
    /// All the walking menu buttons follow this pattern. If the camera is already at the target,
    /// the popup opens at once through pop_open_2. Otherwise the party runs, pop_open waits a
    /// second, and the target is stored last.
    /// </summary>
    public void btn_sword_click()
    {
        // The click sound plays before the guard, so it is heard even when the click is ignored.
        sound_script.sound_singleton.score_up_play();
        // Clicks are ignored while the UI is closed or the player is not idle. While run_menu's
        // run loop plays, AnimationName is "run", so repeated clicks during the walk do nothing.
        if (!home_ui_close && player_skelton_ani.AnimationName == "idle")
        {
            pop_open_name = "weapon";
            // 0 is the weapon spot. A click while already there skips the walk.
            if (ui_select_pos_x != 0)
            {
                run_menu();
                StartCoroutine(pop_open());
                // The comparison uses the old target, because the new one is stored only at the
                // end. From the shop (470) to the weapon spot (0), 470 ≥ 0 gives x scale -175 for
                // travel toward smaller x. From the blacksmith (-400) it gives +175.
                if (ui_select_pos_x >= 0)
                {
                    player_obj.transform.localScale = new Vector3(-175f, 175f, 15f);
                }
                else
                {
                    player_obj.transform.localScale = new Vector3(175f, 175f, 15f);
                }

            }
            else
            {
                pop_open_2();
            }
            // Stored after the checks above. Storing it earlier would make the "already here" test
            // always succeed.
            ui_select_pos_x = 0;
        }
    }

    /// <summary>
    /// Walks to -400. pop_open shows the popup only when event_ok_count is at least 1, so before
    /// that the party still walks but nothing opens.
    /// </summary>
    public void btn_blacksmith_click()
    {
        sound_script.sound_singleton.score_up_play();
        if (!home_ui_close && player_skelton_ani.AnimationName == "idle")
        {
            pop_open_name = "blacksmith";
            // The "already here" test and the facing comparison both use -400, the blacksmith
            // spot.
            if (ui_select_pos_x != -400)
            {
                run_menu();
                StartCoroutine(pop_open());

                if (ui_select_pos_x >= -400)
                {
                    player_obj.transform.localScale = new Vector3(-175f, 175f, 15f);
                }
                else
                {
                    player_obj.transform.localScale = new Vector3(175f, 175f, 15f);
                }

            }
            else
            {
                pop_open_2();
            }
            ui_select_pos_x = -400;
        }
    }
    /// <summary>
    /// Walks to -900. The cloth popup has no unlock check, and opening it also moves the player
    /// into display position through player_cloth_pos_up.
    /// </summary>
    public void btn_cloth_click()
    {
        sound_script.sound_singleton.score_up_play();
        if (!home_ui_close && player_skelton_ani.AnimationName == "idle")
        {
            pop_open_name = "cloth";
            if (ui_select_pos_x != -900)
            {
                run_menu();
                StartCoroutine(pop_open());

                if (ui_select_pos_x >= -900)
                {
                    player_obj.transform.localScale = new Vector3(-175f, 175f, 15f);
                }
                else
                {
                    player_obj.transform.localScale = new Vector3(175f, 175f, 15f);
                }

            }
            else
            {
                pop_open_2();
            }
            ui_select_pos_x = -900;
        }
    }

    /// <summary>
    /// Walks to 850. The artifact popup needs event_ok_count 3 or more.
    /// </summary>
    public void btn_artifact_click()
    {
        sound_script.sound_singleton.score_up_play();
        if (!home_ui_close && player_skelton_ani.AnimationName == "idle")
        {
            pop_open_name = "artifact";
            if (ui_select_pos_x != 850)
            {
                run_menu();
                StartCoroutine(pop_open());

                if (ui_select_pos_x >= 850)
                {
                    player_obj.transform.localScale = new Vector3(-175f, 175f, 15f);
                }
                else
                {
                    player_obj.transform.localScale = new Vector3(175f, 175f, 15f);
                }
            }
            else
            {
                pop_open_2();
            }
            ui_select_pos_x = 850;
        }
    }

    /// <summary>
    /// Opens the revival popup immediately, with no UI-closed check, idle check or walk. pop_open_2
    /// then picks the ready or locked view from the player's level.
    /// </summary>
    public void btn_revival_click()
    {
        sound_script.sound_singleton.score_up_play();

        pop_open_name = "revival";
        pop_open_2();
    }

    /// <summary>
    /// Walks to -1150. The dungeon popup needs event_ok_count 13 or more.
    /// </summary>
    public void btn_dungeon_click()
    {
        sound_script.sound_singleton.score_up_play();
        if (!home_ui_close && player_skelton_ani.AnimationName == "idle")
        {
            pop_open_name = "dungeon";
            if (ui_select_pos_x != -1150)
            {
                run_menu();
                StartCoroutine(pop_open());

                if (ui_select_pos_x >= -1150)
                {
                    player_obj.transform.localScale = new Vector3(-175f, 175f, 15f);
                }
                else
                {
                    player_obj.transform.localScale = new Vector3(175f, 175f, 15f);
                }

            }
            else
            {
                pop_open_2();
            }
            ui_select_pos_x = -1150;
        }
    }

    /// <summary>
    /// Walks to 470. The shop popup needs event_ok_count 5 or more.
    /// </summary>
    public void btn_shop_click()
    {
        sound_script.sound_singleton.score_up_play();
        if (!home_ui_close && player_skelton_ani.AnimationName == "idle")
        {
            pop_open_name = "shop";
            if (ui_select_pos_x != 470)
            {
                run_menu();
                StartCoroutine(pop_open());

                if (ui_select_pos_x >= 470)
                {
                    player_obj.transform.localScale = new Vector3(-175f, 175f, 15f);
                }
                else
                {
                    player_obj.transform.localScale = new Vector3(175f, 175f, 15f);
                }

            }
            else
            {
                pop_open_2();
            }
            ui_select_pos_x = 470;
        }
    }

    /// <summary>
    /// Walks to 1900. The summon popup needs event_ok_count 19 or more.
    /// </summary>
    public void pop_click_summon()
    {
        sound_script.sound_singleton.score_up_play();
        if (!home_ui_close && player_skelton_ani.AnimationName == "idle")
        {
            pop_open_name = "summon";
            if (ui_select_pos_x != 1900)
            {
                run_menu();
                StartCoroutine(pop_open());

                if (ui_select_pos_x >= 1900)
                {
                    player_obj.transform.localScale = new Vector3(-175f, 175f, 15f);
                }
                else
                {
                    player_obj.transform.localScale = new Vector3(175f, 175f, 15f);
                }

            }
            else
            {
                pop_open_2();
            }
            ui_select_pos_x = 1900;
        }
    }

    /// <summary>
    /// Walks to 1200 and uses the popup name "archive". The popup needs event_ok_count 10 or more.
    /// </summary>
    public void btn_achieve_click()
    {
        sound_script.sound_singleton.score_up_play();
        if (!home_ui_close && player_skelton_ani.AnimationName == "idle")
        {
            pop_open_name = "archive";
            if (ui_select_pos_x != 1200)
            {
                run_menu();
                StartCoroutine(pop_open());

                if (ui_select_pos_x >= 1200)
                {
                    player_obj.transform.localScale = new Vector3(-175f, 175f, 15f);
                }
                else
                {
                    player_obj.transform.localScale = new Vector3(175f, 175f, 15f);
                }
            }
            else
            {
                pop_open_2();
            }
            ui_select_pos_x = 1200;
        }
    }

    /// <summary>
    /// Opens the option popup only when no other popup is open and no big boss attack is in
    /// progress.
    /// </summary>
    public void option_click()
    {
        // The empty-name check means the option popup cannot be stacked on top of another popup.
        if (pop_open_name == string.Empty && !monster_script.boss_big_attack)
        {
            sound_script.sound_singleton.score_up_play();

            //일시정지
            Time.timeScale = 0f;

            //예외
            if (player_act.battle_ready == 5 && !game_manager.auto_play)
            {
                // Time is paused fully except at home with auto-play off, where the scale goes
                // back to 1 and the game keeps running behind the option popup.
                Time.timeScale = 1f;
            }

            // The name is set before pop_open_2, which only reads it.
            pop_open_name = "option";

            pop_open_2();
        }
    }

    /// <summary>
    /// Puts all six skeletons into their run loops and queues each one's idle loop behind it with a
    /// delay of 1. That is the same 1 second pop_open waits before opening the popup.
    /// </summary>
    public void run_menu()
    {
        //플레이어
        player_skelton_ani.state.SetAnimation(0, "run", true);
        // The queued idle is what lets the menu buttons accept clicks again, since they require
        // AnimationName to be "idle".
        player_skelton_ani.state.AddAnimation(0, "idle", true, 1f);
        //카라반
        friend_1_skelton_ani.state.SetAnimation(0, "m_run", true);
        friend_1_skelton_ani.state.AddAnimation(0, "m_idle", true, 1f);
        //엘리샤
        friend_2_skelton_ani.state.SetAnimation(0, "g_run", true);
        friend_2_skelton_ani.state.AddAnimation(0, "g_idle", true, 1f);
        //공동
        friend_3_skelton_ani.state.SetAnimation(0, "duncan_run", true);
        friend_3_skelton_ani.state.AddAnimation(0, "duncan_idle", true, 1f);
        //아론
        friend_4_skelton_ani.state.SetAnimation(0, "aron_run", true);
        friend_4_skelton_ani.state.AddAnimation(0, "aron_idle", true, 1f);
        //쿤두
        friend_5_skelton_ani.state.SetAnimation(0, "orc_run", true);
        friend_5_skelton_ani.state.AddAnimation(0, "orc_idle", true, 1f);
    }

    /// <summary>
    /// Delayed popup opener used after a walk. The name is read after the wait, so the popup shown
    /// is whichever name is current at that moment.
    /// </summary>
    IEnumerator pop_open()
    {
        // This is a scaled wait, so a reduced timeScale stretches it.
        yield return new WaitForSeconds(1f);

        if (pop_open_name == "weapon")
        {
            sound_script.sound_singleton.pop_open_play();
            weapon_pop_obj.SetActive(true);
            sword_manager_sword_script.weapon_all_set();
        }

        // Each block is a separate if, but the name matches at most one of them. A locked menu
        // name matches none, and the coroutine ends without opening anything.
        if (pop_open_name == "blacksmith" && game_manager.event_ok_count >= 1)
        {
            sound_script.sound_singleton.pop_open_play();
            blacksmith_pop_obj.SetActive(true);
            blacksmith_pop_blacksmith_script.blacksmith_first_set();
        }

        if (pop_open_name == "cloth")
        {
            // The player is moved into display position before the cloth popup appears.
            player_cloth_pos_up();
            sound_script.sound_singleton.pop_open_play();
            cloth_pop_obj.SetActive(true);
            armor_manager_armor_script.armor_get_set();
        }

        if (pop_open_name == "artifact" && game_manager.event_ok_count >= 3)
        {
            sound_script.sound_singleton.pop_open_play();
            artifact_pop_treasure_script.treasure_get_set();
            artifact_pop_obj.SetActive(true);

            new_item.SetActive(false);
        }

        // Here the revival popup only shows its root. The level-based view and the gem count are
        // set only in pop_open_2, which the revival button uses. The option popup is not handled
        // in this method.
        if (pop_open_name == "revival")
        {
            sound_script.sound_singleton.pop_open_play();
            revival_pop_obj.SetActive(true);
        }
        if (pop_open_name == "dungeon" && game_manager.event_ok_count >= 13)
        {
            sound_script.sound_singleton.pop_open_play();
            dungeon_pop_obj.SetActive(true);
            new_dungeon.SetActive(false);
            player_spine_player_act.dungeon_no_cost_chk();
        }
        if (pop_open_name == "shop" && game_manager.event_ok_count >= 5)
        {
            sound_script.sound_singleton.pop_open_play();
            shop_pop_obj.SetActive(true);
            new_shop.SetActive(false);
        }
        if (pop_open_name == "archive" && game_manager.event_ok_count >= 10)
        {
            sound_script.sound_singleton.pop_open_play();
            archive_pop_obj.SetActive(true);
            new_achive.SetActive(false);

            //업적 불러오기
            archive_manager_archive_script.archive_set();
        }

        if (pop_open_name == "summon" && game_manager.event_ok_count >= 19)
        {
            sound_script.sound_singleton.score_up_play();
            sound_script.sound_singleton.pop_open_play();
            summon_pop_obj.SetActive(true);

            // The backdrop is moved to the player's x before it is shown, so it covers the view
            // behind the summon panel.
            bg_black_bg_state_pop.transform.position = new Vector3(player_obj.transform.position.x, bg_black_bg_state_pop.transform.position.y, bg_black_bg_state_pop.transform.position.z);
            summon_manager_summon_script.summon_get_set(); //소환으로 잡아온 무기 표시
            summon_manager_summon_script.summon_now_set(); //소환 무기중 현재 설정된 무기 표시
            bg_black_bg_state_pop.SetActive(true);
            summon_manager_summon_script.summon_pos_up();
        }
    }

    /// <summary>
    /// Same dispatch as pop_open without the wait. It also handles the revival view and the option
    /// popup.
    /// </summary>
    public void pop_open_2()
    {
        if (pop_open_name == "weapon")
        {
            sound_script.sound_singleton.pop_open_play();
            weapon_pop_obj.SetActive(true);
            sword_manager_sword_script.weapon_all_set();
        }

        if (pop_open_name == "blacksmith" && game_manager.event_ok_count >= 1)
        {
            sound_script.sound_singleton.pop_open_play();
            blacksmith_pop_obj.SetActive(true);
            blacksmith_pop_blacksmith_script.blacksmith_first_set();
        }

        if (pop_open_name == "cloth")
        {
            player_cloth_pos_up();
            sound_script.sound_singleton.pop_open_play();
            cloth_pop_obj.SetActive(true);
            armor_manager_armor_script.armor_get_set();
        }

        if (pop_open_name == "artifact" && game_manager.event_ok_count >= 3)
        {
            sound_script.sound_singleton.pop_open_play();
            artifact_pop_treasure_script.treasure_get_set();
            artifact_pop_obj.SetActive(true);

            new_item.SetActive(false);
        }

        if (pop_open_name == "revival")
        {
            sound_script.sound_singleton.pop_open_play();
            revival_pop_obj.SetActive(true);

            // At level 100 or higher the ready view is shown and the reward is computed and
            // printed. Below 100 only the locked view is shown and no count is done.
            if (game_manager.player_level >= 100)
            {
                revival_ok_set.SetActive(true);
                revival_no_set.SetActive(false);

                //부활 보석 개수 체크
                revival_gem_count_void();

                //text에 표시
                revival_gem_text.text = revival_gem_count.ToString();
            }
            else
            {
                revival_ok_set.SetActive(false);
                revival_no_set.SetActive(true);
            }
        }

        if (pop_open_name == "dungeon" && game_manager.event_ok_count >= 13)
        {
            sound_script.sound_singleton.pop_open_play();
            dungeon_pop_obj.SetActive(true);

            new_dungeon.SetActive(false);
            player_spine_player_act.dungeon_no_cost_chk();
        }

        if (pop_open_name == "shop" && game_manager.event_ok_count >= 5)
        {
            sound_script.sound_singleton.pop_open_play();
            shop_pop_obj.SetActive(true);
            new_shop.SetActive(false);
        }

        if (pop_open_name == "archive" && game_manager.event_ok_count >= 10)
        {
            sound_script.sound_singleton.pop_open_play();
            archive_pop_obj.SetActive(true);
            new_achive.SetActive(false);

            //업적 불러오기
            archive_manager_archive_script.archive_set();
        }

        // The option popup opens only from here, and Escape closes it through option_pop_close.
        if (pop_open_name == "option")
        {
            sound_script.sound_singleton.pop_open_play();
            option_pop_obj.SetActive(true);
        }
        if (pop_open_name == "summon" && game_manager.event_ok_count >= 19)
        {
            sound_script.sound_singleton.score_up_play();
            sound_script.sound_singleton.pop_open_play();
            summon_pop_obj.SetActive(true);

            bg_black_bg_state_pop.transform.position = new Vector3(player_obj.transform.position.x, bg_black_bg_state_pop.transform.position.y, bg_black_bg_state_pop.transform.position.z);
            summon_manager_summon_script.summon_get_set(); //소환으로 잡아온 무기 표시
            summon_manager_summon_script.summon_now_set(); //소환 무기중 현재 설정된 무기 표시
            bg_black_bg_state_pop.SetActive(true);
            summon_manager_summon_script.summon_pos_up();
        }
    }

    /// <summary>
    /// Closes only the option popup, unlike pop_close, and restores normal time.
    /// </summary>
    public void option_pop_close()
    {
        pop_open_name = string.Empty;
        sound_script.sound_singleton.pop_open_play();
        option_pop_obj.SetActive(false);
        Time.timeScale = 1f;

    }

    /// <summary>
    /// Saved return position for the player. p_y is always set to -6, and p_z is the player's z
    /// just before it is moved for the cloth or stats popup.
    /// </summary>
    float p_y;
    float p_z;

    /// <summary>
    /// Puts the player on display for the cloth popup. The backdrop x is taken from the player's
    /// old position before the move, then the player is set to idle and placed at the camera's x, y
    /// 305, z -9.
    /// </summary>
    void player_cloth_pos_up()
    {
        // This must run before the player is moved, or the backdrop would be centred on the
        // display spot instead.
        bg_black_bg_state_pop.transform.position = new Vector3(player_obj.transform.position.x, bg_black_bg_state_pop.transform.position.y, bg_black_bg_state_pop.transform.position.z);

        player_skelton_ani.state.SetAnimation(0, "idle", true);

        p_y = -6f;
        p_z = player_obj.transform.position.z;

        // After this move, Update stops the follow-lerp, because cloth_pop_obj is shown right
        // after.
        player_obj.transform.position = new Vector3(Camera.main.transform.position.x, 305f, -9f);
        bg_black_bg_state_pop.SetActive(true);
    }

    /// <summary>
    /// Undoes player_cloth_pos_up. pop_close calls it when the closing popup name is "cloth".
    /// </summary>
    void player_cloth_pos_down()
    {
        // The player returns to 100 left of the camera at the saved y and z, which is the same
        // spot Update's follow aims for.
        player_obj.transform.position = new Vector3(Camera.main.transform.position.x - 100f, p_y, p_z);

        //카라반
        friend_1_skelton_ani.transform.position = new Vector3(friend_1_skelton_ani.transform.position.x - 100f, friend_1_skelton_ani.transform.position.y, friend_1_skelton_ani.transform.position.z);

        //엘리샤
        friend_2_skelton_ani.transform.position = new Vector3(friend_2_skelton_ani.transform.position.x - 100f, friend_2_skelton_ani.transform.position.y, friend_2_skelton_ani.transform.position.z);

        //공동
        friend_3_skelton_ani.transform.position = new Vector3(friend_3_skelton_ani.transform.position.x - 100f, friend_3_skelton_ani.transform.position.y, friend_3_skelton_ani.transform.position.z);

        //아론
        friend_4_skelton_ani.transform.position = new Vector3(friend_4_skelton_ani.transform.position.x - 100f, friend_4_skelton_ani.transform.position.y, friend_4_skelton_ani.transform.position.z);

        //쿤두
        friend_5_skelton_ani.transform.position = new Vector3(friend_5_skelton_ani.transform.position.x - 100f, friend_5_skelton_ani.transform.position.y, friend_5_skelton_ani.transform.position.z);

        // Each companion is shifted 100 left from wherever it stands, and then the backdrop is
        // hidden.
        bg_black_bg_state_pop.SetActive(false);
    }

    /// <summary>
    /// Opens the summon popup directly, without walking or changing timeScale, and only once
    /// event_ok_count reaches 19.
    /// </summary>
    public void pop_click_main_summon()
    {
        if (game_manager.event_ok_count >= 19)
        {
            sound_script.sound_singleton.score_up_play();
            sound_script.sound_singleton.pop_open_play();
            summon_pop_obj.SetActive(true);

            bg_black_bg_state_pop.transform.position = new Vector3(player_obj.transform.position.x, bg_black_bg_state_pop.transform.position.y, bg_black_bg_state_pop.transform.position.z);

            pop_open_name = "summon";
            //상점에서 잡아온 무기 표시
            summon_manager_summon_script.summon_get_set();
            //상점 무기중 현재 설정된 무기 표시
            summon_manager_summon_script.summon_now_set();
            bg_black_bg_state_pop.SetActive(true);

            summon_manager_summon_script.summon_pos_up();
        }
    }

    /// <summary>
    /// Opens the weapon popup directly when intro_chk is 100. It leaves the camera target and time
    /// scale untouched.
    /// </summary>
    public void pop_click_main_sword()
    {
        if (game_manager.intro_chk == 100)
        {
            sound_script.sound_singleton.score_up_play();
            sound_script.sound_singleton.pop_open_play();
            weapon_pop_obj.SetActive(true);
            pop_open_name = "weapon";
            sword_manager_sword_script.weapon_all_set();
        }
    }

    /// <summary>
    /// Opens the cloth popup directly when intro_chk is 100. player_cloth_pos_up runs first so the
    /// player is on display when the popup appears.
    /// </summary>
    public void pop_click_main_armor()
    {
        if (game_manager.intro_chk == 100)
        {
            player_cloth_pos_up();
            sound_script.sound_singleton.score_up_play();
            sound_script.sound_singleton.pop_open_play();
            pop_open_name = "cloth";
            cloth_pop_obj.SetActive(true);
            armor_manager_armor_script.armor_get_set();
        }
    }

    /// <summary>
    /// Closes every popup and refreshes the home state. Its cleanup steps read pop_open_name, so
    /// the name is cleared only after them. It ends with timeScale 1, which callers such as
    /// revival_corou rely on.
    /// </summary>
    public void pop_close()
    {
        //팝업 활성화 시키는 버튼 모두 활성화===========
        sound_script.sound_singleton.score_up_play();
        sound_script.sound_singleton.pop_open_play();
        //무기
        weapon_pop_obj.SetActive(false);
        //강화
        blacksmith_pop_obj.SetActive(false);
        //치장
        cloth_pop_obj.SetActive(false);
        //장비
        artifact_pop_obj.SetActive(false);
        //부할
        revival_pop_obj.SetActive(false);
        //던전
        dungeon_pop_obj.SetActive(false);
        //상점
        shop_pop_obj.SetActive(false);
        //업적
        archive_pop_obj.SetActive(false);
        //옵션
        option_pop_obj.SetActive(false);
        //보상
        end_pop_obj.SetActive(false);
        //소환
        summon_pop_obj.SetActive(false);
        // Eleven popup roots and the backdrop are hidden here, whichever one was open.
        bg_black_bg_state_pop.SetActive(false);
        //=================================================

        //스탯 닫기
        if (state_pop_obj.activeSelf)
        {
            // state_pop_click toggles. Because the panel is active, it runs its closing branch,
            // which puts the player back and resets time (when intro_chk is 100).
            state_pop_click();
        }

        //소환 일때
        if (pop_open_name == "summon")
        {
            // The summon panel's position is reset only when the closing popup was summon.
            summon_manager_summon_script.summon_pos_reset();
            bg_black_bg_state_pop.SetActive(false);
        }

        //치장
        if (pop_open_name == "cloth")
        {
            player_cloth_pos_down();
        }

        //오토 창 닫기
        player_spine_player_act.auto_play_pop_close();

        // Cleared after the summon and cloth checks above, which need the old name.
        pop_open_name = string.Empty;
        Time.timeScale = 1f;

        //핵심 무기 강화 재갱신
        sword_manager_sword_script.new_home_sword_icon_chk();

        //갱신
        if (!game_manager.auto_play)
        {

            //무기 보유 데미지
            sword_manager_sword_script.damage_total_set();

            //갱신
            blacksmith_pop_blacksmith_script.end_pop_close_chk();
            // When auto-play is off, the badges are cleared and then rebuilt from the blacksmith,
            // treasure and achievement checks, after the damage and player state have been
            // recomputed.
            new_achive.SetActive(false);
            new_blacksmith.SetActive(false);
            blacksmith_pop_blacksmith_script.new_home_blacksmith_icon_chk();
            artifact_pop_treasure_script.new_icon_hide();

            //플레이어 상태 갱신
            game_manager_game_manager.player_state_set();
            // Achievements are rechecked after player_state_set, so they see the updated stats.
            archive_manager_archive_script.new_archive_chk();

            //스탯 아이템 마크
            stat_ready_icon_chk();
            item_ready_icon_chk();
        }



        //무기 강화 팝업창 후 광고재활성화
        if (auto_sword_pop_admob_chk)
        {
            // This runs once per btn_sword_click_auto, because the flag is cleared before the ad
            // is shown.
            auto_sword_pop_admob_chk = false;
            admob_admob_script.admob_show();
        }
    }

    /// <summary>
    /// Shows the end popup over the backdrop and records it as the open popup, so the next Escape
    /// closes it.
    /// </summary>
    public void end_pop_open()
    {
        sound_script.sound_singleton.score_up_play();
        pop_open_name = "end_pop";
        end_pop_obj.SetActive(true);
        bg_black_bg_state_pop.SetActive(true);
    }
    //==================================================

    //스탯
    public Text stat_total_text;
    public Text stat_point_text;

    public GameObject stat_info_pop;

    /// <summary>
    /// Spends one point on HP and does nothing when no points are left. At home the current HP is
    /// refilled to the new max. stat_pop_set then saves and redraws.
    /// </summary>
    public void stat_hp_click()
    {
        if (game_manager.stat_total > 0)
        {
            sound_script.sound_singleton.score_up_play();

            // Points move one at a time, so stat_total cannot go below 0 through these buttons.
            game_manager.stat_total += -1;
            game_manager.stat_hp += 1;

            sword_manager_sword_script.player_hp_total_set();
            // Current HP is refilled only at home (battle_ready 5). In battle the max grows but
            // current HP stays as it is.
            if (player_act.battle_ready == 5)
            {
                battle_ui_script.hp_player_now = game_manager.player_max_hp;
            }
            battle_bottom_ui_set_battle_ui_script.hp_player_set();

            stat_pop_set();
        }
    }

    /// <summary>
    /// Each attack point triggers a recount of total damage through the sword script.
    /// </summary>
    public void stat_atk_click()
    {
        if (game_manager.stat_total > 0)
        {
            sound_script.sound_singleton.score_up_play();

            game_manager.stat_total += -1;
            game_manager.stat_atk += 1;

            sword_manager_sword_script.damage_total_set();
            stat_pop_set();
        }
    }

    /// <summary>
    /// Critical points feed the item totals recount. The critical damage line in state_detail_set
    /// also adds stat_cri directly.
    /// </summary>
    public void stat_cri_click()
    {
        if (game_manager.stat_total > 0)
        {
            sound_script.sound_singleton.score_up_play();

            game_manager.stat_total += -1;
            game_manager.stat_cri += 1;

            sword_manager_sword_script.item_total_set();
            stat_pop_set();
        }
    }

    /// <summary>
    /// Luck points also go through the item totals recount.
    /// </summary>
    public void stat_lucky_click()
    {
        if (game_manager.stat_total > 0)
        {
            sound_script.sound_singleton.score_up_play();

            game_manager.stat_total += -1;
            game_manager.stat_lucky += 1;

            sword_manager_sword_script.item_total_set();
            stat_pop_set();
        }
    }

    /// <summary>
    /// Opening the info popup marks the hint as seen. Nothing in this class sets stat_how_ok_bool
    /// back to false, so the hint arrow does not start again for this component.
    /// </summary>
    public void stat_info_pop_open()
    {
        stat_info_pop.SetActive(true);
        stat_how_arrow.SetActive(false);
        stat_how_ok_bool = true;
    }

    public void stat_info_pop_close()
    {
        stat_info_pop.SetActive(false);
    }

    /// <summary>
    /// The four stat buttons share one sprite_script: sprite_img index 0 is used while points
    /// remain, and index 1 once none are left.
    /// </summary>
    public Image btn_hp_up_image;
    public Image btn_hp_atk_image;
    public Image btn_hp_cri_image;
    public Image btn_hp_mas_image;

    public sprite_script btn_hp_up_sprite_script;

    /// <summary>
    /// Refreshes the details text first, then saves all five stat values to PlayerPrefs, so each
    /// spent point is stored at once.
    /// </summary>
    void stat_pop_set()
    {
        state_detail_set();

        //스탯 저장
        PlayerPrefs.SetInt("STAT_TOTAL", game_manager.stat_total);
        // The keys are STAT_TOTAL, STAT_HP, STAT_ATK, STAT_CRI and STAT_LUCKY. The loading side
        // must read the same names.
        PlayerPrefs.SetInt("STAT_HP", game_manager.stat_hp);
        PlayerPrefs.SetInt("STAT_ATK", game_manager.stat_atk);
        PlayerPrefs.SetInt("STAT_CRI", game_manager.stat_cri);
        PlayerPrefs.SetInt("STAT_LUCKY", game_manager.stat_lucky);

        stat_total_text.text = game_manager.stat_total.ToString();

        // One value per line in the order HP, attack, critical, luck, which must match the labels
        // beside this text.
        stat_point_text.text = game_manager.stat_hp.ToString() + "\n" + game_manager.stat_atk.ToString() + "\n" + game_manager.stat_cri.ToString() + "\n" + game_manager.stat_lucky.ToString();

        // At 0 points all four buttons switch to the index 1 sprite; otherwise they use index 0.
        if (game_manager.stat_total == 0)
        {
            btn_hp_up_image.sprite = btn_hp_up_sprite_script.sprite_img[1];
            btn_hp_atk_image.sprite = btn_hp_up_sprite_script.sprite_img[1];
            btn_hp_cri_image.sprite = btn_hp_up_sprite_script.sprite_img[1];
            btn_hp_mas_image.sprite = btn_hp_up_sprite_script.sprite_img[1];
        }
        else
        {
            btn_hp_up_image.sprite = btn_hp_up_sprite_script.sprite_img[0];
            btn_hp_atk_image.sprite = btn_hp_up_sprite_script.sprite_img[0];
            btn_hp_cri_image.sprite = btn_hp_up_sprite_script.sprite_img[0];
            btn_hp_mas_image.sprite = btn_hp_up_sprite_script.sprite_img[0];
        }
    }

    //위치 한번에 쓰려고 빼둠

    public GameObject state_name_set;

    /// <summary>
    /// Set only by stat_info_pop_open. It stops the first-time hint arrow from reappearing.
    /// </summary>
    bool stat_how_ok_bool;
    public GameObject stat_how_arrow;
    /// <summary>
    /// Shows the stat-point sub-panel. pop_stat_point_close hides it and the hint arrow.
    /// </summary>
    public void pop_stat_point_open()
    {
        sound_script.sound_singleton.score_up_play();

        state_stat_pop_obj.SetActive(true);        
    }

    public void pop_stat_point_close()
    {
        sound_script.sound_singleton.score_up_play();

        state_stat_pop_obj.SetActive(false);
        stat_how_arrow.SetActive(false);
    }

    /// <summary>
    /// Opens or closes the stats panel in the auto-play layout. It hides the player, moves the
    /// panel to y 200 and slows time before the toggle. The open/close branch runs only when
    /// intro_chk is 100.
    /// </summary>
    public void state_pop_click_auto()
    {
        bg_black_bg_state_pop.SetActive(true);
        bg_black_bg_state_pop.transform.position = new Vector3(player_obj.transform.position.x, bg_black_bg_state_pop.transform.position.y, bg_black_bg_state_pop.transform.position.z);

        stat_how_arrow.SetActive(false);
        // The hint arrow appears only for a fresh character: no revivals, all four stats at 0 and
        // the hint not yet seen.
        if (game_manager.revival_count == 0 && game_manager.stat_atk == 0 && game_manager.stat_cri == 0 && game_manager.stat_hp == 0 && game_manager.stat_lucky == 0 && !stat_how_ok_bool)
        {
            StartCoroutine(stat_how_arrow_corou());
        }
        state_stat_pop_obj.SetActive(true);
        state_name_set.SetActive(false);
        player_spine_player_act.player_hide();
        // This auto layout puts the panel at y 200. state_pop_click uses y 61.
        state_pop_obj.transform.localPosition = new Vector3(state_pop_obj.transform.localPosition.x, 200f, state_pop_obj.transform.localPosition.z);
        sound_script.sound_singleton.score_up_play();
        // Time is slowed before the toggle, and the closing branch sets it back to 1.
        Time.timeScale = 0.0001f;

        //튜머리얼 이후
        if (game_manager.intro_chk == 100)
        {
            // The panel's own active state decides the direction: inactive opens, active closes.
            if (!state_pop_obj.activeSelf) //팝업 on
            {
                pop_open_name = "state";
                state_pop_obj.SetActive(true);

                // The return spot is saved before anything moves. Here the player's position
                // itself is not changed on open.
                p_y = -6f;
                p_z = player_obj.transform.position.z;

                state_set();
                stat_pop_set();
                bg_black_bg_state_pop.SetActive(true);

            }
            else //팝업 off
            {
                pop_open_name = string.Empty;
                state_pop_obj.SetActive(false);

                // The player returns to 100 left of the camera at the saved height, and the
                // companions are moved back by player_act.
                player_obj.transform.position = new Vector3(Camera.main.transform.position.x - 100f, p_y, p_z);
                player_spine_player_act.state_friend_pos_down();
                bg_black_bg_state_pop.SetActive(false);

                //스탯 아이템 마크
                stat_ready_icon_chk();
                Time.timeScale = 1f;
            }
        }
    }

    /// <summary>
    /// Shows the hint arrow. With auto-play on it sits at y -250. Otherwise it rises from -300 by 2
    /// per step, waiting 0.016 scaled seconds each time, and stops once above -250: 26 steps ending
    /// at -248, 0.416 seconds of game time.
    /// </summary>
    IEnumerator stat_how_arrow_corou()
    {
        stat_how_arrow.SetActive(true);

        if (game_manager.auto_play)
        {
            // No animation in auto-play. The arrow is simply placed at the end height.
            stat_how_arrow.transform.localPosition = new Vector3(stat_how_arrow.transform.localPosition.x, -250f, stat_how_arrow.transform.localPosition.z);
        }
        else
        {
            stat_how_arrow.transform.localPosition = new Vector3(stat_how_arrow.transform.localPosition.x, -300f, stat_how_arrow.transform.localPosition.z);
            // The loop ends as soon as y passes -250, and the coroutine then finishes.
            while (true)
            {
                if (stat_how_arrow.transform.localPosition.y > -250f)
                {
                    break;
                }
                stat_how_arrow.transform.localPosition = new Vector3(stat_how_arrow.transform.localPosition.x, stat_how_arrow.transform.localPosition.y + 2f, stat_how_arrow.transform.localPosition.z);
                yield return new WaitForSeconds(0.016f);
            }
        }
    }

    /// <summary>
    /// Opens or closes the stats panel in the home layout: panel at y 61, player shown and name row
    /// visible. pop_close also calls it to close the panel.
    /// </summary>
    public void state_pop_click()
    {
        stat_how_arrow.SetActive(false);

        // Same first-time hint rule as state_pop_click_auto.
        if (game_manager.revival_count == 0 && game_manager.stat_atk == 0 && game_manager.stat_cri == 0 && game_manager.stat_hp == 0 && game_manager.stat_lucky == 0 && !stat_how_ok_bool)
        {
            StartCoroutine(stat_how_arrow_corou());
        }
        auto_new_stat_chk();
        state_stat_pop_obj.SetActive(true);



        //위치 이동
        state_pop_obj.transform.localPosition = new Vector3(state_pop_obj.transform.localPosition.x, 61f, state_pop_obj.transform.localPosition.z);

        // Unlike the auto layout, the player stays visible here and is placed beside the panel
        // when it opens.
        player_spine_player_act.player_show();
        state_name_set.SetActive(true);


        sound_script.sound_singleton.score_up_play();

        //튜토리얼 이후
        if (game_manager.intro_chk == 100)
        {
            // The toggle runs only when intro_chk is 100. Before that only the layout changes
            // above take effect.
            if (!state_pop_obj.activeSelf) //팝업 on
            {
                pop_open_name = "state";
                state_pop_obj.SetActive(true);

                p_y = -6f;
                // The return position is saved before the player is moved to the selected menu x
                // at y 305, z -9.
                p_z = player_obj.transform.position.z;

                //플레이어 움직임
                player_obj.transform.position = new Vector3(ui_select_pos_x, 305f, -9f);
                state_set();
                stat_pop_set();
                bg_black_bg_state_pop.SetActive(true);
                bg_black_bg_state_pop.transform.position = new Vector3(player_obj.transform.position.x, bg_black_bg_state_pop.transform.position.y, bg_black_bg_state_pop.transform.position.z);
            }
            else //팝업 off
            {
                pop_open_name = string.Empty;
                state_pop_obj.SetActive(false);

                // With auto-play on, the player is not moved back, which leaves its position to
                // the auto-play code.
                if (!game_manager.auto_play)
                {
                    player_obj.transform.position = new Vector3(Camera.main.transform.position.x - 100f, p_y, p_z);
                }
                player_spine_player_act.state_friend_pos_down();
                bg_black_bg_state_pop.SetActive(false);

                //스탯 아이템 마크
                stat_ready_icon_chk();
                // Normal time is restored on close. Opening through this method does not change
                // the scale.
                Time.timeScale = 1f;
            }
        }
    }

    public Text state_text_name_evan;
    public Text state_text_name_left_text;
    public Text state_text_name_right_text;
    public Text state_text_name_pudy_text;
    public Text state_text_name_nero_text;

    /// <summary>
    /// The two companion slots. state_set clears them first and then fills them in a fixed order of
    /// precedence.
    /// </summary>
    public Text state_text_friend_1;
    public Text state_text_friend_2;

    public Text state_text_friend_1_atk;
    public Text state_text_friend_2_atk;



    string state_text_friend_robin;
    /// <summary>
    /// Builds the attack line for the robin companion and also writes its name into slot 1. Attack
    /// is 200% + 20 per combined level of artifacts 21 and 23. The interval starts at 2.5 s and
    /// drops 2% per combined level of artifacts 22 and 24.
    /// </summary>
    void robin_state_set()
    {
        text_manager_text_script.name_string_set("robin");
        state_text_friend_1.text = text_manager_text_script.name_string;

        // With artifact_21 + artifact_23 = 3, attack is 200 + 60 = 260%.
        friend_atk_total_set = 200 + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20);

        // With artifact_22 + artifact_24 = 5, the interval is 2.5 − 2.5 × 0.10 = 2.25 seconds.
        friend_atk_speed_set = 2.5f - 2.5f * ((game_manager.artifact_22_level + game_manager.artifact_24_level) * 0.02f);
        // The cut is snapped to whole hundredths: Round(250 − 225) = 25 gives 2.5 − 0.25 = 2.25,
        // which removes float noise from the printed value.
        friend_atk_speed_set = 2.5f - Mathf.Round(250f - friend_atk_speed_set * 100f) * 0.01f;

        // The bonus shown is the cut itself, 0.25 in the example, printed with two decimals
        // through "N2".
        friend_atk_speed_plus = Mathf.Round(250f - friend_atk_speed_set * 100f) * 0.01f;
        friend_atk_speed_string = friend_atk_speed_plus.ToString("N2");

        // The int is added to a string, so the whole line is text, for example "260%/2.25sec"
        // followed by the green "(+60%/+0.25)". The friend_atk_* fields are shared scratch, so the
        // string has to be built here before another *_state_set overwrites them.
        state_text_friend_robin = friend_atk_total_set + "%/" + friend_atk_speed_set + "sec<color=#5CCC30> (+" + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20) + "%/+" + friend_atk_speed_string + ")</color>";
    }
    string state_text_friend_elisha;
    /// <summary>
    /// Same formula with base 300% and 3.3 s. Ten combined speed levels give 3.3 − 0.66 = 2.64 s
    /// and a bonus of 0.66. This one also writes its name into slot 2.
    /// </summary>
    void elisha_state_set()
    {
        text_manager_text_script.name_string_set("elisha");
        state_text_friend_2.text = text_manager_text_script.name_string;

        friend_atk_total_set = 300 + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20);

        friend_atk_speed_set = 3.3f - 3.3f * ((game_manager.artifact_22_level + game_manager.artifact_24_level) * 0.02f);
        friend_atk_speed_set = 3.3f - Mathf.Round(330f - friend_atk_speed_set * 100f) * 0.01f;

        friend_atk_speed_plus = Mathf.Round(330f - friend_atk_speed_set * 100f) * 0.01f;
        friend_atk_speed_string = friend_atk_speed_plus.ToString("N2");

        state_text_friend_elisha = friend_atk_total_set + "%/" + friend_atk_speed_set + "sec<color=#5CCC30> (+" + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20) + "%/+" + friend_atk_speed_string + ")</color>";

    }

    string state_text_friend_duncan;
    /// <summary>
    /// Same formula with base 400% and 3.1 s. Unlike robin and elisha it does not set a name;
    /// state_set does that.
    /// </summary>
    void duncan_state_set()
    {
        friend_atk_total_set = 400 + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20);

        friend_atk_speed_set = 3.1f - 3.1f * ((game_manager.artifact_22_level + game_manager.artifact_24_level) * 0.02f);
        friend_atk_speed_set = 3.1f - Mathf.Round(310f - friend_atk_speed_set * 100f) * 0.01f;

        friend_atk_speed_plus = Mathf.Round(310f - friend_atk_speed_set * 100f) * 0.01f;
        friend_atk_speed_string = friend_atk_speed_plus.ToString("N2");

        state_text_friend_duncan = friend_atk_total_set + "%/" + friend_atk_speed_set + "sec<color=#5CCC30> (+" + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20) + "%/+" + friend_atk_speed_string + ")</color>";
    }

    string state_text_friend_aron;
    /// <summary>
    /// Same formula with base 350% and 3.4 s. The name is set by the caller.
    /// </summary>
    void aron_state_set()
    {
        friend_atk_total_set = 350 + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20);

        friend_atk_speed_set = 3.4f - 3.4f * ((game_manager.artifact_22_level + game_manager.artifact_24_level) * 0.02f);
        friend_atk_speed_set = 3.4f - Mathf.Round(340f - friend_atk_speed_set * 100f) * 0.01f;

        friend_atk_speed_plus = Mathf.Round(340f - friend_atk_speed_set * 100f) * 0.01f;
        friend_atk_speed_string = friend_atk_speed_plus.ToString("N2");

        state_text_friend_aron = friend_atk_total_set + "%/" + friend_atk_speed_set + "sec<color=#5CCC30> (+" + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20) + "%/+" + friend_atk_speed_string + ")</color>";
    }

    string state_text_friend_kundu;
    /// <summary>
    /// Same formula with base 380% and 3.6 s. The name is set by the caller.
    /// </summary>
    void kundu_state_set()
    {
        friend_atk_total_set = 380 + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20);

        friend_atk_speed_set = 3.6f - 3.6f * ((game_manager.artifact_22_level + game_manager.artifact_24_level) * 0.02f);
        friend_atk_speed_set = 3.6f - Mathf.Round(360f - friend_atk_speed_set * 100f) * 0.01f;

        friend_atk_speed_plus = Mathf.Round(360f - friend_atk_speed_set * 100f) * 0.01f;
        friend_atk_speed_string = friend_atk_speed_plus.ToString("N2");

        state_text_friend_kundu = friend_atk_total_set + "%/" + friend_atk_speed_set + "sec<color=#5CCC30> (+" + ((game_manager.artifact_21_level + game_manager.artifact_23_level) * 20) + "%/+" + friend_atk_speed_string + ")</color>";
    }

    /// <summary>
    /// Scratch values overwritten by every *_state_set call. They are only valid until the next
    /// call.
    /// </summary>
    int friend_atk_total_set;
    float friend_atk_speed_set;
    float friend_atk_speed_plus;

    string friend_atk_speed_string;
    /// <summary>
    /// Experience needed for the next level, worked out in state_set.
    /// </summary>
    long next_exp;
    /// <summary>
    /// Fills the stats panel: companion slots, names, pets, level, experience and bonus markers,
    /// then the detail text. Later blocks overwrite earlier ones. With companions 1 and 3, slot 1
    /// is robin, then duncan, then the pair block sets robin and duncan. Owning companion 5 then
    /// replaces slot 2 with kundu.
    /// </summary>
    void state_set()
    {
        //라운드 초기화
        state_text_friend_1.text = string.Empty;
        // Both slots are cleared first, so a slot with no companion shows nothing.
        state_text_friend_2.text = string.Empty;

        state_text_friend_1_atk.text = string.Empty;
        state_text_friend_2_atk.text = string.Empty;


        //단일 공격
        if (game_manager.friend_1_get_bool == 1) //데보라
        {
            // Single-companion blocks run first. Companions 1, 3 and 4 all write slot 1, so the
            // last one owned wins here.
            robin_state_set();

            state_text_friend_1_atk.text = state_text_friend_robin;
        }

        if (game_manager.friend_2_get_bool == 1) //앨리스
        {
            elisha_state_set();

            state_text_friend_2_atk.text = state_text_friend_elisha;
        }

        // Companion 3 overrides companion 1 in slot 1 if both are owned, until the pair blocks
        // below run.
        if (game_manager.friend_3_get_bool == 1) //공동묘지
        {
            text_manager_text_script.name_string_set("duncan");
            state_text_friend_1.text = text_manager_text_script.name_string;

            duncan_state_set();

            state_text_friend_1_atk.text = state_text_friend_duncan;
        }
        if (game_manager.friend_4_get_bool == 1) //흡혈귀
        {
            text_manager_text_script.name_string_set("aron");
            state_text_friend_1.text = text_manager_text_script.name_string;

            aron_state_set();

            state_text_friend_1_atk.text = state_text_friend_aron;
        }
        //듀얼 공격
        if (game_manager.friend_3_get_bool == 1 && game_manager.friend_4_get_bool == 1) //공동묘지, 흡혈귀
        {
            // Pair blocks put both companions on screen. The 1+4 pair runs last, so if companions
            // 1, 3 and 4 are all owned, robin and aron are shown.
            text_manager_text_script.name_string_set("duncan");
            state_text_friend_1.text = text_manager_text_script.name_string;
            text_manager_text_script.name_string_set("aron");
            state_text_friend_2.text = text_manager_text_script.name_string;

            duncan_state_set();
            aron_state_set();

            state_text_friend_1_atk.text = state_text_friend_duncan;
            state_text_friend_2_atk.text = state_text_friend_aron;
        }

        if (game_manager.friend_1_get_bool == 1 && game_manager.friend_3_get_bool == 1) //데보라, 공동묘지
        {
            text_manager_text_script.name_string_set("robin");
            state_text_friend_1.text = text_manager_text_script.name_string;
            text_manager_text_script.name_string_set("duncan");
            state_text_friend_2.text = text_manager_text_script.name_string;

            robin_state_set();
            duncan_state_set();

            state_text_friend_1_atk.text = state_text_friend_robin;
            state_text_friend_2_atk.text = state_text_friend_duncan;
        }

        if (game_manager.friend_1_get_bool == 1 && game_manager.friend_4_get_bool == 1) //데보라, 흡혈귀
        {
            text_manager_text_script.name_string_set("robin");
            state_text_friend_1.text = text_manager_text_script.name_string;
            text_manager_text_script.name_string_set("aron");
            state_text_friend_2.text = text_manager_text_script.name_string;


            robin_state_set();

            state_text_friend_1_atk.text = state_text_friend_robin;

            aron_state_set();

            state_text_friend_2_atk.text = state_text_friend_aron;
        }

        //상시
        if (game_manager.friend_5_get_bool == 1) //쿤두
        {
            // The companion 5 block runs after all pairs, so kundu always takes slot 2 when owned.
            text_manager_text_script.name_string_set("kundu");
            state_text_friend_2.text = text_manager_text_script.name_string;

            kundu_state_set();

            state_text_friend_2_atk.text = state_text_friend_kundu;
        }
        //플레이어 설정
        text_manager_text_script.name_string_set("player");
        // The player's name comes from the text manager, like the companion names.
        state_text_name_evan.text = text_manager_text_script.name_string;

        //좌우 라운드 초기화
        state_text_name_left_text.text = string.Empty;
        // The name labels are cleared and refilled with the same order of precedence as the attack
        // lines above.
        state_text_name_right_text.text = string.Empty;

        state_text_name_pudy_text.text = string.Empty;
        state_text_name_nero_text.text = string.Empty;

        // A pet's name label is filled once its level is above 0.
        if (game_manager.pet_1_level > 0)
        {
            text_manager_text_script.name_string_set("pudy");
            state_text_name_pudy_text.text = text_manager_text_script.name_string;
        }

        if (game_manager.pet_2_level > 0)
        {
            text_manager_text_script.name_string_set("nero");
            state_text_name_nero_text.text = text_manager_text_script.name_string;
        }

        //단일 공격
        if (game_manager.friend_1_get_bool == 1) //데보라
        {
            // Same precedence as before: singles, then pairs, then companion 5 on the right.
            text_manager_text_script.name_string_set("robin");
            state_text_name_left_text.text = text_manager_text_script.name_string;
        }

        if (game_manager.friend_2_get_bool == 1) //앨리스
        {
            text_manager_text_script.name_string_set("elisha");
            state_text_name_right_text.text = text_manager_text_script.name_string;
        }

        if (game_manager.friend_3_get_bool == 1) //공동묘지
        {
            text_manager_text_script.name_string_set("duncan");
            state_text_name_left_text.text = text_manager_text_script.name_string;
        }

        if (game_manager.friend_4_get_bool == 1) //흡혈귀
        {
            text_manager_text_script.name_string_set("aron");
            state_text_name_left_text.text = text_manager_text_script.name_string;
        }

        //듀얼 공격
        if (game_manager.friend_3_get_bool == 1 && game_manager.friend_4_get_bool == 1) //공동묘지, 흡혈귀
        {
            text_manager_text_script.name_string_set("duncan");
            state_text_name_left_text.text = text_manager_text_script.name_string;
            text_manager_text_script.name_string_set("aron");
            state_text_name_right_text.text = text_manager_text_script.name_string;
        }

        if (game_manager.friend_1_get_bool == 1 && game_manager.friend_3_get_bool == 1) //데보라, 공동묘지
        {
            text_manager_text_script.name_string_set("robin");
            state_text_name_left_text.text = text_manager_text_script.name_string;
            text_manager_text_script.name_string_set("duncan");
            state_text_name_right_text.text = text_manager_text_script.name_string;


        }

        if (game_manager.friend_1_get_bool == 1 && game_manager.friend_4_get_bool == 1) //데보라, 흡혈귀
        {
            text_manager_text_script.name_string_set("robin");
            state_text_name_left_text.text = text_manager_text_script.name_string;
            text_manager_text_script.name_string_set("aron");
            state_text_name_right_text.text = text_manager_text_script.name_string;
        }

        //상시
        if (game_manager.friend_5_get_bool == 1) //쿤두
        {
            text_manager_text_script.name_string_set("kundu");
            state_text_name_right_text.text = text_manager_text_script.name_string;
        }      

        // Companions are moved into their stats-panel positions. state_friend_pos_down in the
        // close branches moves them back.
        player_spine_player_act.state_friend_pos_up();

        //==============================================

        //보너스 수치 기록
        if (game_manager.x2_int == 2)
        {
            // An x2_int of 2 appends "(X 2)" after both the HP and damage values. Any other value
            // clears both.
            damage_x2 = " (X 2)";
            hp_x2 = " (X 2)";
        }
        else
        {
            damage_x2 = string.Empty;
            hp_x2 = string.Empty;
        }

        if (game_manager.artifact_shop_4 == 1)
        {
            // exp_x2 is assigned only when artifact_shop_4 is 1, so at other times it keeps its
            // previous value. A null string concatenates as empty.
            exp_x2 = " , X 2";
        }

        // Level text is built by string concatenation.
        state_text_level_Text.text = "LEVEL " + game_manager.player_level;

        //player_now_exp보드 초기화
        if (game_manager.player_now_exp < 0)
        {
            // A negative experience value is clamped to 0 in game_manager before it is shown.
            game_manager.player_now_exp = 0;
        }
        //다음 경험치
        next_exp = (long)((long)game_manager.player_level * game_manager.player_level * game_manager.player_level * 2f);
        // next = level³ × 2 × (level × 0.8) + 40, with the cube done in long. Level 10 gives 2000
        // × 8 + 40 = 16040. Level 1 gives (long)(2 × 0.8) + 40 = 41.
        next_exp = (long)(next_exp * (game_manager.player_level * 0.8f)) + 40;
        // The two convert calls write game_manager.number_string and number_string_2, which are
        // read on the next line, so they must stay in this order and before the text is built.
        game_manager_game_manager.number_string_convert(game_manager.player_now_exp);
        game_manager_game_manager.number_string_convert_2(next_exp);

        state_text_exp_Text.text = "EXP : " + game_manager.number_string + "/" + game_manager.number_string_2;


        //팻
        if (game_manager.pet_1_level == 1)
        {
            // Shown only when the pet level is exactly 1. If the bonus is numeric it is added to
            // 10 before the "%" joins: a bonus of 5 prints "15%" with "(+5%)" in green.
            pet_1_string = 10 + game_manager.pet_heal_bonus + "%<color=#5CCC30> (+" + game_manager.pet_heal_bonus + "%)</color>" + "(+0.1% Combo)";
        }
        else
        {
            // Any pet level other than 1, including 0, prints "0" on this line.
            pet_1_string = "0";
        }

        if (game_manager.pet_2_level == 1)
        {
            pet_2_string = 200 + game_manager.pet_skill_bonus + "%<color=#5CCC30> (+" + game_manager.pet_skill_bonus + "%)</color>" + "(+1% Combo)";
        }
        else
        {
            pet_2_string = "0";
        }

        state_detail_set();
    }

    string hp_x2;
    string damage_x2;
    string exp_x2;

    string pet_1_string;
    string pet_2_string;

    string autoplay_speed_string;
    /// <summary>
    /// Writes the 15-line stats text. The order is HP, damage, critical damage, critical rate, auto
    /// speed, defense, fever, gold, iron, exp, upgrade, sword make, pet 1, pet 2 and revivals, and
    /// it must match the label column. Adding a line in the middle shifts every label below it.
    /// </summary>
    void state_detail_set()
    {
        //오토 딜 체크
        if (game_manager.auto_play_sec <= 0.2f)
        {
            // An auto interval of 0.2 s or less prints the fixed "5 Hit/sec" maximum. Longer
            // intervals print sword_script.auto_play_hit.
            autoplay_speed_string = "5 Hit/sec<color=#e000ff>(Max)</color>";
        }
        else
        {
            autoplay_speed_string = sword_script.auto_play_hit + " Hit/sec";
        }


        //체력, 데미지
        game_manager_game_manager.number_string_convert(game_manager.player_max_hp);
        // Same shared-string order as in state_set: max HP goes into number_string and damage into
        // number_string_2.
        game_manager_game_manager.number_string_convert_2(game_manager.damage_total);

        // Critical damage adds base, bonus and stat_cri. For example 150, 20 and 5 print "175%"
        // with "(+20%)" in green.
        state_text_2_Text.text = game_manager.number_string + "<color=#5CCC30> (+" + game_manager.hp_bonus + "%)</color>"
                    + "<color=#e000ff>" + hp_x2 + "</color>" + "\n"

                    + game_manager.number_string_2 + "<color=#5CCC30> (+" + game_manager.damage_bonus + "%)</color>"
                    + "<color=#e000ff>" + damage_x2 + "</color>" + "\n"

                    + (game_manager.cri_damage + game_manager.cri_damage_bonus + game_manager.stat_cri) + "%<color=#5CCC30> (+" + game_manager.cri_damage_bonus + "%)</color>" + "\n"

                    + (game_manager.cri_rate + game_manager.cri_rate_bonus) + "%<color=#5CCC30> (+" + game_manager.cri_rate_bonus + "%)</color>" + "\n"

                    + autoplay_speed_string + "\n"

                    + game_manager.defense_bonus + "%\n"

                    + (game_manager.fever_time + game_manager.fever_time_bonus) + " sec<color=#5CCC30> (+" + game_manager.fever_time_bonus + ")</color>" + "\n"

                    + "+" + game_manager.gold_bonus + "%\n"

                    + "+" + game_manager.iron_bonus + "%\n"

                    + "+" + game_manager.exp_bonus + "%"
                    + "<color=#e000ff>" + exp_x2 + "</color>" + "\n"

                    + "-" + game_manager.upgrade_bonus + "%\n"

                    + "-" + game_manager.sword_make_bonus + "%\n"

                    + pet_1_string + "\n"

                    + pet_2_string + "\n"

                    + game_manager.revival_count;
    }

    //부활
    public Text revival_reward_gem_1;
    public Text revival_reward_gem_2;
    public Text revival_reward_gem_3;


    int revival_gem;
    public effect_script effect_manager_effect_script;
    public event_script event_manager_event_script;
    /// <summary>
    /// This instance reference is used for calls such as player_state_set, number_string_convert
    /// and game_save. Fields like game_manager.stage_num are read through the class itself.
    /// </summary>
    public game_manager game_manager_game_manager;
    /// <summary>
    /// Adds one amount for each sword slot from 1 to 62 whose level is above 0. Slots 2k−1 and 2k
    /// both add k, except slot 62, which adds 32; slot 0 is not counted. Then it adds round(level ×
    /// 1.2) and round(stage × 4.5).
    /// </summary>
    void revival_gem_count_void()
    {
        // The count restarts from 0 on each call, so opening the popup again does not add twice.
        revival_gem = 0;
        if (game_manager.sword_1_level > 0)
        {
            revival_gem += 1;
        }
        if (game_manager.sword_2_level > 0)
        {
            revival_gem += 1;
        }
        if (game_manager.sword_3_level > 0)
        {
            revival_gem += 2;
        }
        if (game_manager.sword_4_level > 0)
        {
            revival_gem += 2;
        }
        if (game_manager.sword_5_level > 0)
        {
            revival_gem += 3;
        }
        if (game_manager.sword_6_level > 0)
        {
            revival_gem += 3;
        }
        if (game_manager.sword_7_level > 0)
        {
            revival_gem += 4;
        }
        if (game_manager.sword_8_level > 0)
        {
            revival_gem += 4;
        }
        if (game_manager.sword_9_level > 0)
        {
            revival_gem += 5;
        }
        if (game_manager.sword_10_level > 0)
        {
            revival_gem += 5;
        }
        if (game_manager.sword_11_level > 0)
        {
            revival_gem += 6;
        }
        if (game_manager.sword_12_level > 0)
        {
            revival_gem += 6;
        }
        if (game_manager.sword_13_level > 0)
        {
            revival_gem += 7;
        }
        if (game_manager.sword_14_level > 0)
        {
            revival_gem += 7;
        }
        if (game_manager.sword_15_level > 0)
        {
            revival_gem += 8;
        }
        if (game_manager.sword_16_level > 0)
        {
            revival_gem += 8;
        }
        if (game_manager.sword_17_level > 0)
        {
            revival_gem += 9;
        }
        if (game_manager.sword_18_level > 0)
        {
            revival_gem += 9;
        }
        if (game_manager.sword_19_level > 0)
        {
            revival_gem += 10;
        }
        if (game_manager.sword_20_level > 0)
        {
            revival_gem += 10;
        }
        if (game_manager.sword_21_level > 0)
        {
            revival_gem += 11;
        }
        if (game_manager.sword_22_level > 0)
        {
            revival_gem += 11;
        }
        if (game_manager.sword_23_level > 0)
        {
            revival_gem += 12;
        }
        if (game_manager.sword_24_level > 0)
        {
            revival_gem += 12;
        }
        if (game_manager.sword_25_level > 0)
        {
            revival_gem += 13;
        }
        if (game_manager.sword_26_level > 0)
        {
            revival_gem += 13;
        }
        if (game_manager.sword_27_level > 0)
        {
            revival_gem += 14;
        }
        if (game_manager.sword_28_level > 0)
        {
            revival_gem += 14;
        }
        if (game_manager.sword_29_level > 0)
        {
            revival_gem += 15;
        }
        if (game_manager.sword_30_level > 0)
        {
            revival_gem += 15;
        }
        if (game_manager.sword_31_level > 0)
        {
            revival_gem += 16;
        }
        if (game_manager.sword_32_level > 0)
        {
            revival_gem += 16;
        }
        if (game_manager.sword_33_level > 0)
        {
            revival_gem += 17;
        }
        if (game_manager.sword_34_level > 0)
        {
            revival_gem += 17;
        }
        if (game_manager.sword_35_level > 0)
        {
            revival_gem += 18;
        }
        if (game_manager.sword_36_level > 0)
        {
            revival_gem += 18;
        }
        if (game_manager.sword_37_level > 0)
        {
            revival_gem += 19;
        }
        if (game_manager.sword_38_level > 0)
        {
            revival_gem += 19;
        }
        if (game_manager.sword_39_level > 0)
        {
            revival_gem += 20;
        }
        if (game_manager.sword_40_level > 0)
        {
            revival_gem += 20;
        }
        if (game_manager.sword_41_level > 0)
        {
            revival_gem += 21;
        }
        if (game_manager.sword_42_level > 0)
        {
            revival_gem += 21;
        }
        if (game_manager.sword_43_level > 0)
        {
            revival_gem += 22;
        }
        if (game_manager.sword_44_level > 0)
        {
            revival_gem += 22;
        }
        if (game_manager.sword_45_level > 0)
        {
            revival_gem += 23;
        }
        if (game_manager.sword_46_level > 0)
        {
            revival_gem += 23;
        }
        if (game_manager.sword_47_level > 0)
        {
            revival_gem += 24;
        }
        if (game_manager.sword_48_level > 0)
        {
            revival_gem += 24;
        }
        if (game_manager.sword_49_level > 0)
        {
            revival_gem += 25;
        }
        if (game_manager.sword_50_level > 0)
        {
            revival_gem += 25;
        }
        if (game_manager.sword_51_level > 0)
        {
            revival_gem += 26;
        }
        if (game_manager.sword_52_level > 0)
        {
            revival_gem += 26;
        }
        if (game_manager.sword_53_level > 0)
        {
            revival_gem += 27;
        }
        if (game_manager.sword_54_level > 0)
        {
            revival_gem += 27;
        }
        if (game_manager.sword_55_level > 0)
        {
            revival_gem += 28;
        }
        if (game_manager.sword_56_level > 0)
        {
            revival_gem += 28;
        }
        if (game_manager.sword_57_level > 0)
        {
            revival_gem += 29;
        }
        if (game_manager.sword_58_level > 0)
        {
            revival_gem += 29;
        }
        if (game_manager.sword_59_level > 0)
        {
            revival_gem += 30;
        }
        if (game_manager.sword_60_level > 0)
        {
            revival_gem += 30;
        }
        if (game_manager.sword_61_level > 0)
        {
            revival_gem += 31;
        }
        // Slot 62 adds 32, one more than slot 61.
        if (game_manager.sword_62_level > 0)
        {
            revival_gem += 32;
        }

        //text에 표시
        revival_reward_gem_1.text = revival_gem.ToString();
        // The three parts are shown separately. For example, swords 1 to 4 give 6, level 100 gives
        // 120, and stage 7 gives Mathf.Round(31.5) = 32, since halves round to the even number.
        revival_reward_gem_2.text = ((int)Mathf.Round(game_manager.player_level * 1.2f)).ToString();
        // revival_gem_count repeats the same roundings so the total matches these three labels: 6
        // + 120 + 32 = 158 in the example.
        revival_reward_gem_3.text = ((int)Mathf.Round(game_manager.stage_num * 4.5f)).ToString();

        //int값으로 합치기
        revival_gem_count = revival_gem + (int)Mathf.Round(game_manager.player_level * 1.2f) + (int)Mathf.Round(game_manager.stage_num * 4.5f);
    }

    /// <summary>
    /// Entry point for the revival confirm button. Everything runs in the coroutine.
    /// </summary>
    public void revival_click()
    {
        StartCoroutine(revival_corou());
    }


    /// <summary>
    /// Timed revival sequence with waits of 0.5, 1, 1, 1 and 0.5 seconds. The player fades out,
    /// progress is reset and saved, and the player fades back in with a pose. pop_close runs first
    /// and sets timeScale to 1, so these scaled waits run at normal speed.
    /// </summary>
    IEnumerator revival_corou()
    {

        // Set first so the flag covers the whole sequence, including the waits.
        revival_bool = true;

        //팝업창 close
        pop_close();

        //어둑어둑바탕 라이트 이펙트
        //야밤에서 대낮으로
        effect_manager_effect_script.bg_white_on_void();
        // The light effect starts with the white background fade around it.
        player_spine_player_act.revival_light_start();

        //흰 바탕 페이드 인
        effect_manager_effect_script.bg_white_on_void();
        // Half a second for the white fade before the player disappears.
        yield return new WaitForSeconds(0.5f);//0.5 

        //포션 복용
        //라이트 꺼짐 + 플레이어 페이드 아웃
        player_skelton_ani.skeleton.a = 0; //플레이어 페이드 아웃

        // Setting the Spine skeleton alpha to 0 above hides the player for the reset.
        yield return new WaitForSeconds(1f); //1

        //효과음 나오고 야밤으로 바뀜
        event_manager_event_script.all_black_bg_hide_revival_void();

        //플레이어 정보 초기화==================================================
        game_manager.stage_num = 1;
        // Stage, level, gold, iron and keys are reset, and experience goes to 1. Gems are not
        // reset; they grow by the computed reward below.
        game_manager.player_level = 1;
        game_manager.player_now_exp = 1;
        game_manager.gold_total = 0;
        game_manager.iron_total = 0;
        game_manager.key_total = 0;



        //젬 누적
        game_manager.gem_total += revival_gem_count;
        // The reward computed when the popup opened is added here. It is not recomputed at this
        // point.
        game_manager.revival_count += 1;
        // The revival count is saved at once, separately from game_save below.
        PlayerPrefs.SetInt("REVIVAL_COUNT", game_manager.revival_count);

        //스탯초기화
        game_manager.stat_hp = 0;
        // All four stats and the unspent points go back to 0, which also makes the first-time hint
        // rule check only revival_count from now on.
        game_manager.stat_atk = 0;
        game_manager.stat_cri = 0;
        game_manager.stat_lucky = 0;
        game_manager.stat_total = 0;

        //현재 무기 초기화
        game_manager.sword_now_num = 0;

        // The selected sword index was reset to 0 just before this wait.
        yield return new WaitForSeconds(1f); //1

        //무기 강화 레벨 초기화
        game_manager.sword_0_level = 1;
        // Swords 0 and 1 are set to level 1 no matter what.
        game_manager.sword_1_level = 1;
        // Slots 2 to 62 drop to 1 only when above 1. A level of 0 stays 0, so the > 0 test in
        // revival_gem_count_void still matches the same swords next time.
        if(game_manager.sword_2_level > 1)
        {
            game_manager.sword_2_level = 1;
        }
        if (game_manager.sword_3_level > 1)
        {
            game_manager.sword_3_level = 1;
        }
        if (game_manager.sword_4_level > 1)
        {
            game_manager.sword_4_level = 1;
        }
        if (game_manager.sword_5_level > 1)
        {
            game_manager.sword_5_level = 1;
        }
        if (game_manager.sword_6_level > 1)
        {
            game_manager.sword_6_level = 1;
        }
        if (game_manager.sword_7_level > 1)
        {
            game_manager.sword_7_level = 1;
        }
        if (game_manager.sword_8_level > 1)
        {
            game_manager.sword_8_level = 1;
        }
        if (game_manager.sword_9_level > 1)
        {
            game_manager.sword_9_level = 1;
        }
        if (game_manager.sword_10_level > 1)
        {
            game_manager.sword_10_level = 1;
        }
        if (game_manager.sword_11_level > 1)
        {
            game_manager.sword_11_level = 1;
        }
        if (game_manager.sword_12_level > 1)
        {
            game_manager.sword_12_level = 1;
        }
        if (game_manager.sword_13_level > 1)
        {
            game_manager.sword_13_level = 1;
        }
        if (game_manager.sword_14_level > 1)
        {
            game_manager.sword_14_level = 1;
        }
        if (game_manager.sword_15_level > 1)
        {
            game_manager.sword_15_level = 1;
        }
        if (game_manager.sword_16_level > 1)
        {
            game_manager.sword_16_level = 1;
        }
        if (game_manager.sword_17_level > 1)
        {
            game_manager.sword_17_level = 1;
        }
        if (game_manager.sword_18_level > 1)
        {
            game_manager.sword_18_level = 1;
        }
        if (game_manager.sword_19_level > 1)
        {
            game_manager.sword_19_level = 1;
        }
        if (game_manager.sword_20_level > 1)
        {
            game_manager.sword_20_level = 1;
        }
        if (game_manager.sword_21_level > 1)
        {
            game_manager.sword_21_level = 1;
        }
        if (game_manager.sword_22_level > 1)
        {
            game_manager.sword_22_level = 1;
        }
        if (game_manager.sword_23_level > 1)
        {
            game_manager.sword_23_level = 1;
        }
        if (game_manager.sword_24_level > 1)
        {
            game_manager.sword_24_level = 1;
        }
        if (game_manager.sword_25_level > 1)
        {
            game_manager.sword_25_level = 1;
        }
        if (game_manager.sword_26_level > 1)
        {
            game_manager.sword_26_level = 1;
        }
        if (game_manager.sword_27_level > 1)
        {
            game_manager.sword_27_level = 1;
        }
        if (game_manager.sword_28_level > 1)
        {
            game_manager.sword_28_level = 1;
        }
        if (game_manager.sword_29_level > 1)
        {
            game_manager.sword_29_level = 1;
        }
        if (game_manager.sword_30_level > 1)
        {
            game_manager.sword_30_level = 1;
        }
        if (game_manager.sword_31_level > 1)
        {
            game_manager.sword_31_level = 1;
        }
        if (game_manager.sword_32_level > 1)
        {
            game_manager.sword_32_level = 1;
        }
        if (game_manager.sword_33_level > 1)
        {
            game_manager.sword_33_level = 1;
        }
        if (game_manager.sword_34_level > 1)
        {
            game_manager.sword_34_level = 1;
        }
        if (game_manager.sword_35_level > 1)
        {
            game_manager.sword_35_level = 1;
        }
        if (game_manager.sword_36_level > 1)
        {
            game_manager.sword_36_level = 1;
        }
        if (game_manager.sword_37_level > 1)
        {
            game_manager.sword_37_level = 1;
        }
        if (game_manager.sword_38_level > 1)
        {
            game_manager.sword_38_level = 1;
        }
        if (game_manager.sword_39_level > 1)
        {
            game_manager.sword_39_level = 1;
        }
        if (game_manager.sword_40_level > 1)
        {
            game_manager.sword_40_level = 1;
        }
        if (game_manager.sword_41_level > 1)
        {
            game_manager.sword_41_level = 1;
        }
        if (game_manager.sword_42_level > 1)
        {
            game_manager.sword_42_level = 1;
        }
        if (game_manager.sword_43_level > 1)
        {
            game_manager.sword_43_level = 1;
        }
        if (game_manager.sword_44_level > 1)
        {
            game_manager.sword_44_level = 1;
        }
        if (game_manager.sword_45_level > 1)
        {
            game_manager.sword_45_level = 1;
        }
        if (game_manager.sword_46_level > 1)
        {
            game_manager.sword_46_level = 1;
        }
        if (game_manager.sword_47_level > 1)
        {
            game_manager.sword_47_level = 1;
        }
        if (game_manager.sword_48_level > 1)
        {
            game_manager.sword_48_level = 1;
        }
        if (game_manager.sword_49_level > 1)
        {
            game_manager.sword_49_level = 1;
        }
        if (game_manager.sword_50_level > 1)
        {
            game_manager.sword_50_level = 1;
        }
        if (game_manager.sword_51_level > 1)
        {
            game_manager.sword_51_level = 1;
        }
        if (game_manager.sword_52_level > 1)
        {
            game_manager.sword_52_level = 1;
        }
        if (game_manager.sword_53_level > 1)
        {
            game_manager.sword_53_level = 1;
        }
        if (game_manager.sword_54_level > 1)
        {
            game_manager.sword_54_level = 1;
        }
        if (game_manager.sword_55_level > 1)
        {
            game_manager.sword_55_level = 1;
        }
        if (game_manager.sword_56_level > 1)
        {
            game_manager.sword_56_level = 1;
        }
        if (game_manager.sword_57_level > 1)
        {
            game_manager.sword_57_level = 1;
        }
        if (game_manager.sword_58_level > 1)
        {
            game_manager.sword_58_level = 1;
        }
        if (game_manager.sword_59_level > 1)
        {
            game_manager.sword_59_level = 1;
        }
        if (game_manager.sword_60_level > 1)
        {
            game_manager.sword_60_level = 1;
        }
        if (game_manager.sword_61_level > 1)
        {
            game_manager.sword_61_level = 1;
        }
        if (game_manager.sword_62_level > 1)
        {
            game_manager.sword_62_level = 1;
        }        

        // Player state is recomputed from the reset values before saving.
        game_manager_game_manager.player_state_set();
        // Village NPCs are hidden after the reset.
        npc_npc_script.npc_people_hide();


        //저장
        game_manager_game_manager.game_save();

        //default
        PlayerPrefs.SetInt("SWORD_NOW_NUM", game_manager.sword_now_num);

        // After game_save, the selected sword and every sword level from 0 to 62 are written under
        // SWORD_n_LEVEL keys, 64 keys counting SWORD_NOW_NUM.
        PlayerPrefs.SetInt("SWORD_0_LEVEL", game_manager.sword_0_level);
        PlayerPrefs.SetInt("SWORD_1_LEVEL", game_manager.sword_1_level);
        PlayerPrefs.SetInt("SWORD_2_LEVEL", game_manager.sword_2_level);
        PlayerPrefs.SetInt("SWORD_3_LEVEL", game_manager.sword_3_level);
        PlayerPrefs.SetInt("SWORD_4_LEVEL", game_manager.sword_4_level);
        PlayerPrefs.SetInt("SWORD_5_LEVEL", game_manager.sword_5_level);
        PlayerPrefs.SetInt("SWORD_6_LEVEL", game_manager.sword_6_level);
        PlayerPrefs.SetInt("SWORD_7_LEVEL", game_manager.sword_7_level);
        PlayerPrefs.SetInt("SWORD_8_LEVEL", game_manager.sword_8_level);
        PlayerPrefs.SetInt("SWORD_9_LEVEL", game_manager.sword_9_level);
        PlayerPrefs.SetInt("SWORD_10_LEVEL", game_manager.sword_10_level);
        PlayerPrefs.SetInt("SWORD_11_LEVEL", game_manager.sword_11_level);
        PlayerPrefs.SetInt("SWORD_12_LEVEL", game_manager.sword_12_level);
        PlayerPrefs.SetInt("SWORD_13_LEVEL", game_manager.sword_13_level);
        PlayerPrefs.SetInt("SWORD_14_LEVEL", game_manager.sword_14_level);
        PlayerPrefs.SetInt("SWORD_15_LEVEL", game_manager.sword_15_level);
        PlayerPrefs.SetInt("SWORD_16_LEVEL", game_manager.sword_16_level);
        PlayerPrefs.SetInt("SWORD_17_LEVEL", game_manager.sword_17_level);
        PlayerPrefs.SetInt("SWORD_18_LEVEL", game_manager.sword_18_level);
        PlayerPrefs.SetInt("SWORD_19_LEVEL", game_manager.sword_19_level);
        PlayerPrefs.SetInt("SWORD_20_LEVEL", game_manager.sword_20_level);
        PlayerPrefs.SetInt("SWORD_21_LEVEL", game_manager.sword_21_level);
        PlayerPrefs.SetInt("SWORD_22_LEVEL", game_manager.sword_22_level);
        PlayerPrefs.SetInt("SWORD_23_LEVEL", game_manager.sword_23_level);
        PlayerPrefs.SetInt("SWORD_24_LEVEL", game_manager.sword_24_level);
        PlayerPrefs.SetInt("SWORD_25_LEVEL", game_manager.sword_25_level);
        PlayerPrefs.SetInt("SWORD_26_LEVEL", game_manager.sword_26_level);
        PlayerPrefs.SetInt("SWORD_27_LEVEL", game_manager.sword_27_level);
        PlayerPrefs.SetInt("SWORD_28_LEVEL", game_manager.sword_28_level);
        PlayerPrefs.SetInt("SWORD_29_LEVEL", game_manager.sword_29_level);
        PlayerPrefs.SetInt("SWORD_30_LEVEL", game_manager.sword_30_level);
        PlayerPrefs.SetInt("SWORD_31_LEVEL", game_manager.sword_31_level);
        PlayerPrefs.SetInt("SWORD_32_LEVEL", game_manager.sword_32_level);
        PlayerPrefs.SetInt("SWORD_33_LEVEL", game_manager.sword_33_level);
        PlayerPrefs.SetInt("SWORD_34_LEVEL", game_manager.sword_34_level);
        PlayerPrefs.SetInt("SWORD_35_LEVEL", game_manager.sword_35_level);
        PlayerPrefs.SetInt("SWORD_36_LEVEL", game_manager.sword_36_level);
        PlayerPrefs.SetInt("SWORD_37_LEVEL", game_manager.sword_37_level);
        PlayerPrefs.SetInt("SWORD_38_LEVEL", game_manager.sword_38_level);
        PlayerPrefs.SetInt("SWORD_39_LEVEL", game_manager.sword_39_level);
        PlayerPrefs.SetInt("SWORD_40_LEVEL", game_manager.sword_40_level);
        PlayerPrefs.SetInt("SWORD_41_LEVEL", game_manager.sword_41_level);
        PlayerPrefs.SetInt("SWORD_42_LEVEL", game_manager.sword_42_level);
        PlayerPrefs.SetInt("SWORD_43_LEVEL", game_manager.sword_43_level);
        PlayerPrefs.SetInt("SWORD_44_LEVEL", game_manager.sword_44_level);
        PlayerPrefs.SetInt("SWORD_45_LEVEL", game_manager.sword_45_level);
        PlayerPrefs.SetInt("SWORD_46_LEVEL", game_manager.sword_46_level);
        PlayerPrefs.SetInt("SWORD_47_LEVEL", game_manager.sword_47_level);
        PlayerPrefs.SetInt("SWORD_48_LEVEL", game_manager.sword_48_level);
        PlayerPrefs.SetInt("SWORD_49_LEVEL", game_manager.sword_49_level);
        PlayerPrefs.SetInt("SWORD_50_LEVEL", game_manager.sword_50_level);
        PlayerPrefs.SetInt("SWORD_51_LEVEL", game_manager.sword_51_level);
        PlayerPrefs.SetInt("SWORD_52_LEVEL", game_manager.sword_52_level);
        PlayerPrefs.SetInt("SWORD_53_LEVEL", game_manager.sword_53_level);
        PlayerPrefs.SetInt("SWORD_54_LEVEL", game_manager.sword_54_level);
        PlayerPrefs.SetInt("SWORD_55_LEVEL", game_manager.sword_55_level);
        PlayerPrefs.SetInt("SWORD_56_LEVEL", game_manager.sword_56_level);
        PlayerPrefs.SetInt("SWORD_57_LEVEL", game_manager.sword_57_level);
        PlayerPrefs.SetInt("SWORD_58_LEVEL", game_manager.sword_58_level);
        PlayerPrefs.SetInt("SWORD_59_LEVEL", game_manager.sword_59_level);
        PlayerPrefs.SetInt("SWORD_60_LEVEL", game_manager.sword_60_level);
        PlayerPrefs.SetInt("SWORD_61_LEVEL", game_manager.sword_61_level);
        PlayerPrefs.SetInt("SWORD_62_LEVEL", game_manager.sword_62_level);

        // One more second before the light and white fade return.
        yield return new WaitForSeconds(1f);



        //흰 바탕 페이드 인
        effect_manager_effect_script.bg_white_on_void();
        //라이트 들어옴
        player_spine_player_act.revival_light_start();

        //흰 바탕 페이드 인
        effect_manager_effect_script.bg_white_on_void();
        // The player becomes visible again after this last half-second wait.
        yield return new WaitForSeconds(0.5f);

        // Alpha back to 1 undoes the fade-out set earlier.
        player_skelton_ani.skeleton.a = 1; //플레이어 페이드 인

        //포즈잡고 상점 재료 진행
        player_skelton_ani.state.SetAnimation(0, "cheer", false);
        // Cheer plays once on track 0, and swing and idle are queued behind it with zero delay.
        player_skelton_ani.state.AddAnimation(0, "swing", true, 0f);
        player_skelton_ani.state.AddAnimation(0, "idle", true, 0f);

        // Cleared only after the pose is queued, so revival_bool stays true for the whole
        // animation sequence.
        revival_bool = false;
    }
}
