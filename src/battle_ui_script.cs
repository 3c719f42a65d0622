/*
 * Runs the battle HUD: the fever gauge, player and monster HP bars, the EXP bar and level text,
 * and a damage bar whose creep to the right sets when the monster attacks. Other scripts report
 * events through the public methods. fever_plus and fever_minus change the gauge and the damage
 * bar, fever_minus also takes player HP, and the monster and EXP setters update the target values.
 * FixedUpdate eases the on-screen bars toward those targets each step. State is shared through
 * static fields such as fever_num, fever_bool, the HP values and monstart_attack_x_pos, which
 * other classes read and write. Two coroutines take turns to pulse a warning overlay while the
 * damage bar is near its end.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class battle_ui_script : MonoBehaviour
{
	public home_ui_script bg_home_ui_script;
    public game_manager game_manager_game_manager;
    public sword_script sword_manager_sword_script;
    public effect_script effect_manager_effect_script;
    public monster_script monster_set_monster_script;
    public player_act player_spine_player_act;

    /// <summary>
    /// Fever gauge value. fever_plus raises it by 1 and fever_minus lowers it by 15 outside fever.
    /// Fever begins at exactly 100 and drains while active, and any value below 0 ends fever on the
    /// next fixed step.
    /// </summary>
    public static float fever_num;
    public static bool fever_bool;
    public game_manager game_manage_script;
    public GameObject fever_bar_obj;

    /// <summary>
    /// Current HP values, read and written by other classes as well as here.
    /// </summary>
    public static long hp_player_now, hp_monster_now;
    public GameObject hp_bar_player_obj;
    public GameObject hp_bar_monster_obj;
    public Text hp_player_text_Text;
    public Text hp_monster_text_Text;
    public Text hp_player_text_p_Text;
    public Text hp_monster_text_p_Text;
    public Text exp_text_Text;
    public GameObject exp_bar_obj;
    public Text lv_text_Text;
    /// <summary>
    /// Target x for the EXP bar, which FixedUpdate eases toward. It is -185 + percent * 117, or
    /// -172 at the level cap.
    /// </summary>
    float exp_bar_x_pos;

    public GameObject damage_bar_obj;
    public Image command_1_1_Image, command_1_2_Image, command_1_3_Image, command_1_4_Image, command_1_5_Image, command_1_6_Image;
    public sprite_script command_1_1_sprite_script;
    public Image command_2_1_Image, command_2_2_Image, command_2_3_Image, command_2_4_Image, command_2_5_Image, command_2_6_Image;
    public sprite_script command_2_1_sprite_script;
    public CircleCollider2D command_2_1_CircleCollider2D;
    public CircleCollider2D command_2_2_CircleCollider2D;
    public CircleCollider2D command_2_3_CircleCollider2D;
    public CircleCollider2D command_2_4_CircleCollider2D;
    public CircleCollider2D command_2_5_CircleCollider2D;
    public CircleCollider2D command_2_6_CircleCollider2D;

    public SpriteRenderer bg_black_skill_SpriteRenderer;
    /// <summary>
    /// One cached wait of 0.03 s, reused by both warning coroutines and by monster_die so no new
    /// object is made per yield.
    /// </summary>
    WaitForSeconds wait_monster_bar_die_sec;

    public Image damage_bar_warning_Image;
    public Image bg_alert_Image;

	/// <summary>
	/// Resets the static battle state, because statics keep their values between scene loads. The
	/// wait object is built before the coroutine starts, since that coroutine yields it at once.
	/// </summary>
	void Start()
	{
        fever_num = 0;
        fever_bool = false;
        monster_hp_percent = 1;
        player_hp_percent = 1;
        exp_percent = 1;
        wait_monster_bar_die_sec = new WaitForSeconds(0.03f);
        lv_text_Text.text = "Lv." + game_manager.player_level;
        // 68 is the left end of the damage bar's track. A monster attack fires when it reaches
        // 185.
        monstart_attack_x_pos = 68.0f;
        StartCoroutine(damage_bar_warning_corou_show());
	}
	
	/// <summary>
	/// Time.deltaTime read inside FixedUpdate returns the fixed step, so every rate below is per
	/// second of game time.
	/// </summary>
	void FixedUpdate()
	{
        // A negative gauge ends fever. If fever was active, both command rows snap back to their
        // starting layout.
        if(fever_num < 0)
        {
            if(fever_bool)
            {
                set_command_line_up();
            }
            fever_bool = false;
            fever_num = 0;
        }
        if(!fever_bool)
        {
            // Outside fever, the gauge scale eases toward fever_num with a lerp factor of five
            // times the step.
            fever_bar_obj.transform.localScale = new Vector2(Mathf.Lerp(fever_bar_obj.transform.localScale.x, fever_num, Time.deltaTime * 5.0f), fever_bar_obj.transform.localScale.y);
        }
        else
        {
            // During fever, all twelve command images are forced to sprite index 2 on every step.
            // This overrides any sprite other code sets on them meanwhile.
            command_1_1_Image.sprite = command_1_1_sprite_script.sprite_img[2];
            command_1_2_Image.sprite = command_1_1_sprite_script.sprite_img[2];
            command_1_3_Image.sprite = command_1_1_sprite_script.sprite_img[2];
            command_1_4_Image.sprite = command_1_1_sprite_script.sprite_img[2];
            command_1_5_Image.sprite = command_1_1_sprite_script.sprite_img[2];
            command_1_6_Image.sprite = command_1_1_sprite_script.sprite_img[2];

            command_2_1_Image.sprite = command_2_1_sprite_script.sprite_img[2];
            command_2_2_Image.sprite = command_2_1_sprite_script.sprite_img[2];
            command_2_3_Image.sprite = command_2_1_sprite_script.sprite_img[2];
            command_2_4_Image.sprite = command_2_1_sprite_script.sprite_img[2];
            command_2_5_Image.sprite = command_2_1_sprite_script.sprite_img[2];
            command_2_6_Image.sprite = command_2_1_sprite_script.sprite_img[2];

            if (!player_act.player_go_right_bool)
            {
                // Drains at 100 / (fever_time + fever_time_bonus) per second, so a full gauge
                // lasts that many seconds. For example, 8 + 2 gives 10 per second and a 10 s
                // fever. The drain pauses while player_go_right_bool is set, and the scale is set
                // directly, not eased.
                fever_num += Time.deltaTime * (100.0f / (game_manager.fever_time + game_manager.fever_time_bonus) * -1.0f);
                fever_bar_obj.transform.localScale = new Vector2(fever_num, fever_bar_obj.transform.localScale.y);
            }
        }

        if(game_manager.intro_chk != 2)
        {
            // Fades the dark skill overlay toward transparent, except while intro_chk is 2.
            bg_black_skill_SpriteRenderer.color = new Color(1, 1, 1, Mathf.Lerp(bg_black_skill_SpriteRenderer.color.a, 0f, Time.deltaTime));
        }

        // Full monster HP puts the bar at x 70 and zero HP at 190. With a lerp factor of 100 ×
        // step, t usually reaches 1 and Lerp clamps it, so the bar jumps straight to its target.
        monster_hp_bar_x_pos = 190.0f - (monster_hp_percent * 120.0f);
        hp_bar_monster_obj.transform.localPosition = new Vector2(Mathf.Lerp(hp_bar_monster_obj.transform.localPosition.x, monster_hp_bar_x_pos, Time.deltaTime * 100.0f), hp_bar_monster_obj.transform.localPosition.y);

        // Player bar mirrors the monster bar: x -70 at full HP, -190 at zero.
        player_hp_bar_x_pos = -190.0f + (player_hp_percent * 120.0f);
        hp_bar_player_obj.transform.localPosition = new Vector2(Mathf.Lerp(hp_bar_player_obj.transform.localPosition.x, player_hp_bar_x_pos, Time.deltaTime * 10.0f), hp_bar_player_obj.transform.localPosition.y);

        exp_bar_obj.transform.localPosition = new Vector2(Mathf.Lerp(exp_bar_obj.transform.localPosition.x, exp_bar_x_pos, Time.deltaTime * 10.0f), exp_bar_obj.transform.localPosition.y);

        // Normal battle. The damage bar gains 25 units per second, so the trip from 68 to 185
        // takes (185 - 68) / 25 = 4.68 s before monster_attack runs and the bar resets.
        if(game_manager.intro_chk >= 2)
        {
            if(game_manager.command_start && !game_manager.auto_play && player_hp_percent > 0f && monster_hp_percent > 0f && !monster_script.boss_big_attack
                && player_act.battle_ready != 5)
            {
                if(monstart_attack_x_pos >= 185.0f)
                {
                    monstart_attack_x_pos = 68.0f;
                    monster_attack();
                }
                else if(!player_act.player_go_right_bool)
                {
                    monstart_attack_x_pos += Time.deltaTime * 25.0f;
                    damage_bar_obj.transform.localPosition = new Vector2(monstart_attack_x_pos, damage_bar_obj.transform.localPosition.y);
                }
            }

            else if(game_manager.auto_play && game_manager.stage_sub_num == 5 && !player_act.player_go_right_bool)
            {
                if(monstart_attack_x_pos >= 185.0f)
                {
                    monstart_attack_x_pos = 68.0f;
                    monster_attack();
                }
                else if(game_manager.command_start)
                {
                    monstart_attack_x_pos += Time.deltaTime * 25.0f;
                    damage_bar_obj.transform.localPosition = new Vector2(monstart_attack_x_pos, damage_bar_obj.transform.localPosition.y);
                }
            }

            else
            {
                // When no branch applies, the bar is held where it is.
                damage_bar_obj.transform.localPosition = new Vector2(monstart_attack_x_pos, damage_bar_obj.transform.localPosition.y);
            }
        }

        else
        {

            // Intro phase: flags set from outside drive the bars. The damage bar runs right until
            // it passes 300, then clears its own flag.
            if (intro_monster_damage_bar_minus)
            {
                monstart_attack_x_pos += Time.deltaTime * 25.0f;

                damage_bar_obj.transform.localPosition = new Vector2(monstart_attack_x_pos, damage_bar_obj.transform.localPosition.y);

                if (monstart_attack_x_pos > 300.0f)
                {
                    intro_monster_damage_bar_minus = false;
                }
            }
            else
            {
                damage_bar_obj.transform.localPosition = new Vector2(monstart_attack_x_pos, damage_bar_obj.transform.localPosition.y);
            }

            if(intro_fever_bar_plus)
            {
                // Adds 0.3 per fixed step with no upper bound. The fever trigger lives only in
                // fever_plus, so this growth alone never starts fever.
                fever_num += 0.3f;
            }
            else
            {
                fever_num = 0;
                fever_bar_obj.transform.localScale = new Vector2(0, fever_bar_obj.transform.localScale.y);
            }
        }
    }


    /// <summary>
    /// Every 0.03 s while the damage bar is at 150 or more and the monster has HP, raises both
    /// overlays' alpha by 0.08. At 0.5 or more it hands over to the hide coroutine and exits. From
    /// zero, seven steps reach 0.56 and the next tick switches. Only one of the pair runs at a
    /// time, because each starts the other just before breaking.
    /// </summary>
    IEnumerator damage_bar_warning_corou_show()
    {
        while(true)
        {
            yield return wait_monster_bar_die_sec;

            if(monstart_attack_x_pos >= 150.0f && hp_monster_now > 0)
            {
                if(damage_bar_warning_Image.color.a >= 0.5f)
                {
                    StartCoroutine(damage_bar_warning_corou_hide());
                    break;
                }

                damage_bar_warning_Image.color = new Color(1, 1, 1, damage_bar_warning_Image.color.a + 0.08f);
                bg_alert_Image.color = new Color(1, 1, 1, bg_alert_Image.color.a + 0.08f);
            }
            else
            {
                // Away from the danger zone, both overlays are cleared at once.
                damage_bar_warning_Image.color = new Color(1, 1, 1, 0);
                bg_alert_Image.color = new Color(1, 1, 1, 0);
            }
        }
    }

    /// <summary>
    /// Fades both overlays by 0.08 per tick whatever the bar's position, then restarts the show
    /// loop once the warning alpha is 0.01 or less.
    /// </summary>
    IEnumerator damage_bar_warning_corou_hide()
    {
        while (true)
        {
            yield return wait_monster_bar_die_sec;

            if (damage_bar_warning_Image.color.a <= 0.01f)
            {
                StartCoroutine(damage_bar_warning_corou_show());
                break;
            }

            damage_bar_warning_Image.color = new Color(1, 1, 1, damage_bar_warning_Image.color.a - 0.08f);
            bg_alert_Image.color = new Color(1, 1, 1, bg_alert_Image.color.a - 0.08f);
        }
    }


    public GameObject command_set_1_obj;
    public GameObject command_set_1_1_obj;
    public GameObject command_set_1_2_obj;
    public GameObject command_set_1_3_obj;
    public GameObject command_set_1_4_obj;
    public GameObject command_set_1_5_obj;
    public GameObject command_set_1_6_obj;
    public GameObject command_set_2_obj;
    public GameObject command_set_2_1_obj;
    public GameObject command_set_2_2_obj;
    public GameObject command_set_2_3_obj;
    public GameObject command_set_2_4_obj;
    public GameObject command_set_2_5_obj;
    public GameObject command_set_2_6_obj;

    /// <summary>
    /// Intro flags set by other scripts and read in FixedUpdate's intro branch.
    /// </summary>
    public static bool intro_monster_damage_bar_minus;
    public static bool intro_fever_bar_plus;

    /// <summary>
    /// Zeroes both row containers and game_manager's matching x values. It then lays out six slots
    /// per row, 74 units apart from 100 units off centre: row 1 from -100 to -470, row 2 mirrored
    /// from 100 to 470.
    /// </summary>
    void set_command_line_up()
    {
        game_manager.command_now_x_pos_1 = 0;
        command_set_1_obj.transform.localPosition = new Vector3(game_manager.command_now_x_pos_1, command_set_1_obj.transform.localPosition.y, 0);
        game_manager.command_now_x_pos_2 = 0;
        command_set_2_obj.transform.localPosition = new Vector3(game_manager.command_now_x_pos_2, command_set_2_obj.transform.localPosition.y, 0);

        command_set_1_1_obj.transform.localPosition = new Vector3(-100, 0, 0);
        command_set_1_2_obj.transform.localPosition = new Vector3(-174, 0, 0);
        command_set_1_3_obj.transform.localPosition = new Vector3(-248, 0, 0);
        command_set_1_4_obj.transform.localPosition = new Vector3(-322, 0, 0);
        command_set_1_5_obj.transform.localPosition = new Vector3(-396, 0, 0);
        command_set_1_6_obj.transform.localPosition = new Vector3(-470, 0, 0);

        command_set_2_1_obj.transform.localPosition = new Vector3(100, 0, 0);
        command_set_2_2_obj.transform.localPosition = new Vector3(174, 0, 0);
        command_set_2_3_obj.transform.localPosition = new Vector3(248, 0, 0);
        command_set_2_4_obj.transform.localPosition = new Vector3(322, 0, 0);
        command_set_2_5_obj.transform.localPosition = new Vector3(396, 0, 0);
        command_set_2_6_obj.transform.localPosition = new Vector3(470, 0, 0);
    }

    /// <summary>
    /// Adds one gauge point unless fever or auto play is on, then pushes the damage bar back 3
    /// units.
    /// </summary>
    public void fever_plus()
    {
        if (!fever_bool && !game_manager.auto_play)
        {
            fever_num += 1.0f;
        }

        // Exact equality is used, so fever starts only when the count lands on exactly 100. Each
        // call adds 1.0 unless fever is active or auto play is on; float drift from the per-frame
        // drain or the intro increments would skip the trigger. A fever already running, whose
        // gauge still reads 100, does not start again.
        if (!fever_bool && fever_num == 100.0f)
        {
            sound_script.sound_singleton.fever_start_play();
            fever_bool = true;
            fever_start();
        }

        // The bar never goes below 68: at 70 it snaps to 68, at 100 it moves to 97.
        if(monstart_attack_x_pos < 71.0f)
        {
            monstart_attack_x_pos = 68.0f;
        }
        else
        {
            monstart_attack_x_pos += -3.0f;
        }
        
        damage_bar_obj.transform.localPosition = new Vector2(monstart_attack_x_pos, damage_bar_obj.transform.localPosition.y);
    }
    
    /// <summary>
    /// Outside fever, costs 15 gauge points. It then subtracts damage_num_script.damage_ran from
    /// player HP and plays either the damage or the death animation.
    /// </summary>
    public void fever_minus()
    {
        // In intro stage 4, the second call zeroes HP before damage is taken, so with non-negative
        // damage the death branch runs.
        if (game_manager.intro_chk == 4)
        {
            intro_player_hp_0_count++;
            if(intro_player_hp_0_count == 2)
            {
                hp_player_now = 0;
            }
        }

        if (!fever_bool)
        {
			// This can drive the gauge negative. FixedUpdate then clamps it to 0 on the next step.
			fever_num += -15.0f;
		}

		hp_player_now -= damage_num_script.damage_ran;

		if (hp_player_now <= 0) {
			player_spine_player_act.player_die_ani ();
			player_hp_percent = 0;
			// Clearing command_start stops the damage bar in FixedUpdate's normal branch.
			game_manager.command_start = false;
		}
        else {
            // A survived hit pushes the damage bar back 30 units, with 68 as the floor. For
            // example, 90 would give 60 and is raised to 68.
            monstart_attack_x_pos += -30.0f;
            if (monstart_attack_x_pos < 68.0f)
            {
                monstart_attack_x_pos = 68.0f;
            }
            player_spine_player_act.player_damage_ani ();
		}

		// Runs after both branches so the text and the bar target reflect the new HP.
		hp_player_set ();
    }

    int intro_player_hp_0_count;


    /// <summary>
    /// Switches to command set 2, applies the fever sprites and enables all six row-2 colliders. It
    /// then plays the slow-motion effect and realigns both rows.
    /// </summary>
    void fever_start() // 필살기 나감
    {
        game_manager.command_now_num = 2;

        command_1_1_Image.sprite = command_1_1_sprite_script.sprite_img[2];
        command_1_2_Image.sprite = command_1_1_sprite_script.sprite_img[2];
        command_1_3_Image.sprite = command_1_1_sprite_script.sprite_img[2];
        command_1_4_Image.sprite = command_1_1_sprite_script.sprite_img[2];
        command_1_5_Image.sprite = command_1_1_sprite_script.sprite_img[2];
        command_1_6_Image.sprite = command_1_1_sprite_script.sprite_img[2];

        command_2_1_Image.sprite = command_2_1_sprite_script.sprite_img[2];
        command_2_2_Image.sprite = command_2_1_sprite_script.sprite_img[2];
        command_2_3_Image.sprite = command_2_1_sprite_script.sprite_img[2];
        command_2_4_Image.sprite = command_2_1_sprite_script.sprite_img[2];
        command_2_5_Image.sprite = command_2_1_sprite_script.sprite_img[2];
        command_2_6_Image.sprite = command_2_1_sprite_script.sprite_img[2];

        command_2_1_CircleCollider2D.enabled = true;
        command_2_2_CircleCollider2D.enabled = true;
        command_2_3_CircleCollider2D.enabled = true;
        command_2_4_CircleCollider2D.enabled = true;
        command_2_5_CircleCollider2D.enabled = true;
        command_2_6_CircleCollider2D.enabled = true;

        StartCoroutine(fever_start_effect());
        set_command_line_up();
    }

    /// <summary>
    /// Darkens the overlay to 0.7 alpha. FixedUpdate fades it back out unless intro_chk is 2.
    /// </summary>
    public void summon_start_effect() 
    {
        bg_black_skill_SpriteRenderer.color = new Color(1, 1, 1, 0.7f);

        effect_manager_effect_script.summon_effect_show();
    }

    IEnumerator fever_start_effect()
    {
        // WaitForSeconds uses scaled time, so at a time scale of 0.02 the 0.03 s wait lasts about
        // 0.03 / 0.02 = 1.5 s of real time.
        Time.timeScale = 0.02f;
        effect_manager_effect_script.fever_text_show();
        bg_black_skill_SpriteRenderer.color = new Color(1, 1, 1, 0.7f);

        yield return new WaitForSeconds(0.03f);

        effect_manager_effect_script.FX_item_get_play();
        Time.timeScale = 1.0f;
        effect_script.fever_bool = false;
    }

    #region 경험치/접두사 넣으면 뒤에 스트링 생김
    /// <summary>
    /// Threshold is 2*L^3 scaled by 0.8*L, plus 39: about 1.6*L^4 + 39. At level 10 that is 2000 *
    /// 8 + 39 = 16039. The float factors lose precision once the product grows large, and from
    /// about level 48900 it is held at 9.2e18, within the range of a long.
    /// </summary>
    public void next_exp_set()
    {
        // Casting the first factor to long keeps the level cube from overflowing int. The * 2f
        // then turns the product into a float.
        next_exp = (long)((long)game_manager.player_level * game_manager.player_level * game_manager.player_level * 2f);
        next_exp = (long)Mathf.Min(next_exp * (game_manager.player_level * 0.8f), 9.2e18f) + 39;
        // The 0.1 offset keeps the ratio above zero at 0 EXP.
        exp_percent = (game_manager.player_now_exp + 0.1f) / next_exp;
    }
    long next_exp;
    string player_now_exp_string;
    string next_exp_string;
    public static float exp_percent;

    /// <summary>
    /// Handles one level-up per call. Surplus EXP comes back negative, and the sign flip at the end
    /// recurses, so large gains climb several levels in turn.
    /// </summary>
    public void player_exp_set()
    {
        lv_text_Text.text = "Lv." + game_manager.player_level;
        // From level 50000 on, only the cap text is shown and the EXP bar is pinned.
        if (game_manager.player_level >= 50000) {
            lv_text_Text.text = "Lv.50000";
            exp_text_Text.text = "MAX LEVEL";
            exp_bar_x_pos = -172.0f;
        }
        else
        {
            next_exp_set();

            if ((exp_percent * 100.0f) >= 100.0f)
            {
                exp_percent = 1.0f;
                // At or over the threshold this gives zero or less. For example, a threshold of
                // 16039 with 16100 EXP gives -61, which becomes 61 at the next level through the
                // flip below.
                game_manager.player_now_exp = next_exp - game_manager.player_now_exp;
                game_manager.player_level++;
                lv_text_Text.text = "Lv." + game_manager.player_level;

                next_exp_set();

                // The bar is snapped to the far left so it refills from empty instead of sliding
                // back.
                exp_bar_obj.transform.localPosition = new Vector2(-376.0f, exp_bar_obj.transform.localPosition.y);
                // Makes the hp_player_set below refill HP, after the sword_script totals are
                // recomputed, so the refill uses the max HP current at that point.
                level_up_hp_full = true;
                sword_manager_sword_script.item_total_set();
                sword_manager_sword_script.player_hp_total_set();
                sword_manager_sword_script.damage_total_set();
                hp_player_set();
                effect_manager_effect_script.level_up_effect_show();
                sound_script.sound_singleton.level_up_play();
                game_manager.stat_total++;
                bg_home_ui_script.auto_new_stat_chk();
            }

            // number_string_convert writes its result into the static game_manager.number_string,
            // so each result is copied before the next call.
            game_manager_game_manager.number_string_convert(next_exp);
            next_exp_string = game_manager.number_string;
            game_manager_game_manager.number_string_convert(game_manager.player_now_exp);
            player_now_exp_string = game_manager.number_string;

            // A negative carry shows as 0 until the recursive call below rewrites the text.
            if (game_manager.player_now_exp < 0)
            {
                player_now_exp_string = "0";
            }

            exp_text_Text.text = player_now_exp_string + "/" + next_exp_string;

            // Bar x runs from -185 at 0 % to -68 at 100 %.
            exp_bar_x_pos = -185.0f + (exp_percent * 117.0f);
        }

        if (game_manager.player_now_exp < 0)
        {
            game_manager.player_now_exp *= -1;
            player_exp_set();
        }
    }
    #endregion    

    public static float player_hp_percent;
    float player_hp_bar_x_pos;
    string player_max_hp_string;
    string hp_player_now_string;
    bool level_up_hp_full;
    /// <summary>
    /// Consumes the level-up refill flag, clamps HP to the max, then writes the HP text, the
    /// percent and the percent text.
    /// </summary>
    public void hp_player_set()
    {
        if(level_up_hp_full)
        {
            hp_player_now = game_manager.player_max_hp;
            level_up_hp_full = false;
        }

        if (hp_player_now >= game_manager.player_max_hp) 
        {
            hp_player_now = game_manager.player_max_hp;
        }

        hp_player_now_string = hp_player_now.ToString();
        game_manager_game_manager.number_string_convert(hp_player_now);
        hp_player_now_string = game_manager.number_string;

        game_manager_game_manager.number_string_convert(game_manager.player_max_hp);
        player_max_hp_string = game_manager.number_string;
        hp_player_text_Text.text = hp_player_now_string + "/" + player_max_hp_string;

        player_hp_percent = 1;
        player_hp_bar_x_pos = -140.0f;

        // The 0.1 offset keeps the percent slightly above zero at exactly 0 HP. Only negative HP
        // gives a percent at or below zero.
        player_hp_percent = (hp_player_now + 0.1f) / game_manager.player_max_hp;

        if (player_hp_percent > 1)
        {
            player_hp_percent = 1;
        }

        hp_player_text_p_Text.text = Mathf.Round((player_hp_percent * 100.0f)) + "%";

        if (player_hp_percent <= 0.0f)
        {
            hp_player_text_p_Text.text = "0%";
            hp_player_text_Text.text = "0/" + player_max_hp_string;
        }

        // Keeps a living player off 0 %. For example, 1 of 1000 HP is about 0.1 %, rounds to 0 and
        // is shown as 1 %.
        if (hp_player_text_p_Text.text == "0%" && hp_player_now > 0)
        {
            hp_player_text_p_Text.text = "1%";
        }
    }

    #region 몬스터 체력 값 설정
    float monster_hp_percent;
    public static float monster_hp_bar_x_pos;
    string hp_monster_now_string;
    string monster_max_hp_string;
    public static float dungeon_gold_drop_monster_hp_chk_1;
    float dungeon_gold_drop_monster_hp_chk_2;
    string dungeon_gold_drop_monster_hp_chk_string;
    public gold_get_script get_set_gold_get_script;
    public static float monstart_attack_x_pos;

    /// <summary>
    /// Shows placeholder text and resets the damage bar track. The HP bar is placed at x 140, and
    /// FixedUpdate then eases it toward 70, the full-HP target.
    /// </summary>
    public void hp_monster_first_set() // 채력이 마이너스인 경우 해결 자동전투중
    {
        hp_monster_text_p_Text.text = "100%";
        hp_monster_text_Text.text = "?/?";

        monstart_attack_x_pos = 68.0f;

        damage_bar_obj.transform.localPosition = new Vector2(130.0f, damage_bar_obj.transform.localPosition.y);

        monster_hp_percent = 1;

        monster_hp_bar_x_pos = 180.0f;
        hp_bar_monster_obj.transform.localPosition = new Vector2(140.0f, hp_bar_monster_obj.transform.localPosition.y);
    }

    public void hp_monster_set()
    {
        StartCoroutine(monster_die());
    }

    /// <summary>
    /// When battle_ready is 1, first shows the defeated monster at 0 % with its raw max HP. On sub
    /// stages below 5 it waits 0.03 s, then loads the next monster's full HP into the bar and
    /// texts.
    /// </summary>
    IEnumerator monster_die()
    {
        if (player_act.battle_ready == 1)
        {
            hp_monster_text_p_Text.text = "0%";
            hp_monster_text_Text.text = "0/" + monster_script.monster_hp;
        }

        if(game_manager.stage_sub_num < 5)
        {
            yield return wait_monster_bar_die_sec;
        }

        monster_hp_bar_x_pos = 180.0f;
        hp_bar_monster_obj.transform.localPosition = new Vector2(140.0f, hp_bar_monster_obj.transform.localPosition.y);

        hp_monster_now = monster_script.monster_hp;
        monster_hp_percent = (hp_monster_now + 0.1f) / monster_script.monster_hp;

        if (monster_hp_percent > 1)
        {
            monster_hp_percent = 1;
        }

        game_manager_game_manager.number_string_convert(hp_monster_now);
        hp_monster_now_string = game_manager.number_string;

        game_manager_game_manager.number_string_convert(monster_script.monster_hp);
        // Cached here and reused by monster_hp_down and hp_boss_die, so those show the right max
        // only after this has run.
        monster_max_hp_string = game_manager.number_string;
        hp_monster_text_p_Text.text = Mathf.Round((monster_hp_percent * 100.0f)) + "%";
        hp_monster_text_Text.text = hp_monster_now_string + "/" + monster_max_hp_string;
    }

    public void hp_boss_die()
    {
        hp_monster_text_p_Text.text = "0%";
        hp_monster_text_Text.text = "0/" + monster_max_hp_string;
    }

    /// <summary>
    /// Recomputes the monster percent and texts from hp_monster_now, which other code lowers before
    /// calling this.
    /// </summary>
    public void monster_hp_down()
    {
        monster_hp_percent = (hp_monster_now + 0.1f) / monster_script.monster_hp;

        if(monster_hp_percent > 1)
        {
            monster_hp_percent = 1;
        }

        game_manager_game_manager.number_string_convert(hp_monster_now);
        hp_monster_now_string = game_manager.number_string;

        hp_monster_text_p_Text.text = Mathf.Round((monster_hp_percent * 100.0f)) + "%";
        hp_monster_text_Text.text = hp_monster_now_string + "/" + monster_max_hp_string;

        // Shows 1 % while more than 1 HP remains but the rounded value would be 0 %.
        if(hp_monster_now > 1 && hp_monster_text_p_Text.text == "0%")
        {
            hp_monster_text_p_Text.text = "1%";
        }

        // In the dungeon boss fight, rounds the percent to one decimal. Each time that rounded
        // value changes, dungeon_drop is called once. For example, 87.46 gives 87.5 and a later
        // 87.44 gives 87.4, which triggers a drop.
        if(player_act.dungeon_start_boss_bool)
        {
            dungeon_gold_drop_monster_hp_chk_string = string.Format("{0:F1}", monster_hp_percent * 100.0f);
            dungeon_gold_drop_monster_hp_chk_2 = float.Parse(dungeon_gold_drop_monster_hp_chk_string);

            if (dungeon_gold_drop_monster_hp_chk_1 != dungeon_gold_drop_monster_hp_chk_2)
            {
                dungeon_gold_drop_monster_hp_chk_1 = dungeon_gold_drop_monster_hp_chk_2;
                get_set_gold_get_script.dungeon_drop();
            }
        }
    }
    #endregion

    /// <summary>
    /// Reports a miss to game_manager, then has the monster attack. FixedUpdate has already reset
    /// the position to 68, and this redraws the bar there.
    /// </summary>
    void monster_attack()
    {
        game_manage_script.miss_func();
        monster_set_monster_script.monster_attack();
        damage_bar_obj.transform.localPosition = new Vector2(monstart_attack_x_pos, damage_bar_obj.transform.localPosition.y);
    }
}
