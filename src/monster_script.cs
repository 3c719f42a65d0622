using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/// <summary>
/// Holds scene references for two normal-monster bodies (slime, goblin) and six boss bodies, and
/// switches between them by toggling GameObjects and changing Spine skins rather than by
/// instantiating anything.
/// </summary>
public class monster_script : MonoBehaviour
{
    public battle_ui_script battle_bottom_ui_set_battle_ui_script;

    /// <summary>
    /// Parent of the normal-monster bodies; monster_nomal_set activates it and then shows exactly
    /// one of slime_obj or goblin_obj with a skin for the chosen kind.
    /// </summary>
    public GameObject monster_set_1_obj;
    public GameObject slime_obj;
    public SkeletonAnimation slime_SkeletonAnimation;
    public GameObject goblin_obj;
    public SkeletonAnimation goblin_SkeletonAnimation;

    /// <summary>
    /// Parent of every boss body; it is positioned and eased as one unit, while boss_obj_false
    /// hides the bodies inside it.
    /// </summary>
    public GameObject boss_set_obj;

    /// <summary>
    /// boss_1 is shared by the bosses keyed "orc" and "goblin", boss_2 serves "stone", boss_3
    /// serves "orge" and boss_4 serves "wolf"; the skin decides which creature is drawn.
    /// </summary>
    public GameObject boss_1_obj;
    public SkeletonAnimation boss_1_SkeletonAnimation;

    public GameObject boss_2_obj;
    public SkeletonAnimation boss_2_SkeletonAnimation;

    public GameObject boss_3_obj;
    public SkeletonAnimation boss_3_SkeletonAnimation;

    public GameObject boss_4_obj;
    public SkeletonAnimation boss_4_SkeletonAnimation;

    /// <summary>
    /// The king body is used only for boss_name "king"; the devil body below is reused for
    /// "mammon", "lilith" and "ares" through skins of those names.
    /// </summary>
    public GameObject boss_king_obj;
    public SkeletonAnimation boss_king_SkeletonAnimation;
    public GameObject boss_devil_obj;
    public SkeletonAnimation boss_devil_SkeletonAnimation;
    /// <summary>
    /// Tinted fully opaque white when a command window opens in command_attack_start.
    /// </summary>
    public SpriteRenderer bg_black_skill_SpriteRenderer;

    public GameObject player_obj;
    public SkeletonAnimation player_spine;

    int monster_ran;
    /// <summary>
    /// Hit points of the current enemy, written at each spawn; FixedUpdate only reports a failed
    /// command while it is above 0, and monster_reset sets it to 1.
    /// </summary>
    public static long monster_hp;
    /// <summary>
    /// 0 while a boss is current and 1 for a normal monster; monster_set, monster_power_set and
    /// Update branch on it.
    /// </summary>
    public static int now_monster_num;
    public Text text_hp;
    public Text monster_lv_text;
    public text_script text_manager_text_script;
    public player_act player_spine_player_act;
    public GameObject command_attack_set_obj;
    public GameObject command_attack_time_bar;
    public game_manager game_manager_obj_game_manager;
    public effect_script effect_manager_effect_script;
    public Text combo_text_text;
    public Text combo_3_text_text;

    /// <summary>
    /// Index into monster_face_sprite_script.sprite_img for the portrait shown by
    /// monster_power_set; monster_face_empty shows index 0 directly.
    /// </summary>
    public static int monster_face_num;
    public Image monster_face_Image;
    public sprite_script monster_face_sprite_script;

    /// <summary>
    /// Refreshed every frame from Time.realtimeSinceStartup, which keeps counting while timeScale
    /// is 0.1; real_time_chk snapshots it when a command window opens.
    /// </summary>
    public static float real_time;
    public static float real_time_chk;

    /// <summary>
    /// Read by Update to drive the command panel and by monster_attack to choose the heavy attack
    /// clip; this class sets it true in command_attack_start.
    /// </summary>
    public static bool boss_big_attack;
    /// <summary>
    /// Drain rate of the time bar's x scale per scaled second; boss_obj_false resets it to 2.5 for
    /// each new boss, and command_attack_start adds 0.5 per window up to 6.5.
    /// </summary>
    public static float command_attack_time_bar_speed;
    /// <summary>
    /// Number of counted kills after which monster_set advances the sub-stage instead of spawning
    /// another enemy.
    /// </summary>
    public int stage_next_monster_kill_count;

    /// <summary>
    /// Level and hit-point estimate for a normal monster of this stage, used only to derive the
    /// rush threshold in monster_set.
    /// </summary>
    long monster_level_chk;
    long monster_hp_chk;

    /// <summary>
    /// Raised once when accumulated damage already exceeds the rush threshold at the first monster
    /// of a run, and lowered by boss_die or when damage falls short.
    /// </summary>
    public static bool rush_atk_bool;
    long rush_attack_chk;

    /// <summary>
    /// Stage-dependent multiplier written by plus_method_set and applied to every hit-point
    /// formula.
    /// </summary>
    float plus_method;
    /// <summary>
    /// Key for boss animations; each boss branch writes it, and "king", "mammon", "lilith" and
    /// "ares" select the dedicated bodies.
    /// </summary>
    string boss_name;
    /// <summary>
    /// Sub-type tag that picks alternate attack clips; boss_set, boss_ran_show and
    /// monster_nomal_set clear it before choosing, so only kinds that set it get the alternate
    /// clip.
    /// </summary>
    string monster_what;
    int boss_ran;

    int ran_monster_number;
    string normal_monster_name;
    /// <summary>
    /// Level of the current enemy as shown on monster_lv_text and fed into the hit-point formulas.
    /// </summary>
    long monster_level;

    public event_script event_manager_event_script;

    int ran_boss_hit_sound;

    /// <summary>
    /// Set by boss_die when auto-play was on; while true, monster_attack neither hides the summon
    /// nor opens a command window, and no line in this class sets it back to false.
    /// </summary>
    public static bool auto_play_true_chk;

    /// <summary>
    /// True while a command window is open; FixedUpdate only checks for a timeout while it is set.
    /// </summary>
    bool command_attack_active_bool;
    /// <summary>
    /// Target y of the command panel: 360 keeps it off screen and 0 shows it; Update eases the real
    /// position toward it.
    /// </summary>
    int command_attack_y_pos;


    // Start is called before the first frame update
    void Start()
    {
        // Hides both enemy groups before anything spawns so no stale body is visible on the first
        // frame.
        monster_reset();
        real_time = Time.realtimeSinceStartup;
        // Starts with the command panel parked off screen.
        command_attack_y_pos = 360;
    }

    // Update is called once per frame
    void Update()
    {
        real_time = Time.realtimeSinceStartup;

        // A timeScale of exactly 1 means no command window is running, so the bar is refilled to
        // full width here and the next window always starts draining from x = 1.
        if (Time.timeScale == 1f)
        {
            command_attack_time_bar.transform.localScale = new Vector3(1, 1, 1);
            // Lerp with t = deltaTime*10 covers a fixed share of the remaining distance each
            // frame, so the panel eases toward its target; at 60 fps that is about one sixth of
            // the gap per frame.
            command_attack_set_obj.transform.localPosition = new Vector3(0, Mathf.Lerp(command_attack_set_obj.transform.localPosition.y, command_attack_y_pos, Time.deltaTime * 10), command_attack_set_obj.transform.localPosition.z);
        }
        else if (boss_big_attack)
        {
            //한판승부.
            command_attack_set_obj.SetActive(true);
            // Time.deltaTime is scaled by timeScale, which is 0.1 during a window, so t =
            // deltaTime*100 gives about the same easing per real second as the factor 10 used at
            // normal speed.
            command_attack_set_obj.transform.localPosition = new Vector3(0, Mathf.Lerp(command_attack_set_obj.transform.localPosition.y, command_attack_y_pos, Time.deltaTime * 100), command_attack_set_obj.transform.localPosition.z);
            // The bar only starts draining once the panel is within 10 units of y 0, so the player
            // gets the full time after the panel arrives.
            if (command_attack_set_obj.transform.localPosition.y < 10)
            {
                // Because deltaTime is scaled by 0.1 here, a speed of 2.5 removes 0.25 of the bar
                // per real second and empties it in about 4 seconds; at the cap of 6.5 it empties
                // in about 1.5 seconds.
                command_attack_time_bar.transform.localScale = new Vector3(command_attack_time_bar.transform.localScale.x - Time.deltaTime * command_attack_time_bar_speed, command_attack_time_bar.transform.localScale.y, command_attack_time_bar.transform.localScale.z);
                // Clamped to exactly 0 because FixedUpdate detects a timeout by comparing the
                // scale with 0 for equality; a small negative value would never match.
                if (command_attack_time_bar.transform.localScale.x < 0)
                {
                    command_attack_time_bar.transform.localScale = new Vector3(0f, 1f, 1f);
                }
            }
        }

        // Enemies only drift toward the player while the player is not running right between
        // fights.
        if (!player_act.player_go_right_bool)
        {
            if (now_monster_num == 1)
            {
                // Normal monsters ease toward a spot 300 units to the right of the player, with y
                // pinned to -8.
                monster_set_1_obj.transform.position = new Vector3(Mathf.Lerp(monster_set_1_obj.transform.position.x, player_obj.transform.position.x + 300f, Time.deltaTime * 2f), -8f, monster_set_1_obj.transform.position.z);
            }
            else
            {
                // The boss only closes in while the battle UI reports it alive and the player
                // faces right (positive x scale), stopping 250 units ahead.
                if (battle_ui_script.hp_monster_now > 0)
                {
                    if (player_obj.transform.localScale.x > 0)
                    {
                        boss_set_obj.transform.position = new Vector3(Mathf.Lerp(boss_set_obj.transform.position.x, player_obj.transform.position.x + 250f, Time.deltaTime * 3f), boss_set_obj.transform.position.y, boss_set_obj.transform.position.z);
                    }
                }
            }
        }
    }

    void FixedUpdate()
    {
        // Skipped while intro_chk is 2, so the window opened during that intro step can never time
        // out.
        if (game_manager.intro_chk != 2)
        {
            if (command_attack_active_bool)
            {
                // A timeout needs both an empty bar and a panel that is meant to be on screen;
                // after a failure or success the target is 360 again, so this fires once per
                // window.
                if (command_attack_time_bar.transform.localScale.x == 0 && command_attack_y_pos == 0)
                {
                    //최고실패.
                    if (monster_hp > 0)
                    {
                        command_failed();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ends a command window as a miss: plays the failure effect, shows "FAILED!" and "MISS!",
    /// resets the command step and sends the panel away.
    /// </summary>
    public void command_failed()
    {
        effect_manager_effect_script.FX_command_failed_play();

        combo_3_text_text.text = "FAILED!";
        player_spine_player_act.combo_text_3_ani_start();

        game_manager.command_attack_step = 0;
        command_attack_active_bool = false;

        // Camera reaction for the miss is delegated to player_act.
        player_spine_player_act.camera_miss();

        combo_text_text.text = "MISS!";

        // Restoring timeScale to 1 hands the panel back to Update's first branch, which slides it
        // to 360 and refills the bar.
        command_attack_y_pos = 360;
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Ends a command window as a success; it clears the same flags and restores time as
    /// command_failed, and unlike it also sets game_manager.command_start true.
    /// </summary>
    public void command_success()
    {
        effect_manager_effect_script.FX_item_get_play();

        combo_3_text_text.text = "PERFECT!";
        player_spine_player_act.combo_text_3_ani_start();

        command_attack_active_bool = false;

        command_attack_y_pos = 360;
        Time.timeScale = 1f;

        game_manager.command_attack_step = 0;
        game_manager.command_start = true;
    }

    /// <summary>
    /// Clears the battle: hides both enemy groups, marks a boss as current (now_monster_num 0) and
    /// leaves monster_hp at 1 rather than 0.
    /// </summary>
    public void monster_reset()
    {
        boss_set_obj.SetActive(false);
        monster_set_1_obj.SetActive(false);
        monster_hp = 1;
        now_monster_num = 0;
    }

    /// <summary>
    /// Starts a run with a normal monster: the counter is set to -1 so the increment at the top of
    /// monster_set makes it 0, and with the threshold at least 10 monster_set takes the
    /// normal-monster branch.
    /// </summary>
    public void monster_first_set()
    {
        boss_set_obj.SetActive(false);
        now_monster_num = 1;
        monster_set_1_obj.SetActive(true);
        game_manager.stage_monster_kill = -1;
        monster_set();
        // Placed 500 units ahead of the player after monster_set, keeping whatever y
        // monster_nomal_set gave it.
        monster_set_1_obj.transform.position = new Vector3(player_obj.transform.position.x + 500f, monster_set_1_obj.transform.position.y, 0f);
    }

    /// <summary>
    /// Dungeon boss entry: spawns through boss_set_dungeon instead of monster_set, so attack power
    /// must be computed here.
    /// </summary>
    public void monster_dungeon_set_boss()
    {
        boss_set_dungeon();
        game_manager.stage_sub_num = 5;
        monster_power_set();
    }

    /// <summary>
    /// Dungeon normal entry; sub-stage 3 makes monster_set's threshold round(3*0.6)+10 = 12 kills.
    /// </summary>
    public void monster_dungeon_set_normal()
    { 
        boss_set_obj.SetActive(false);
        now_monster_num = 1;
        monster_set_1_obj.SetActive(true);
        game_manager.stage_monster_kill = -1;
        game_manager.stage_sub_num = 3;
        monster_set();
        monster_set_1_obj.transform.position = new Vector3(player_obj.transform.position.x + 500f, monster_set_1_obj.transform.position.y, 0f);
    }

    /// <summary>
    /// Picks a multiplier from stage bands of 50; within a band it grows linearly with the stage,
    /// and the per-stage factor jumps at each band edge. Example: stage 100 gives 1+round(2.2) = 3,
    /// stage 300 gives 1+round(76.2) = 77, while stage 301 gives 1+round(183.309) = 184.
    /// </summary>
    void plus_method_set()
    {
        if (game_manager.stage_num >= 601)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 359.478f);
        }
        else if (game_manager.stage_num >= 551)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 119.826f);
        }
        else if (game_manager.stage_num >= 501)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 39.956f);
        }
        else if (game_manager.stage_num >= 451)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 13.318f);
        }
        else if (game_manager.stage_num >= 401)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 4.439f);
        }
        else if (game_manager.stage_num >= 351)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 1.585f);
        }
        else if (game_manager.stage_num >= 301)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 0.609f);
        }
        else if (game_manager.stage_num >= 251)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 0.254f);
        }
        else if (game_manager.stage_num >= 201)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 0.115f);
        }
        else if (game_manager.stage_num >= 151)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 0.057f);
        }
        else if (game_manager.stage_num >= 101)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 0.033f);
        }
        else if (game_manager.stage_num >= 51)
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 0.022f);
        }
        else
        {
            plus_method = 1 + Mathf.Round(game_manager.stage_num * 0.015f);
        }
    }

    public void monster_set()
    {
        // Counts the previous enemy as a kill; when a dungeon normal run is active the increment
        // is undone so that run's kills do not count.
        game_manager.stage_monster_kill += 1;
        if (player_act.dungeon_start_normal_bool)
        {
            game_manager.stage_monster_kill += -1;
        }

        // Normal-monster level estimate from the upper end of monster_nomal_set's range plus 4 and
        // a quadratic stage term. Example: stage 10 gives round(25)+4 = 29, plus round(7*0.1) = 1,
        // so 30.
        monster_level_chk = (int)Mathf.Round(game_manager.stage_num * 2.5f) + 4;
        monster_level_chk = monster_level_chk + (long)Mathf.Round((game_manager.stage_num * 0.7f) * (game_manager.stage_num * 0.01f));

        // Same hit-point curve as monster_nomal_set. For level 30: round(27000*0.05+150) = 1500,
        // times 3.0 gives 4500.
        monster_hp_chk = (long)(Mathf.Round(monster_level_chk * monster_level_chk * monster_level_chk * 0.05f + 150f) * (monster_level_chk * 0.1f));

        plus_method_set();
        // For stage 10 the multiplier is 1, so 4500 + 10*10 = 4600.
        monster_hp_chk = (long)(Mathf.Round(monster_hp_chk * plus_method)) + (game_manager.stage_num * 10);

        // The rush threshold is a share of that estimate that shrinks with friends: 14% with two,
        // 20% with one, 25% otherwise; 4600 with no friends gives 1150.
        if (player_act.friend_total == 2)
        {
            rush_attack_chk = (long)(monster_hp_chk * 0.14f);
        }
        else if (player_act.friend_total == 1)
        {
            rush_attack_chk = (long)(monster_hp_chk * 0.2f);
        }
        else
        {
            rush_attack_chk = (long)(monster_hp_chk * 0.25f);
        }

        // If total damage already reaches the threshold, the player can one-shot normal monsters
        // of this stage.
        if (game_manager.damage_total >= rush_attack_chk)
        {
            // Both branches set the same kill threshold, round(sub_num*0.6)+10; sub-stage 0 gives
            // 10 and sub-stage 4 gives 12.
            stage_next_monster_kill_count = (int)Mathf.Round(game_manager.stage_sub_num * 0.6f) + 10;

            if (now_monster_num == 1)
            {
                // The rush is started only at the first monster of a sequence (counter 0) and only
                // once, by asking event_script to skip the stage delay.
                if (game_manager.stage_monster_kill == 0)
                {
                    if (rush_atk_bool == false)
                    {
                        rush_atk_bool = true;

                        event_manager_event_script.stage_no_delay();
                    }
                }
            }
        }
        else
        {
            // Falling short of the threshold clears the rush so it can start again later.
            rush_atk_bool = false;
            stage_next_monster_kill_count = (int)Mathf.Round(game_manager.stage_sub_num * 0.6f) + 10;
        }

        // Enough kills moves to the next sub-stage unless fever mode is on, in which case enemies
        // keep spawning.
        if (game_manager.stage_monster_kill >= stage_next_monster_kill_count && battle_ui_script.fever_bool == false)
        {
            now_monster_num = 1;
            sound_script.sound_singleton.kill_play_2();
            game_manager.stage_sub_num += 1;

            // With auto-play set to skip the boss, arriving at sub-stage 5 is rolled back to 4
            // with a fresh counter and another normal monster instead of the boss.
            if (game_manager.stage_sub_num == 5 && game_manager.auto_play == true && game_manager.auto_play_boss_die)
            {
                game_manager.stage_monster_kill = 0;
                game_manager.stage_sub_num = 4;
                monster_nomal_set();
            }
            else
            {
                // Otherwise player_act handles moving on to the next part of the battle.
                player_spine_player_act.battle_next();
            }
        }
        else
        {
            // A boss is current: the counter restarts, command input is blocked, and milestone
            // stages 250, 350, 400 and 500 get their special boss while event_ok_count is still
            // below the stage number.
            if (now_monster_num == 0)
            {
                game_manager.stage_monster_kill = 0;
                game_manager.command_start = false;

                if (game_manager.stage_num == 500 && game_manager.event_ok_count < 500)
                {
                    king_boss_set();
                }
                else if (game_manager.stage_num == 400 && game_manager.event_ok_count < 400)
                {
                    king_boss_set();
                }
                else if (game_manager.stage_num == 350 && game_manager.event_ok_count < 350)
                {
                    king_boss_set();
                }
                else if (game_manager.stage_num == 250 && game_manager.event_ok_count < 250)
                {
                    king_boss_set();
                }
                else
                {
                    boss_set();
                }
            }
            else if (now_monster_num == 1)
            {
                // A normal monster is current and the threshold is not met, so another normal
                // monster spawns.
                monster_nomal_set();
            }
        }
        // Runs on every path so attack power and portrait match whatever was spawned above.
        monster_power_set();
    }

    /// <summary>
    /// Resets the command bar speed to its base of 2.5 for each new boss and hides every boss body
    /// so only the one chosen next is visible.
    /// </summary>
    void boss_obj_false()
    {
        command_attack_time_bar_speed = 2.5f;

        boss_1_obj.SetActive(false);
        boss_2_obj.SetActive(false);
        boss_3_obj.SetActive(false);
        boss_4_obj.SetActive(false);
        boss_king_obj.SetActive(false);
        boss_devil_obj.SetActive(false);
    }

    /// <summary>
    /// Spawns a milestone boss 700 units ahead of the player; which one depends only on stage_num,
    /// and a stage that matches none of the four blocks leaves the previous boss_name and level in
    /// place.
    /// </summary>
    public void king_boss_set()
    {
        boss_obj_false();
        boss_set_obj.transform.position = new Vector3(player_obj.transform.position.x + 700f, boss_set_obj.transform.position.y, boss_set_obj.transform.position.z);
        boss_set_obj.SetActive(true);

        if (game_manager.stage_num == 500)
        {
            if (game_manager.event_ok_count < 500)
            {
                boss_name = "king";
                boss_king_obj.SetActive(true);
                boss_king_SkeletonAnimation.skeleton.SetToSetupPose();
                monster_power_set();
                // SetAnimation on track 0 right after replaces the idle set by monster_idle, so
                // the boss walks in and then loops idle from the queue.
                monster_idle();
                boss_king_SkeletonAnimation.state.SetAnimation(0, "walk", true);
                boss_king_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);

                monster_face_num = 51;
                // Fixed levels: king 9000, mammon 2500, lilith 4000, ares 5000.
                monster_level = 9000;
            }
        }
        if (game_manager.stage_num == 250)
        {
            if (game_manager.event_ok_count < 250)
            {
                boss_name = "mammon";
                boss_devil_obj.SetActive(true);
                boss_devil_SkeletonAnimation.skeleton.SetSkin("mammon");
                boss_devil_SkeletonAnimation.skeleton.SetToSetupPose();
                monster_power_set();
                monster_idle();
                boss_devil_SkeletonAnimation.state.SetAnimation(0, "walk", true);
                boss_devil_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);

                monster_face_num = 48;
                monster_level = 2500;
            }
        }
        if (game_manager.stage_num == 350)
        {
            if (game_manager.event_ok_count < 350)
            {
                boss_name = "lilith";
                boss_devil_obj.SetActive(true);
                boss_devil_SkeletonAnimation.skeleton.SetSkin("lilith");
                boss_devil_SkeletonAnimation.skeleton.SetToSetupPose();
                monster_power_set();
                monster_idle();
                boss_devil_SkeletonAnimation.state.SetAnimation(0, "walk", true);
                boss_devil_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);

                monster_face_num = 49;
                monster_level = 4000;
            }
        }
        if (game_manager.stage_num == 400)
        {
            if (game_manager.event_ok_count < 400)
            {
                boss_name = "ares";
                boss_devil_obj.SetActive(true);
                boss_devil_SkeletonAnimation.skeleton.SetSkin("ares");
                boss_devil_SkeletonAnimation.skeleton.SetToSetupPose();
                monster_power_set();
                monster_idle();
                boss_devil_SkeletonAnimation.state.SetAnimation(0, "walk", true);
                boss_devil_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);

                monster_face_num = 50;
                monster_level = 5000;
            }
        }

        monster_lv_text.text = "lv." + monster_level.ToString();
        // Boss curve with larger constants and a final factor of 4. For mammon at level 2500 this
        // is about 6.25e8 * 375 * 4, roughly 9.4e11, before the stage multiplier (30 at stage 250)
        // is applied below.
        monster_hp = (long)(Mathf.Round(monster_level * monster_level * monster_level * 0.04f + 200f) * (monster_level * 0.15f)) * 4;

        plus_method_set();
        monster_hp = (long)(Mathf.Round(monster_hp * plus_method));
    }

    /// <summary>
    /// Spawns a regular stage boss: random level, hit points from the boss curve, then a body and
    /// skin from the fixed stage table or from a random pool, and finally its entrance animation.
    /// </summary>
    void boss_set()
    {
        monster_what = string.Empty;

        boss_obj_false();
        // The int overload of Random.Range excludes the upper bound. Stage 10 picks from 36 to 37
        // (upper bound 38), and stage 1 has both bounds at 5 and 6 so it always gets 5, before the
        // quadratic term is added.
        monster_level = UnityEngine.Random.Range((int)Mathf.Round(game_manager.stage_num * 3.4f + 2), (int)Mathf.Round(game_manager.stage_num * 3.6f + 2));
        monster_level = monster_level + (long)Mathf.Round((game_manager.stage_num * 0.7f) * (game_manager.stage_num * 0.01f));

        monster_lv_text.text = "lv." + monster_level.ToString();

        // Example for level 5: round(125*0.04+100) = 105, times 0.75 is 78.75 and truncates to 78,
        // times 3 gives 234.
        monster_hp = (long)(Mathf.Round(monster_level * monster_level * monster_level * 0.04f + 100f) * (monster_level * 0.15f)) * 3;
        plus_method_set();
        // At stage 1 the multiplier is 1, so 234 + 1*50 = 284 hit points.
        monster_hp = (long)(Mathf.Round(monster_hp * plus_method)) + (game_manager.stage_num * 50);

        boss_set_obj.transform.position = new Vector3(player_obj.transform.position.x + 700f, boss_set_obj.transform.position.y, boss_set_obj.transform.position.z);
        boss_set_obj.SetActive(true);

        // Specific stages get a fixed body and skin; boss_name selects the animation set and
        // monster_what marks kinds with an alternate heavy attack.
        if (game_manager.stage_num == 1)
        {
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("goblin_boss");

            boss_name = "goblin";
            monster_face_num = 28;
        }

        else if (game_manager.stage_num == 2)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("golem");

            boss_name = "stone";

            monster_face_num = 37;
        }
        else if (game_manager.stage_num == 3)
        {
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("orc_boss_1");

            boss_name = "orc";

            monster_face_num = 29;
        }

        else if (game_manager.stage_num == 4)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("wolf");
            boss_name = "wolf";

            monster_face_num = 31;
        }

        else if (game_manager.stage_num == 5)
        {
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("orc_warrior");
            boss_name = "orc";

            monster_face_num = 30;
        }
        else if (game_manager.stage_num == 6)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("lizardman");
            boss_name = "wolf";

            monster_face_num = 33;
            monster_what = "lizardman";
        }
        else if (game_manager.stage_num == 7)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("ent");

            boss_name = "wolf";

            monster_face_num = 36;
            monster_what = "ent";
        }

        else if (game_manager.stage_num == 8)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");
            boss_name = "stone";

            monster_face_num = 42;
        }

        else if (game_manager.stage_num == 9)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("wolf");

            boss_name = "wolf";

            monster_face_num = 31;
        }

        else if (game_manager.stage_num == 10)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }

        else if (game_manager.stage_num == 14)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("whitewolf");

            boss_name = "wolf";

            monster_face_num = 32;
        }
        else if (game_manager.stage_num == 15)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("crystal");

            boss_name = "stone";

            monster_face_num = 38;
        }
        else if (game_manager.stage_num == 17)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("turtleman");
            boss_name = "wolf";

            monster_face_num = 34;
            monster_what = "turtleman";
        }

        else if (game_manager.stage_num == 18)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("crab");

            boss_name = "wolf";

            monster_face_num = 35;
        }
        else if (game_manager.stage_num == 19)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("golem");

            boss_name = "stone";

            monster_face_num = 37;
        }
        else if (game_manager.stage_num == 20)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("lizardman");
            boss_name = "wolf";

            monster_face_num = 33;
            monster_what = "lizardman";
        }
        else if (game_manager.stage_num == 21)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }
        else if (game_manager.stage_num == 22)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");

            boss_name = "stone";

            monster_face_num = 42;
        }
        else if (game_manager.stage_num == 23)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("whitewolf");

            boss_name = "wolf";

            monster_face_num = 32;
        }
        else if (game_manager.stage_num == 24)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("fire");

            boss_name = "stone";

            monster_face_num = 39;
        }
        else if (game_manager.stage_num == 25)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("wolf");

            boss_name = "wolf";

            monster_face_num = 31;
        }

        else if (game_manager.stage_num == 35)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("fire");

            boss_name = "stone";

            monster_face_num = 39;
        }
        else if (game_manager.stage_num == 39)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("golem");

            boss_name = "stone";

            monster_face_num = 37;
        }
        else if (game_manager.stage_num == 40)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("desert");

            boss_name = "stone";

            monster_face_num = 40;
        }

        else if (game_manager.stage_num == 44)
        {
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("goblin_boss");

            boss_name = "goblin";

            monster_face_num = 28;
        }
        else if (game_manager.stage_num == 45)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }

        else if (game_manager.stage_num == 51)
        {
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("orc_warrior");

            boss_name = "orc";

            monster_face_num = 30;
        }

        else if (game_manager.stage_num == 65)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");

            boss_name = "stone";

            monster_face_num = 42;
        }

        else if (game_manager.stage_num == 85)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");

            boss_name = "stone";

            monster_face_num = 42;
        }

        else if (game_manager.stage_num == 95)
        {
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("oger");

            boss_name = "orge";

            monster_face_num = 43;
        }

        else if (game_manager.stage_num == 99)
        {
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("ogerking");

            boss_name = "orge";

            monster_face_num = 44;
        }
        else if (game_manager.stage_num == 100)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }
        else if (game_manager.stage_num == 110)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }

        else if (game_manager.stage_num == 140)
        {
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("goblin_boss");

            boss_name = "goblin";

            monster_face_num = 28;
        }
        else if (game_manager.stage_num == 160)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("crystal");

            boss_name = "stone";

            monster_face_num = 38;
        }
        else if (game_manager.stage_num == 161)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("turtleman");
            boss_name = "wolf";

            monster_face_num = 34;
            monster_what = "turtleman";
        }
        else if (game_manager.stage_num == 169)
        {
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("crocodile");

            boss_name = "orge";

            monster_face_num = 47;
        }
        else if (game_manager.stage_num == 170)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }
        else if (game_manager.stage_num == 171)
        {
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("gladiator");

            boss_name = "orge";

            monster_face_num = 45;
        }

        else if (game_manager.stage_num == 230)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("crystal");

            boss_name = "stone";

            monster_face_num = 38;
        }
        else if (game_manager.stage_num == 231)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("ent");
            boss_name = "wolf";
            monster_what = "ent";

            monster_face_num = 36;
        }
        else if (game_manager.stage_num == 240)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }
        else if (game_manager.stage_num == 248)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("ent");
            boss_name = "wolf";
            monster_what = "ent";

            monster_face_num = 36;
        }
        else if (game_manager.stage_num == 249)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");

            boss_name = "stone";

            monster_face_num = 42;
        }

        else if (game_manager.stage_num == 251)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("fire");

            boss_name = "stone";

            monster_face_num = 39;
        }

        else if (game_manager.stage_num == 280)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");
            boss_name = "stone";

            monster_face_num = 42;
        }
        else if (game_manager.stage_num == 290)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }
        else if (game_manager.stage_num == 300)
        {
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("gladiator");

            boss_name = "orge";

            monster_face_num = 45;
        }

        else if (game_manager.stage_num == 315)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }

        else if (game_manager.stage_num == 330)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");

            boss_name = "stone";

            monster_face_num = 42;
        }
        else if (game_manager.stage_num == 349)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");

            boss_name = "stone";

            monster_face_num = 42;
        }

        else if (game_manager.stage_num == 365)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }

        else if (game_manager.stage_num == 380)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("golem");

            boss_name = "stone";

            monster_face_num = 37;
        }
        else if (game_manager.stage_num == 399)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");

            boss_name = "stone";

            monster_face_num = 42;
        }
        else if (game_manager.stage_num == 400)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            boss_name = "stone";

            monster_face_num = 41;
        }
        else if (game_manager.stage_num == 425)
        {
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("crystal");

            boss_name = "stone";

            monster_face_num = 38;
        }

        else if (game_manager.stage_num == 450)
        {
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("wolf");

            boss_name = "wolf";

            monster_face_num = 31;
        }

        else if (game_manager.stage_num == 475)
        {
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("crocodile");

            boss_name = "orge";

            monster_face_num = 47;
        }
        else if (game_manager.stage_num == 498)
        {
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("gladiator");

            boss_name = "orge";

            monster_face_num = 45;
        }
        else if (game_manager.stage_num == 499)
        {
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("minotaurus");

            boss_name = "orge";

            monster_face_num = 46;
        }

        else if (game_manager.stage_num < 50)
        {
            boss_ran_show(0, 9);
        }

        else if (game_manager.stage_num >= 50 && game_manager.stage_num < 100)
        {
            boss_ran_show(2, 15);
        }
        else if (game_manager.stage_num >= 100 && game_manager.stage_num < 250)
        {
            boss_ran_show(2, 20);
        }
        else
        {
            boss_ran_show(2, 20);
        }

        // Starts the entrance for the chosen body: reset to setup pose, play "walk" once its track
        // is set, and queue a looping idle; the goblin boss loops its idle clip with no walk.
        if (boss_name == "wolf")
        {
            boss_4_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_4_SkeletonAnimation.state.SetAnimation(0, "walk", true);
            boss_4_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
        }

        if (boss_name == "stone")
        {
            boss_2_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_2_SkeletonAnimation.state.SetAnimation(0, "walk", true);
            boss_2_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
        }

        if (boss_name == "goblin")
        {
            boss_1_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_1_SkeletonAnimation.state.SetAnimation(0, "g_boss_idle", true);
        }
        if (boss_name == "orge")
        {
            boss_3_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_3_SkeletonAnimation.state.SetAnimation(0, "walk", true);
            boss_3_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
        }

        if (boss_name == "orc")
        {
            boss_1_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_1_SkeletonAnimation.state.SetAnimation(0, "walk", true);
            boss_1_SkeletonAnimation.state.AddAnimation(0, "orc_boss_idle", true, 0);
        }
    }

    /// <summary>
    /// Shows one boss body for a random index in [num_start, num_end) and starts its entrance; some
    /// indexes pick a skin from the current background, so the same index can give different
    /// bosses.
    /// </summary>
    void boss_ran_show(int num_start, int num_end)
    {
        monster_what = string.Empty;

        boss_ran = UnityEngine.Random.Range(num_start, num_end);
        if (boss_ran == 0)
        {
            boss_name = "orc";
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("orc_boss_1");

            monster_face_num = 29;
        }
        else if (boss_ran == 1)
        {
            boss_name = "orc";
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("orc_warrior");

            monster_face_num = 30;
        }
        else if (boss_ran == 2)
        {
            boss_name = "goblin";
            boss_1_obj.SetActive(true);
            boss_1_SkeletonAnimation.skeleton.SetSkin("goblin_boss");

            monster_face_num = 28;
        }

        else if (boss_ran == 3)
        {
            boss_name = "wolf";
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("wolf");

            monster_face_num = 31;
        }

        else if (boss_ran == 4)
        {
            boss_name = "wolf";
            boss_4_obj.SetActive(true);
            // Index 4 depends on the background: bg_name 1 gives the lizardman, any other gives
            // the crab.
            if (bg_repeat_script.bg_name == 1)
            {
                boss_4_SkeletonAnimation.skeleton.SetSkin("lizardman");

                monster_face_num = 33;

                monster_what = "lizardman";
            }
            else
            {
                boss_4_SkeletonAnimation.skeleton.SetSkin("crab");

                monster_face_num = 35;
            }
        }
        else if (boss_ran == 5)
        {
            boss_name = "wolf";
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("lizardman");

            monster_face_num = 33;

            monster_what = "lizardman";
        }
        else if (boss_ran == 6)
        {
            boss_name = "wolf";
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("whitewolf");

            monster_face_num = 32;
        }
        else if (boss_ran == 7)
        {
            boss_name = "wolf";
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("turtleman");

            monster_face_num = 34;

            monster_what = "turtleman";
        }

        else if (boss_ran == 8)
        {
            boss_name = "wolf";
            boss_4_obj.SetActive(true);
            boss_4_SkeletonAnimation.skeleton.SetSkin("ent");

            monster_face_num = 36;

            monster_what = "ent";
        }

        else if (boss_ran == 9)
        {
            boss_name = "stone";
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("golem");

            monster_face_num = 37;
        }

        else if (boss_ran == 10)
        {
            boss_name = "stone";
            boss_2_obj.SetActive(true);
            if (bg_repeat_script.bg_name == 1)
            {
                boss_2_SkeletonAnimation.skeleton.SetSkin("desert");

                monster_face_num = 40;
            }
            else
            {
                boss_2_SkeletonAnimation.skeleton.SetSkin("crystal");

                monster_face_num = 38;
            }
        }

        else if (boss_ran == 11)
        {
            boss_name = "stone";
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("fire");

            monster_face_num = 39;

            // Index 11 is the fire golem except on bg_name 5, where it is overwritten with the
            // crystal skin.
            if (bg_repeat_script.bg_name == 5)
            {
                boss_name = "stone";
                boss_2_obj.SetActive(true);
                boss_2_SkeletonAnimation.skeleton.SetSkin("crystal");

                monster_face_num = 38;
            }
        }

        else if (boss_ran == 12)
        {
            boss_name = "stone";
            boss_2_obj.SetActive(true);
            // Index 12 gives the golem on backgrounds 3, 5 and 6 and the desert skin elsewhere.
            if (bg_repeat_script.bg_name == 5 || bg_repeat_script.bg_name == 6 || bg_repeat_script.bg_name == 3)
            {
                boss_2_SkeletonAnimation.skeleton.SetSkin("golem");

                monster_face_num = 37;
            }
            else
            {
                boss_2_SkeletonAnimation.skeleton.SetSkin("desert");

                monster_face_num = 40;
            }
        }

        else if (boss_ran == 13)
        {
            boss_name = "stone";
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("sking");

            monster_face_num = 42;
        }

        else if (boss_ran == 14)
        {
            boss_name = "stone";
            boss_2_obj.SetActive(true);
            boss_2_SkeletonAnimation.skeleton.SetSkin("stone");

            monster_face_num = 41;
        }

        else if (boss_ran == 15)
        {
            boss_name = "orge";
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("gladiator");

            monster_face_num = 45;
        }

        else if (boss_ran == 16)
        {
            boss_name = "orge";
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("crocodile");

            monster_face_num = 47;
        }
        else if (boss_ran == 17)
        {
            boss_name = "orge";
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("minotaurus");

            monster_face_num = 46;
        }
        else if (boss_ran == 18)
        {
            boss_name = "orge";
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("oger");

            monster_face_num = 43;
        }
        else if (boss_ran == 19)
        {
            boss_name = "orge";
            boss_3_obj.SetActive(true);
            boss_3_SkeletonAnimation.skeleton.SetSkin("ogerking");

            monster_face_num = 44;
        }

        // Same entrance sequence as at the end of boss_set, keyed by the boss_name chosen above.
        if (boss_name == "wolf")
        {
            boss_4_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_4_SkeletonAnimation.state.SetAnimation(0, "walk", true);
            boss_4_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
        }

        if (boss_name == "stone")
        {
            boss_2_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_2_SkeletonAnimation.state.SetAnimation(0, "walk", true);
            boss_2_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
        }

        if (boss_name == "goblin")
        {
            boss_1_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_1_SkeletonAnimation.state.SetAnimation(0, "g_boss_idle", true);
        }
        if (boss_name == "orge")
        {
            boss_3_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_3_SkeletonAnimation.state.SetAnimation(0, "walk", true);
            boss_3_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
        }

        if (boss_name == "orc")
        {
            boss_1_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_1_SkeletonAnimation.state.SetAnimation(0, "walk", true);
            boss_1_SkeletonAnimation.state.AddAnimation(0, "orc_boss_idle", true, 0);
        }
    }

    /// <summary>
    /// Spawns a dungeon boss whose level adds the player's level, whose hit points scale with the
    /// revival count, and whose body comes from boss_ran_show indexes 3-16, so wolf, stone and two
    /// ogre-type skins but no orc or goblin.
    /// </summary>
    void boss_set_dungeon()
    {
        boss_obj_false();
        boss_set_obj.SetActive(false);
        // Level drawn from [stage*5, round(stage*6)), exclusive at the top, then player_level is
        // added.
        monster_level = UnityEngine.Random.Range(game_manager.stage_num * 5, (int)Mathf.Round(game_manager.stage_num * 6f));
        monster_level = (long)Mathf.Round(monster_level +game_manager.player_level);
        monster_lv_text.text = "lv." + monster_level.ToString();

        // Dungeon curve: a cube factor of 0.1 instead of 0.05 and a final factor of 4.
        monster_hp = (long)(Mathf.Round(monster_level * monster_level * monster_level * 0.1f + 150f) * (monster_level * 0.1f)) * 4;

        plus_method_set();
        monster_hp = (long)(Mathf.Round(monster_hp * plus_method * 0.9f));

        // Each revival adds another full copy of the hit points, and 10000 is always added on top;
        // with revival_count 2 and a base of 50000 the result is 160000.
        monster_hp = monster_hp * (game_manager.revival_count + 1) + (10000);

        boss_set_obj.transform.position = new Vector3(player_obj.transform.position.x + 700f, boss_set_obj.transform.position.y, boss_set_obj.transform.position.z);

        boss_set_obj.SetActive(true);

        boss_ran_show(3, 17);

        // Sub-stage 5 is what monster_attack, monster_damage and monster_idle test to treat the
        // enemy as a boss.
        game_manager.stage_sub_num = 5;
    }

    /// <summary>
    /// Spawns a normal monster: random level from stage and sub-stage, hit points from the normal
    /// curve, then a random kind whose range widens and shifts with the stage.
    /// </summary>
    void monster_nomal_set()
    {
        monster_what = string.Empty;

        boss_set_obj.SetActive(false);
        // Example at stage 10, sub-stage 0: Random.Range(20, 25) gives 20 to 24, and the quadratic
        // term adds round(0.7) = 1, so levels 21 to 25.
        monster_level = UnityEngine.Random.Range(game_manager.stage_num * 2 + game_manager.stage_sub_num, (int)Mathf.Round(game_manager.stage_num * 2.5f) + game_manager.stage_sub_num);
        monster_level = monster_level + (long)Mathf.Round((game_manager.stage_num * 0.7f) * (game_manager.stage_num * 0.01f));

        monster_lv_text.text = "lv." + monster_level.ToString();

        // Level 21: round(9261*0.05+150) = 613, times 2.1 truncates to 1287; with multiplier 1 at
        // stage 10 the next line gives 1287 + 100 = 1387.
        monster_hp = (long)(Mathf.Round(monster_level * monster_level * monster_level * 0.05f + 150f) * (monster_level * 0.1f));

        plus_method_set();
        monster_hp = (long)(Mathf.Round(monster_hp * plus_method)) + (game_manager.stage_num * 10);

        monster_set_1_obj.transform.position = new Vector3(player_obj.transform.position.x + 500f, 0, monster_set_1_obj.transform.position.z);
        monster_set_1_obj.SetActive(true);

        // Both bodies are hidden first so only the one selected below stays visible.
        slime_obj.SetActive(false);
        goblin_obj.SetActive(false);

        // Kind ranges by stage, upper bound exclusive: below 5 kinds 1-5, then 1-10 until 24, 6-10
        // until 44, 6-18 until 89, 11-27 until 149, and 6-27 from 150 on.
        if (game_manager.stage_num < 5)
        {
            ran_monster_number = UnityEngine.Random.Range(1, 6);
        }
        else
        {
            if (game_manager.stage_num >= 5 && game_manager.stage_num < 25)
            {
                ran_monster_number = UnityEngine.Random.Range(1, 11);
            }
            else
            {
                if (game_manager.stage_num >= 25 && game_manager.stage_num < 45)
                {
                    ran_monster_number = UnityEngine.Random.Range(6, 11);
                }
                else
                {
                    if (game_manager.stage_num >= 45 && game_manager.stage_num < 90)
                    {
                        ran_monster_number = UnityEngine.Random.Range(6, 19);
                    }
                    else
                    {
                        if (game_manager.stage_num >= 90 && game_manager.stage_num < 150)
                        {
                            ran_monster_number = UnityEngine.Random.Range(11, 28);
                        }
                        else
                        {
                            ran_monster_number = UnityEngine.Random.Range(6, 28);
                        }
                    }
                }
            }
        }

        // Kinds 1-10 and 19-24 use the slime body and kinds 11-18 and 25-27 the goblin body;
        // monster_what tags "orc_soldier" or "thief" for their own attack clips.
        if (ran_monster_number == 1)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("slime");

            monster_face_num = 1;
        }
        else if (ran_monster_number == 2)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("bird");

            monster_face_num = 4;
        }
        else if (ran_monster_number == 3)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("cactus");

            monster_face_num = 3;
        }
        else if (ran_monster_number == 4)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("mushroom");

            monster_face_num = 2;
        }
        else if (ran_monster_number == 5)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("bee");

            monster_face_num = 8;
        }
        else if (ran_monster_number == 6)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("snake");

            monster_face_num = 7;
        }
        else if (ran_monster_number == 7)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("mandragora");

            monster_face_num = 5;
        }
        else if (ran_monster_number == 8)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("snail");

            monster_face_num = 6;
        }
        else if (ran_monster_number == 9)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("pig");

            monster_face_num = 11;
        }
        else if (ran_monster_number == 10)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("frog");

            monster_face_num = 10;
        }
        else if (ran_monster_number == 11)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("orc_soldier");
            monster_face_num = 27;
            monster_what = "orc_soldier";
        }

        else if (ran_monster_number == 12)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("soldier");

            monster_face_num = 19;
        }

        else if (ran_monster_number == 13)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("sorcerer");

            monster_face_num = 20;
        }

        else if (ran_monster_number == 14)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("thief");

            monster_face_num = 18;
            monster_what = "thief";
        }

        else if (ran_monster_number == 15)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("worker");

            monster_face_num = 17;
        }

        else if (ran_monster_number == 16)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("frog");

            monster_face_num = 21;
            monster_what = "orc_soldier";
        }
        else if (ran_monster_number == 17)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("frog_g");

            monster_face_num = 23;
            monster_what = "orc_soldier";
        }
        else if (ran_monster_number == 18)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("frog_s");

            monster_face_num = 22;
            monster_what = "orc_soldier";
        }
        else if (ran_monster_number == 19)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("bat");

            monster_face_num = 9;
        }
        else if (ran_monster_number == 20)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("entbaby");

            monster_face_num = 12;
        }
        else if (ran_monster_number == 21)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("mimic");

            monster_face_num = 13;
        }
        else if (ran_monster_number == 22)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("spider");

            monster_face_num = 15;
        }
        else if (ran_monster_number == 23)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("turtlebady");

            monster_face_num = 14;
        }
        else if (ran_monster_number == 24)
        {
            slime_obj.SetActive(true);
            normal_monster_name = "slime";
            slime_SkeletonAnimation.skeleton.SetSkin("scolrpion");

            monster_face_num = 16;
        }

        else if (ran_monster_number == 25)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("skeleton");

            monster_face_num = 24;
            monster_what = "orc_soldier";
        }
        else if (ran_monster_number == 26)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("s_sword");

            monster_face_num = 26;
            monster_what = "orc_soldier";
        }
        else if (ran_monster_number == 27)
        {
            goblin_obj.SetActive(true);
            normal_monster_name = "goblin";
            goblin_SkeletonAnimation.skeleton.SetSkin("sspear");

            monster_face_num = 25;
            monster_what = "orc_soldier";
        }

        // Puts the new body into its looping idle, or the boss idle if sub-stage is 5.
        monster_idle();
    }

    /// <summary>
    /// Shows the enemy portrait and writes game_manager.monster_power from the current hit points;
    /// later checks overwrite earlier ones, so the intro override wins over the dungeon override,
    /// which wins over the normal formula.
    /// </summary>
    void monster_power_set()
    {
        // monster_face_num must be a valid index into sprite_img, as set by the spawn methods
        // above.
        monster_face_Image.sprite = monster_face_sprite_script.sprite_img[monster_face_num];

        if (now_monster_num == 0)
        {
            if (boss_name == "king")
            {
                // Bosses deal a tiny share of their hit points plus stage*3 + 2; milestone bosses
                // use smaller shares because their hit points are far larger. A stage 1 boss with
                // 284 hit points gets 0 + 3 + 2 = 5.
                game_manager.monster_power = (long)(monster_hp * 0.000008f) + game_manager.stage_num * 3 + 2;
            }
            else if (boss_name == "mammon" || boss_name == "ares" || boss_name == "lilith")
            {
                game_manager.monster_power = (long)(monster_hp * 0.000007f) + game_manager.stage_num * 3 + 2;
            }
            else
            {
                game_manager.monster_power = (long)(monster_hp * 0.00014f) + game_manager.stage_num * 3 + 2;
            }
        }
        else
        {
            // Normal monsters deal 0.1% of their hit points plus stage + 1; 1387 hit points at
            // stage 10 gives 1 + 10 + 1 = 12.
            game_manager.monster_power = (long)(monster_hp * 0.001f) + game_manager.stage_num + 1;
        }

        // During a dungeon boss run, power depends only on hit points.
        if (player_act.dungeon_start_boss_bool)
        {
            game_manager.monster_power = (long)(monster_hp * 0.00007f);
        }

        // While intro_chk is below 100 power is a quarter of the player's maximum health, rounded,
        // whatever the enemy is.
        if (game_manager.intro_chk < 100)
        {
            game_manager.monster_power = (long)Mathf.Round(game_manager.player_max_hp * 0.25f);
        }
    }

    /// <summary>
    /// Puts the current enemy back into its idle loop, choosing the body from boss_name at
    /// sub-stage 5 and from normal_monster_name otherwise.
    /// </summary>
    void monster_idle()
    {
        if (game_manager.stage_sub_num == 5)
        {
            if (boss_name == "king")
            {
                boss_king_SkeletonAnimation.state.ClearTracks();
                boss_king_SkeletonAnimation.state.SetAnimation(0, "idle", true);
            }
            else if (boss_name == "mammon" || boss_name == "ares" || boss_name == "lilith")
            {
                boss_devil_SkeletonAnimation.state.ClearTracks();
                boss_devil_SkeletonAnimation.state.SetAnimation(0, "idle", true);
            }
            else if (boss_name == "stone")
            {
                boss_2_SkeletonAnimation.state.ClearTracks();
                boss_2_SkeletonAnimation.state.SetAnimation(0, "idle", true);
            }
            else if (boss_name == "orc")
            {
                boss_1_SkeletonAnimation.state.ClearTracks();
                boss_1_SkeletonAnimation.state.SetAnimation(0, "orc_boss_idle", true);
            }
            else if (boss_name == "goblin")
            {
                boss_1_SkeletonAnimation.state.ClearTracks();
                boss_1_SkeletonAnimation.state.SetAnimation(0, "g_boss_idle", true);
            }
            else if (boss_name == "orge")
            {
                boss_3_SkeletonAnimation.state.ClearTracks();
                boss_3_SkeletonAnimation.state.SetAnimation(0, "idle", true);
            }
            else if (boss_name == "wolf")
            {
                boss_4_SkeletonAnimation.state.ClearTracks();
                boss_4_SkeletonAnimation.state.SetAnimation(0, "idle", true);
            }

        }
        else
        {
            if (normal_monster_name == "slime")
            {
                slime_SkeletonAnimation.skeleton.SetToSetupPose();
                slime_SkeletonAnimation.state.SetAnimation(0, "idle", true);
            }

            if (normal_monster_name == "goblin")
            {
                goblin_SkeletonAnimation.skeleton.SetToSetupPose();
                goblin_SkeletonAnimation.state.SetAnimation(0, "idle", true);
            }
        }

        // During intro steps 2 to 4 the king body is forced into idle regardless of which enemy
        // was handled above.
        if(game_manager.intro_chk == 2 || game_manager.intro_chk == 3 || game_manager.intro_chk == 4)
        {
            boss_king_SkeletonAnimation.skeleton.SetToSetupPose();
            boss_king_SkeletonAnimation.state.ClearTracks();
            boss_king_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }

    }

    /// <summary>
    /// Plays the current enemy's attack clip and queues its idle; for bosses outside a command
    /// window this also opens a new command window.
    /// </summary>
    public void monster_attack()
    {
        // Under manual control with no auto-play history, an active summon is hidden when the
        // enemy attacks.
        if (game_manager.summon_active_bool)
        {
            if (game_manager.auto_play == false)
            {
                if (auto_play_true_chk == false)
                {
                    player_spine_player_act.summon_hide();
                }
            }
        }

        // Boss vs normal is decided by stage_sub_num == 5 here, not by now_monster_num.
        if (game_manager.stage_sub_num == 5)
        {
            if (boss_name == "king")
            {
                boss_king_SkeletonAnimation.state.ClearTracks();
                //보스 공격.
                // 한판 승부.

                if (boss_big_attack)
                {
                    boss_king_SkeletonAnimation.state.SetAnimation(0, "attack_2", false);
                }
                else
                {
                    boss_king_SkeletonAnimation.state.SetAnimation(0, "attack_1", false);
                }
                boss_king_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }
            if (boss_name == "mammon" || boss_name == "ares" || boss_name == "lilith")
            {
                boss_devil_SkeletonAnimation.state.ClearTracks();
                //보스 공격.
                // 한판 승부.

                if (boss_big_attack)
                {
                    boss_devil_SkeletonAnimation.state.SetAnimation(0, "attack_2", false);
                }
                else
                {
                    boss_devil_SkeletonAnimation.state.SetAnimation(0, "attack_1", false);
                }
                boss_devil_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }

            if (boss_name == "stone")
            {
                //보스공격 1..
                boss_2_SkeletonAnimation.state.ClearTracks();
                // 한판 승부.

                if (boss_big_attack)
                {
                    boss_2_SkeletonAnimation.state.SetAnimation(0, "attack_2", false);
                }
                else
                {
                    boss_2_SkeletonAnimation.state.SetAnimation(0, "attack_1", false);
                }
                boss_2_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }

            if (boss_name == "orc")
            {
                //보스공격 1..
                boss_1_SkeletonAnimation.state.ClearTracks();
                // 한판 승부.

                if (boss_big_attack)
                {
                    boss_1_SkeletonAnimation.state.SetAnimation(0, "orc_boss_attack_2", false);
                }
                else
                {
                    boss_1_SkeletonAnimation.state.SetAnimation(0, "orc_boss_attack_1", false);
                }
                boss_1_SkeletonAnimation.state.AddAnimation(0, "orc_boss_idle", true, 0);
            }

            if (boss_name == "goblin")
            {
                //보스공격 1..
                boss_1_SkeletonAnimation.state.ClearTracks();
                // 한판 승부.

                if (boss_big_attack)
                {
                    boss_1_SkeletonAnimation.state.SetAnimation(0, "g_boss_attack_2", false);
                }
                else
                {
                    boss_1_SkeletonAnimation.state.SetAnimation(0, "g_boss_attack_1", false);
                }
                boss_1_SkeletonAnimation.state.AddAnimation(0, "g_boss_idle", true, 0);
            }

            if (boss_name == "orge")
            {
                //보스공격 1..
                boss_3_SkeletonAnimation.state.ClearTracks();
                // 한판 승부.

                if (boss_big_attack)
                {
                    boss_3_SkeletonAnimation.state.SetAnimation(0, "attack_2", false);
                }
                else
                {
                    boss_3_SkeletonAnimation.state.SetAnimation(0, "attack_1", false);
                }
                boss_3_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }

            if (boss_name == "wolf")
            {
                //보스공격 1..
                boss_4_SkeletonAnimation.state.ClearTracks();
                // 한판 승부.

                if (boss_big_attack)
                {
                    // During a heavy attack, boss_4 kinds tagged turtleman, lizardman or ent use
                    // "attack_3"; the wolf skins use "attack_2".
                    if (monster_what == "turtleman" || monster_what == "lizardman" || monster_what == "ent")
                    {
                        boss_4_SkeletonAnimation.state.SetAnimation(0, "attack_3", false);
                    }
                    else
                    {
                        boss_4_SkeletonAnimation.state.SetAnimation(0, "attack_2", false);
                    }
                    
                }
                else
                {
                    boss_4_SkeletonAnimation.state.SetAnimation(0, "attack_1", false);
                }
                boss_4_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }


            // A normal boss attack under manual play opens the next command window; a heavy attack
            // does not, so windows do not chain into each other.
            if (boss_big_attack == false)
            {
                if (game_manager.auto_play == false)
                {
                    if (auto_play_true_chk == false)
                    {
                        StartCoroutine(command_attack_start());
                    }
                }
            }
        }
        else
        {
            if (normal_monster_name == "slime")
            {
                //몬스터공격 1
                //기본 슬라임 몬스터 공격.
                slime_SkeletonAnimation.state.ClearTracks();
                slime_SkeletonAnimation.state.SetAnimation(0, "atk", false);
                slime_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }

            if (normal_monster_name == "goblin")
            {
                //몬스터공격 1
                goblin_SkeletonAnimation.state.ClearTracks();
                // Goblin-body kinds pick their clip from monster_what, with one shared clip for
                // every untagged kind.
                if (monster_what == "orc_soldier")
                {
                    goblin_SkeletonAnimation.state.SetAnimation(0, "orc_s_attack", false);
                }
                else if (monster_what == "thief")
                {
                    goblin_SkeletonAnimation.state.SetAnimation(0, "g_t_attck", false);
                }
                else
                {
                    goblin_SkeletonAnimation.state.SetAnimation(0, "g_w_s_attack", false);
                }

                goblin_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);

            }
        }
    }

    /// <summary>
    /// Plays the hurt clip on the current enemy and queues its idle; bosses also have a 1-in-6
    /// chance of a hit sound, since Range(1, 7) yields 1 to 6.
    /// </summary>
    public void monster_damage()
    {
        if (game_manager.stage_sub_num == 5)
        {
            ran_boss_hit_sound = UnityEngine.Random.Range(1, 7);
            if (ran_boss_hit_sound == 1)
            {
                sound_script.sound_singleton.kill_play();
            }

            if (boss_name == "king")
            {
                boss_king_SkeletonAnimation.state.ClearTracks();
                //어포처 몬스터. 데미지 받는 모션.
                boss_king_SkeletonAnimation.state.SetAnimation(0, "damage", false);
                boss_king_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }
            else if (boss_name == "mammon" || boss_name == "ares" || boss_name == "lilith")
            {
                boss_devil_SkeletonAnimation.state.ClearTracks();
                //악마 몬스터. 데미지 받는 모션.
                boss_devil_SkeletonAnimation.state.SetAnimation(0, "damage", false);
                boss_devil_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }
            else if (boss_name == "stone")
            {
                boss_2_SkeletonAnimation.state.ClearTracks();
                // 바위 몬스터. 데미지 받는 모션.
                boss_2_SkeletonAnimation.state.SetAnimation(0, "damage", false);
                boss_2_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }

            else if (boss_name == "orc")
            {
                boss_1_SkeletonAnimation.state.ClearTracks();
                //오크 몬스터. 데미지 받는 모션.
                boss_1_SkeletonAnimation.state.SetAnimation(0, "orc_boss_dmg", false);
                boss_1_SkeletonAnimation.state.AddAnimation(0, "orc_boss_idle", true, 0);
            }

            else if (boss_name == "goblin")
            {
                boss_1_SkeletonAnimation.state.ClearTracks();
                //고블린 몬스터. 데미지 받는 모션.
                boss_1_SkeletonAnimation.state.SetAnimation(0, "g_boss_dmg", false);
                boss_1_SkeletonAnimation.state.AddAnimation(0, "g_boss_idle", true, 0);
            }

            else if (boss_name == "orge")
            {
                boss_3_SkeletonAnimation.state.ClearTracks();
                //몬스터. 데미지 받는 모션.
                boss_3_SkeletonAnimation.state.SetAnimation(0, "dmg", false);
                boss_3_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }

            else if (boss_name == "wolf")
            {
                boss_4_SkeletonAnimation.state.ClearTracks();
                //몬스터. 데미지 받는 모션.
                boss_4_SkeletonAnimation.state.SetAnimation(0, "dmg", false);
                boss_4_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }
        }
        else
        {
            if (normal_monster_name == "slime")
            {
                slime_SkeletonAnimation.state.ClearTracks();
                //어포처 몬스터. 데미지 받는 모션.
                slime_SkeletonAnimation.state.SetAnimation(0, "dmg", false);
                slime_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }

            if (normal_monster_name == "goblin")
            {
                goblin_SkeletonAnimation.state.ClearTracks();
                //어포처 몬스터. 데미지 받는 모션.
                goblin_SkeletonAnimation.state.SetAnimation(0, "dmg", false);
                goblin_SkeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            }
        }
    }

    /// <summary>
    /// Clears the portrait to sprite 0 and sets the battle UI's attack x position to 60.
    /// </summary>
    public void monster_face_empty()
    {
        monster_face_Image.sprite = monster_face_sprite_script.sprite_img[0];
        battle_ui_script.monstart_attack_x_pos = 60f;
    }

    /// <summary>
    /// Handles a boss kill: turns auto-play off while remembering through auto_play_true_chk that
    /// it had been on, clears the rush and any open command window, and plays the death clip with
    /// nothing queued after it.
    /// </summary>
    public void boss_die()
    {
        if(game_manager.auto_play == true)
        {
            auto_play_true_chk = true;
        }
        game_manager.auto_play = false;
        
        rush_atk_bool = false;
        command_attack_active_bool = false;
        sound_script.sound_singleton.boss_kill_play();

        if (boss_name == "king")
        {
            boss_king_SkeletonAnimation.state.ClearTracks();
            boss_king_SkeletonAnimation.state.SetAnimation(0, "die", false);
        }
        else if (boss_name == "mammon" || boss_name == "ares" || boss_name == "lilith")
        {
            boss_devil_SkeletonAnimation.state.ClearTracks();
            boss_devil_SkeletonAnimation.state.SetAnimation(0, "die", false);
        }

        else if (boss_name == "stone")
        {
            boss_2_SkeletonAnimation.state.ClearTracks();
            boss_2_SkeletonAnimation.state.SetAnimation(0, "die", false);
        }

        else if (boss_name == "orc")
        {
            boss_1_SkeletonAnimation.state.ClearTracks();
            boss_1_SkeletonAnimation.state.SetAnimation(0, "orc_boss_die", false);
        }

        else if (boss_name == "goblin")
        {
            boss_1_SkeletonAnimation.state.ClearTracks();
            boss_1_SkeletonAnimation.state.SetAnimation(0, "g_boss_die", false);
        }

        else if (boss_name == "orge")
        {
            boss_3_SkeletonAnimation.state.ClearTracks();
            boss_3_SkeletonAnimation.state.SetAnimation(0, "die", false);
        }
        else if (boss_name == "wolf")
        {
            boss_4_SkeletonAnimation.state.ClearTracks();
            boss_4_SkeletonAnimation.state.SetAnimation(0, "die", false);
        }
    }

    /// <summary>
    /// Shifts the devil body 100 units left.
    /// </summary>
    public void lilith_pos_x_left()
    {
        boss_devil_obj.transform.position = new Vector3(boss_devil_obj.transform.position.x - 100f, boss_devil_obj.transform.position.y, boss_devil_obj.transform.position.z);
    }

    /// <summary>
    /// Plays the devil body's groggy clip once on track 0, replacing whatever was running.
    /// </summary>
    public void devil_groggy()
    {
        boss_devil_SkeletonAnimation.state.SetAnimation(0, "groggy", false);
    }

    public void devil_die()
    {
        boss_devil_SkeletonAnimation.state.SetAnimation(0, "die", false);
    }

    /// <summary>
    /// Starts the fade-out of the devil body.
    /// </summary>
    public void devil_hide()
    {
        StartCoroutine(devil_hide_corou());
    }

    /// <summary>
    /// Steps alpha from 1 to 0 in ten steps of 0.1 with a 0.1 s wait after each; WaitForSeconds
    /// uses scaled time, so at timeScale 0.1 the fade takes ten times longer.
    /// </summary>
    IEnumerator devil_hide_corou()
    {
        boss_devil_SkeletonAnimation.skeleton.a = 1;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.9f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.8f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.7f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.6f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.5f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.4f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.3f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.2f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0.1f;
        yield return new WaitForSeconds(0.1f);
        boss_devil_SkeletonAnimation.skeleton.a = 0f;
        yield return new WaitForSeconds(0.1f);
        // The body is hidden first and alpha restored to 1 afterwards, so the next time it is
        // shown it is fully visible.
        boss_devil_obj.SetActive(false);
        boss_devil_SkeletonAnimation.skeleton.a = 1;
    }

    /// <summary>
    /// Opens a command window for a boss attack; it waits in scaled time and then shows the panel,
    /// and in the usual path also slows the game to a tenth of its speed.
    /// </summary>
    IEnumerator command_attack_start()
    {
        // Each window drains faster by 0.5: the first after a new boss runs at 3.0, and after
        // eight windows the speed reaches the 6.5 cap.
        command_attack_time_bar_speed += 0.5f;
        if(command_attack_time_bar_speed >= 6.5f)
        {
            command_attack_time_bar_speed = 6.5f;
        }

        //보스 몬스터가 첫 공격
        if (game_manager.intro_chk == 2)
        {
            yield return new WaitForSeconds(0.5f);
            event_manager_event_script.big_attack_info();
            game_manager_obj_game_manager.command_attack_command_set();

            boss_big_attack = true;
            command_attack_active_bool = true;
            bg_black_skill_SpriteRenderer.color = new Color(1, 1, 1, 1);
            command_attack_y_pos = 0;
        }

        // The intro path has already set the target to 0, so this block only runs outside it.
        if (command_attack_y_pos != 0)
        {
            // command_start is held false for the 0.5 s wait and set true again before the window
            // opens.
            game_manager.command_start = false;
            yield return new WaitForSeconds(0.5f);
            game_manager.command_start = true;

            // No window opens if the player is already out of health.
            if (battle_ui_script.player_hp_percent > 0)
            {
                game_manager_obj_game_manager.command_attack_command_set();

                boss_big_attack = true;
                command_attack_active_bool = true;
                bg_black_skill_SpriteRenderer.color = new Color(1, 1, 1, 1);

                // Records the unscaled time at which the window opened.
                real_time_chk = real_time;

                command_attack_y_pos = 0;

                // Slowing time to 0.1 switches Update to its big-attack branch, which slides the
                // panel in and drains the bar until command_success or command_failed restores 1.
                Time.timeScale = 0.1f;
            }
        }
    }
}
