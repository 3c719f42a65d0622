/*
 * Runs the non-player characters as Spine skeletons: they wander on their own at home, and event
 * scenes walk them in, walk them out and fade them. npc_set reads static game_manager progress
 * values (event_ok_count, intro_chk, player_level) to decide which home NPCs appear. For each one
 * it starts a coroutine chain that restarts itself: a random idle pause, then a walk of one unit
 * per step, until game_manager.battle_start moves the NPC to the hidden depth and the chain ends.
 * Most public show and go methods start a coroutine that moves one object by move_speed per
 * wait_ani_time step. Each such coroutine stops once the object's x passes an offset from
 * player_obj's current x, so the stop point follows the player. Fades step skeleton.a by hand, and
 * no method here calls StopCoroutine, so two calls that move the same object both keep acting on
 * it.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every coroutine is started on this component, not on the NPC objects. They keep running while
/// this component's GameObject is active, even after the NPC object they move has been deactivated.
/// </summary>
public class npc_script : MonoBehaviour
{
    /// <summary>
    /// All scripted movement is measured from this object. Start points, stop tests and the z of
    /// most event characters (player z minus or plus 0.01) are read from its world position on each
    /// step, not once.
    /// </summary>
    public GameObject player_obj;

    /// <summary>
    /// The home blacksmith, shown by npc_set once event_ok_count reaches 1 and moved only by the
    /// wander and work coroutines. Scripted scenes use npc_blacksmith_event_obj instead, so home
    /// and event blacksmith never share a transform.
    /// </summary>
    public GameObject npc_blacksmith_obj;
    public SkeletonAnimation npc_blacksmith_skeleton_ani;

    /// <summary>
    /// The blacksmith used only by event methods: ghost, overlab, show, go and work. Its skin is
    /// set on each show. It is deactivated by the ghost fade-out, the go-right walk and
    /// king_boss_view.
    /// </summary>
    public GameObject npc_blacksmith_event_obj;
    public SkeletonAnimation npc_blacksmith_event_skeleton_ani;

    public GameObject npc_cloth_obj;
    public SkeletonAnimation npc_cloth_skeleton_ani;

    public GameObject soldier_1_obj;
    public SkeletonAnimation soldier_1_skeleton_ani;

    /// <summary>
    /// soldier_2 is only positioned and activated by npc_set and hidden by npc_all_hide. No
    /// skeleton is kept for it and no wander chain moves it.
    /// </summary>
    public GameObject soldier_2_obj;

    public GameObject soldier_3_obj;
    public SkeletonAnimation soldier_3_skeleton_ani;

    public GameObject npc_shop_obj;
    public SkeletonAnimation npc_shop_skeleton_ani;

    public GameObject npc_friend_1_obj;
    public SkeletonAnimation npc_friend_1_skeleton_ani;

    public GameObject npc_friend_2_obj;
    public SkeletonAnimation npc_friend_2_skeleton_ani;

    public GameObject npc_friend_3_obj;
    public SkeletonAnimation npc_friend_3_skeleton_ani;

    public GameObject npc_friend_4_obj;
    public SkeletonAnimation npc_friend_4_skeleton_ani;

    public GameObject npc_friend_5_obj;
    public SkeletonAnimation npc_friend_5_skeleton_ani;

    public GameObject npc_boss_king_obj;
    public SkeletonAnimation npc_boss_king_skeleton_ani;

    public GameObject npc_people_1_obj;
    public SkeletonAnimation npc_people_1_skeleton_ani;

    public GameObject npc_people_2_obj;
    public SkeletonAnimation npc_people_2_skeleton_ani;

    public GameObject npc_people_3_obj;
    public SkeletonAnimation npc_people_3_skeleton_ani;

    public GameObject npc_people_treasure_obj;
    public SkeletonAnimation npc_people_treasure_skeleton_ani;

    public GameObject npc_orc_obj;
    public SkeletonAnimation npc_orc_skeleton_ani;

    public GameObject npc_lilith_obj;
    public SkeletonAnimation npc_lilith_skeleton_ani;

    public GameObject npc_mammon_obj;
    public SkeletonAnimation npc_mammon_skeleton_ani;

    public GameObject npc_ares_obj;
    public SkeletonAnimation npc_ares_skeleton_ani;

    public GameObject boss_king_2_obj;
    public SkeletonAnimation boss_king_2_skeleton_ani;

    public GameObject npc_wolf_obj;
    public SkeletonAnimation npc_wolf_skeleton_ani;

    public GameObject npc_ent_obj;
    public SkeletonAnimation npc_ent_skeleton_ani;

    public GameObject npc_people_ares_obj;
    public SkeletonAnimation npc_people_ares_skeleton_ani;

    /// <summary>
    /// The pets are moved but never animated here, since no SkeletonAnimation is held for them.
    /// </summary>
    public GameObject pet_heal_spine;
    public GameObject pet_magic_spine;

    public GameObject npc_boss_fire_obj;
    public SkeletonAnimation npc_boss_fire_skeleton_ani;

    /// <summary>
    /// Home NPCs walk at the two home depths and event walk-ins use the battle depth. When a battle
    /// starts, wanderers are taken out of view by setting z to the hide depth rather than by
    /// SetActive(false).
    /// </summary>
    float npc_show_home_z_pos; // -8.7f
    float npc_show_battle_z_pos; // -5.7f
    float npc_show_home_z_pos_npc; //-8.68f;
    float npc_hide_z_pos; //-100f;

    /// <summary>
    /// Pause between movement steps, 0.015 s, created once in Start and yielded by every loop.
    /// WaitForSeconds resumes on a frame after the time has passed, so at 60 frames per second each
    /// step takes one frame.
    /// </summary>
    WaitForSeconds wait_ani_time;
    /// <summary>
    /// Units moved per step by the scripted walks, 6 from Start. At no less than 0.015 s per step
    /// that is at most 400 units per second. The home wander chains step 1 unit instead.
    /// </summary>
    float move_speed;

    /// <summary>
    /// Fills the cached waits, the depth values and the home anchors, then starts npc_set. npc_set
    /// yields before its first statement, so StartCoroutine returns at once and move_speed,
    /// assigned after the call, is set before npc_set reads anything.
    /// </summary>
    void Start()
    {
        wait_01 = new WaitForSeconds(0.1f);
        wait_ani_time = new WaitForSeconds(0.015f);

        npc_show_home_z_pos = -8.7f;
        npc_show_home_z_pos_npc = -8.68f;
        npc_show_battle_z_pos = -5.7f;
        npc_hide_z_pos = -100f;

        // These start hidden; npc_set re-activates each one only if its game_manager threshold is
        // met.
        npc_blacksmith_event_obj.SetActive(false);
        npc_blacksmith_obj.SetActive(false);
        npc_shop_obj.SetActive(false);
        soldier_1_obj.SetActive(false);
        soldier_3_obj.SetActive(false);

        // Home anchors. Each wanderer walks within anchor ± 200 (blacksmith -550..-150, cloth
        // -1000..-600, shop and soldier_3 400..800, soldier_1 900..1300), and battle_start snaps
        // it back to its anchor x.
        blacksmith_x_pos_first = -350;
        npc_cloth_x_pos_first = -800;
        soldier_1_x_pos_first = 1100;
        soldier_3_x_pos_first = 600;
        npc_shop_x_pos_first = 600;

        // The people's anchors are only the x they are moved to when a battle starts. Their wander
        // limits are fixed numbers inside their own move coroutines.
        people_1_x_pos_first = -900;
        people_2_x_pos_first = -550;
        people_3_x_pos_first = 700;

        StartCoroutine(npc_set());
        move_speed = 6;
    }
    
    /// <summary>
    /// Walk timers. Each move coroutine zeroes its NPC's counter when a walk starts and ends the
    /// walk once the counter exceeds its drawn wait time. Inside FixedUpdate, Time.deltaTime
    /// returns the fixed timestep, so the counters follow game time whatever the frame rate.
    /// </summary>
    void FixedUpdate()
    {
        blacksmith_time_chk += Time.deltaTime;
        npc_cloth_time_chk += Time.deltaTime;
        soldier_1_time_chk += Time.deltaTime;
        soldier_3_time_chk += Time.deltaTime;
        npc_shop_time_chk += Time.deltaTime;

        people_1_time_chk += Time.deltaTime;
        people_2_time_chk += Time.deltaTime;
        people_3_time_chk += Time.deltaTime;

    }

    /// <summary>
    /// Public way to rerun the home setup. Chains started by an earlier call are not stopped, so if
    /// one is still running, both it and the new chain move the same NPC.
    /// </summary>
    public void npc_set_void()
    {
        StartCoroutine(npc_set());
    }

    /// <summary>
    /// Deactivates the home NPCs, the event blacksmith, soldier_2 and the orc; friends, bosses and
    /// pets are left as they are. Wander coroutines already running keep writing positions to the
    /// now inactive objects.
    /// </summary>
    public void npc_all_hide()
    {
        npc_blacksmith_event_obj.SetActive(false);
        npc_blacksmith_obj.SetActive(false);
        npc_cloth_obj.SetActive(false);
        soldier_1_obj.SetActive(false);
        soldier_2_obj.SetActive(false);
        soldier_3_obj.SetActive(false);
        npc_shop_obj.SetActive(false);
        npc_people_1_obj.SetActive(false);
        npc_people_2_obj.SetActive(false);
        npc_people_3_obj.SetActive(false);
        npc_orc_obj.SetActive(false);
    }

    /// <summary>
    /// Chooses the home NPCs from game_manager progress. event_ok_count gates the blacksmith (1),
    /// the shop (3) and soldier_1 (8). intro_chk picks the soldier layout and whether the people
    /// and soldier_3 wander, and player_level above 1 shows the people.
    /// </summary>
    IEnumerator npc_set()
    {
        // Waits 0.05 s before reading game_manager, so values assigned during the first frames are
        // already in place.
        yield return new WaitForSeconds(0.05f);

        if (game_manager.event_ok_count >= 1)
        {
            // Worked: event_ok_count 500 gives skin blacksmith_2, 1 to 497 gives blacksmith_1, and
            // 0 skips the block so the blacksmith stays inactive.
            if (game_manager.event_ok_count >= 498)
            {
                npc_blacksmith_skeleton_ani.skeleton.SetSkin("blacksmith_2");
            }
            else
            {
                npc_blacksmith_skeleton_ani.skeleton.SetSkin("blacksmith_1");
            }

            // A reset to the setup pose after SetSkin, so slots take the new skin's attachments
            // instead of keeping ones from the previous skin.
            npc_blacksmith_skeleton_ani.skeleton.SetToSetupPose();
            npc_blacksmith_obj.SetActive(true);
            // Placed at its anchor on the home depth, keeping its y, before its chain starts.
            npc_blacksmith_obj.transform.position = new Vector3(blacksmith_x_pos_first, npc_blacksmith_obj.transform.position.y, npc_show_home_z_pos);
            StartCoroutine(npc_blacksmith_home_life());
        }

        if (game_manager.event_ok_count >= 3)
        {
            npc_shop_obj.SetActive(true);
            npc_shop_obj.transform.position = new Vector3(npc_shop_x_pos_first, npc_shop_obj.transform.position.y, npc_show_home_z_pos);
            StartCoroutine(npc_shop_home_life());
        }

        if (game_manager.event_ok_count >= 8)
        {
            soldier_1_obj.SetActive(true);
            // soldier_1's anchor is restored to 1100 only here and in Start. The intro_chk < 2
            // branch below subtracts 880 from whatever value it holds at that point.
            soldier_1_x_pos_first = 1100;
            soldier_1_obj.transform.position = new Vector3(soldier_1_x_pos_first, soldier_1_obj.transform.position.y, npc_show_home_z_pos_npc);
            StartCoroutine(soldier_1_home_life());
        }

        // 클로스
        npc_cloth_obj.transform.position = new Vector3(npc_cloth_x_pos_first, npc_cloth_obj.transform.position.y, npc_show_home_z_pos);
        // The cloth NPC has no threshold: it is placed at its anchor and its chain starts on every
        // call, and the object is activated a few lines below.
        StartCoroutine(npc_cloth_home_life());

        // 마왕성 앞
        if (game_manager.intro_chk < 2)
        {
            // Worked: from anchor 1100 this gives 220, so soldier_1 wanders within 20..420 after
            // being placed at x 80. When event_ok_count is below 8 the reset to 1100 above is
            // skipped, so each further call lowers the anchor by another 880 (220, then -660).
            soldier_1_x_pos_first -= 880;
            // Placed here even if soldier_1 is inactive. This x overrides the 1100 set above, and
            // its walks use the lowered anchor while its first step moves it to the -8.7 home
            // depth.
            soldier_1_obj.transform.position = new Vector3(80, soldier_1_obj.transform.position.y, npc_show_home_z_pos);
            soldier_2_obj.transform.position = new Vector3(280, soldier_2_obj.transform.position.y, npc_show_home_z_pos);
        }
        else
        {
            // Covers intro_chk 2 and above. Worked: intro_chk 2 lands here but fails the > 2 test
            // below, so soldier_2 waits at 1530 and neither the people chains nor soldier_3 start.
            soldier_2_obj.transform.position = new Vector3(1530, soldier_2_obj.transform.position.y, npc_show_home_z_pos_npc);
        }

        // Activated only after its position is set, so when it was inactive it first appears at
        // its anchor.
        npc_cloth_obj.SetActive(true);

        // Activation does not move the people. Their chains start only in people_set, which needs
        // intro_chk above 2, so with level 2 and intro_chk 2 they stand still.
        if (game_manager.player_level > 1)
        {
            npc_people_1_obj.SetActive(true);
            npc_people_2_obj.SetActive(true);
            npc_people_3_obj.SetActive(true);
        }

        // 마왕성 뒤
        if (game_manager.intro_chk > 2)
        {
            // Skins and starts all three people chains, even when player_level left the people
            // inactive; the chains then move inactive objects.
            people_set();

            // soldier_3 is not placed: it starts from its current x. Its anchor 600 only sets the
            // walk bounds 400..800 and the x used when a battle starts.
            soldier_3_obj.SetActive(true);
            StartCoroutine(soldier_3_home_life());
        }

        // soldier_2 is activated on every path, after one of the two placements above.
        soldier_2_obj.SetActive(true);
    }

    /// <summary>
    /// Deactivates only the three people; any running people chains keep stepping the inactive
    /// objects.
    /// </summary>
    public void npc_people_hide()
    {
        npc_people_1_obj.SetActive(false);
        npc_people_2_obj.SetActive(false);
        npc_people_3_obj.SetActive(false);
    }

    /// <summary>
    /// Gives the three people different skins drawn at random from five, resets each to its setup
    /// pose with a looping idle, and starts its wander chain.
    /// </summary>
    void people_set()
    {
        string[] skin_names = new string[5] { "extra_1", "extra_2", "extra_3", "extra_4", "extra_5" };
        List<string> skin_pool = new List<string>(skin_names);

        // A draw without replacement: the pool shrinks from 5 to 4 to 3, so the first three picks
        // always differ. The loop makes all five draws, but draws 4 and 5 match no branch and are
        // discarded.
        for (int i = 0; i < skin_names.Length; i++)
        {
            // Integer Random.Range excludes its upper bound, so the index runs from 0 to Count - 1
            // and always falls inside the shrinking pool.
            int pick = UnityEngine.Random.Range(0, skin_pool.Count);
            string skin = skin_pool[pick];
            // Removes the picked name by value; the five names are distinct, so exactly the drawn
            // entry leaves the pool.
            skin_pool.Remove(skin_pool[pick]);

            if (i == 0)
            {
                npc_people_1_skeleton_ani.skeleton.SetSkin(skin);
                npc_people_1_skeleton_ani.skeleton.SetToSetupPose();
                npc_people_1_skeleton_ani.state.SetAnimation(0, "idle", true);
                StartCoroutine(npc_people_1_home_life());
            }

            if (i == 1)
            {
                npc_people_2_skeleton_ani.skeleton.SetSkin(skin);
                npc_people_2_skeleton_ani.skeleton.SetToSetupPose();
                npc_people_2_skeleton_ani.state.SetAnimation(0, "idle", true);
                StartCoroutine(npc_people_2_home_life());
            }

            if (i == 2)
            {
                npc_people_3_skeleton_ani.skeleton.SetSkin(skin);
                npc_people_3_skeleton_ani.skeleton.SetToSetupPose();
                npc_people_3_skeleton_ani.state.SetAnimation(0, "idle", true);
                StartCoroutine(npc_people_3_home_life());
            }
        }
    }

    //----------------------------------------------------------------------
    // npc_blacksmith

    float blacksmith_time_chk;
    /// <summary>
    /// A 0.1 s wait cached in Start for the slower alpha steps of the ghost and wolf fades.
    /// </summary>
    WaitForSeconds wait_01;
    /// <summary>
    /// Home anchor, -350 from Start. Walks end below -550 or above -150, and battle_start puts x
    /// back here.
    /// </summary>
    int blacksmith_x_pos_first;
    /// <summary>
    /// Direction roll shared by the whole blacksmith chain and read by blacksmith_work_play_corou
    /// when it resumes walking; a value above 0 means right.
    /// </summary>
    int ran_dir_blacksmith;
    /// <summary>
    /// Length in seconds of the current walk's timer. The same value is reused for the idle pause
    /// after that walk, until the next walk draws again.
    /// </summary>
    float blacksmith_wait_time;

    /// <summary>
    /// Start of the blacksmith chain: random facing, looping idle, then either the work loop if
    /// blacksmith_making_now is 1, or a 1 or 2 s pause followed by a walk in the rolled direction.
    /// </summary>
    IEnumerator npc_blacksmith_home_life()
    {
        // Worked: Range(-10, 10) yields -10..9, so 1..9 (9 of 20 values, 45%) faces and walks
        // right and -10..0 (55%) goes left.
        ran_dir_blacksmith = UnityEngine.Random.Range(-10, 10);
        if (ran_dir_blacksmith > 0)
        {
            npc_blacksmith_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        }
        else
        {
            npc_blacksmith_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        }

        npc_blacksmith_skeleton_ani.state.SetAnimation(0, "idle", true);

        // While making is on, the chain hands over to the work loop, which restarts the walks
        // itself once the flag returns to 0.
        if (game_manager.blacksmith_making_now == 1)
        {
            blacksmith_work_play();
        }
        else
        {
            // Integer Range(1, 3) gives 1 or 2, so this pause lasts a whole 1 or 2 seconds.
            blacksmith_wait_time = UnityEngine.Random.Range(1, 3);
            yield return new WaitForSeconds(blacksmith_wait_time);

            if (ran_dir_blacksmith > 0)
            {
                StartCoroutine(npc_blacksmith_home_move_right());
            }
            else
            {
                StartCoroutine(npc_blacksmith_home_move_left());
            }
        }
    }

    /// <summary>
    /// Public entry to the work loop. Within this class it is the only path that restarts the
    /// blacksmith's walks after a move loop has stopped because making turned on.
    /// </summary>
    public void blacksmith_work_play()
    {
        StartCoroutine(blacksmith_work_play_corou());
    }

    /// <summary>
    /// While blacksmith_making_now is 1, once per second pins the blacksmith at x -350 on the home
    /// depth and sets the looping work animation. When the flag reads 0 it goes idle, pauses 1 or 2
    /// s, starts a walk in the last rolled direction and ends.
    /// </summary>
    IEnumerator blacksmith_work_play_corou()
    {
        while (true)
        {
            if (game_manager.blacksmith_making_now == 0)
            {
                npc_blacksmith_skeleton_ani.state.SetAnimation(0, "idle", true);

                blacksmith_wait_time = UnityEngine.Random.Range(1, 3);
                yield return new WaitForSeconds(blacksmith_wait_time);

                if (ran_dir_blacksmith > 0)
                {
                    StartCoroutine(npc_blacksmith_home_move_right());
                }
                else
                {
                    StartCoroutine(npc_blacksmith_home_move_left());
                }

                break;
            }
            else
            {
                // The -350 matches the Start anchor but is written as a number, so changing
                // blacksmith_x_pos_first does not move the work spot.
                npc_blacksmith_obj.transform.position = new Vector3(-350, npc_blacksmith_obj.transform.position.y, npc_show_home_z_pos);
                // Sets a fresh track entry for the work animation on every one-second pass rather
                // than once.
                npc_blacksmith_skeleton_ani.state.SetAnimation(0, "blacksmith_work", true);
                yield return new WaitForSeconds(1);
            }
        }
    }

    /// <summary>
    /// One walk to the right. It draws a 1 or 2 s limit, faces right and steps 1 unit per
    /// wait_ani_time. The walk ends on the timer, when x passes anchor + 200, when making turns on
    /// or when a battle starts; only after the first two does it idle for the same limit and start
    /// a new random walk.
    /// </summary>
    IEnumerator npc_blacksmith_home_move_right()
    {
        blacksmith_wait_time = UnityEngine.Random.Range(1, 3);

        npc_blacksmith_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_blacksmith_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        // Zeroed here so the FixedUpdate counter measures only this walk.
        blacksmith_time_chk = 0;

        while (true)
        {
            // Checked before every step. The blacksmith goes back to its anchor x at the hide
            // depth and the chain ends without restarting; within this class only npc_set starts
            // it again.
            if (game_manager.battle_start)
            {
                npc_blacksmith_obj.transform.position = new Vector3(blacksmith_x_pos_first, npc_blacksmith_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            // Steps 1 unit and rewrites the home depth on every step, so a z set elsewhere during
            // a walk is overwritten on the next step.
            npc_blacksmith_obj.transform.position = new Vector3(npc_blacksmith_obj.transform.position.x + 1, npc_blacksmith_obj.transform.position.y, npc_show_home_z_pos);

            // Worked: from anchor -350, reaching -149 (the first x above -150) takes 201 steps. A
            // 2 s limit allows at most about 133 steps, so the bound only ends a walk after
            // several walks the same way.
            if (blacksmith_time_chk > blacksmith_wait_time || npc_blacksmith_obj.transform.position.x > blacksmith_x_pos_first + 200)
            {
                break;
            }

            // Stops at once when making starts. The tail below then does nothing, so this chain
            // ends and the blacksmith stays still until blacksmith_work_play runs.
            if (game_manager.blacksmith_making_now == 1)
            {
                break;
            }

            yield return wait_ani_time;
        }

        // Restarts only when neither stop reason holds, so a battle or making ends the chain here.
        if (!game_manager.battle_start && game_manager.blacksmith_making_now == 0)
        {
            npc_blacksmith_skeleton_ani.state.SetAnimation(0, "idle", true);
            // The pause reuses this walk's limit, so a 2 s walk is followed by a 2 s idle.
            yield return new WaitForSeconds(blacksmith_wait_time);

            ran_dir_blacksmith = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_blacksmith > 0)
            {
                StartCoroutine(npc_blacksmith_home_move_right());
            }
            else
            {
                StartCoroutine(npc_blacksmith_home_move_left());
            }
        }
    }

    /// <summary>
    /// Mirror of the right walk. It faces left and steps -1 until the timer ends or x drops below
    /// anchor - 200 (-550 at the default anchor), with the same battle, making and restart rules.
    /// </summary>
    IEnumerator npc_blacksmith_home_move_left()
    {
        blacksmith_wait_time = UnityEngine.Random.Range(1, 3);

        npc_blacksmith_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_blacksmith_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        blacksmith_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_blacksmith_obj.transform.position = new Vector3(blacksmith_x_pos_first, npc_blacksmith_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            npc_blacksmith_obj.transform.position = new Vector3(npc_blacksmith_obj.transform.position.x - 1, npc_blacksmith_obj.transform.position.y, npc_show_home_z_pos);

            if (blacksmith_time_chk > blacksmith_wait_time || npc_blacksmith_obj.transform.position.x < blacksmith_x_pos_first - 200)
            {
                break;
            }

            if (game_manager.blacksmith_making_now == 1)
            {
                break;
            }

            yield return wait_ani_time;
        }

        if (!game_manager.battle_start && game_manager.blacksmith_making_now == 0)
        {
            npc_blacksmith_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(blacksmith_wait_time);

            ran_dir_blacksmith = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_blacksmith > 0)
            {
                StartCoroutine(npc_blacksmith_home_move_right());
            }
            else
            {
                StartCoroutine(npc_blacksmith_home_move_left());
            }
        }
    }



    //----------------------------------------------------------------------
    // npc_cloth

    float npc_cloth_time_chk;
    /// <summary>
    /// Cloth anchor, -800 from Start. Walks stay within -1000..-600, and battle_start resets x
    /// here.
    /// </summary>
    int npc_cloth_x_pos_first;
    int ran_dir_npc_cloth;
    float npc_cloth_wait_time;

    /// <summary>
    /// Start of the cloth chain: random facing and first direction, then a looping idle for 1 or 2
    /// s before the first walk. There is no work state, so only battle_start ever ends this chain.
    /// </summary>
    IEnumerator npc_cloth_home_life()
    {
        ran_dir_npc_cloth = UnityEngine.Random.Range(-10, 10);
        if (ran_dir_npc_cloth > 0)
        {
            npc_cloth_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        }
        else
        {
            npc_cloth_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        }
        npc_cloth_skeleton_ani.state.SetAnimation(0, "idle", true);

        npc_cloth_wait_time = UnityEngine.Random.Range(1, 3);
        yield return new WaitForSeconds(npc_cloth_wait_time);

        if (ran_dir_npc_cloth > 0)
        {
            StartCoroutine(npc_cloth_home_move_right());
        }
        else
        {
            StartCoroutine(npc_cloth_home_move_left());
        }
    }

    /// <summary>
    /// Cloth walk right. It ends after the 1 or 2 s limit or once x exceeds anchor + 200, then
    /// idles for the same time and rolls a new direction. A battle instead parks it at the anchor
    /// on the hide depth.
    /// </summary>
    IEnumerator npc_cloth_home_move_right()
    {
        npc_cloth_wait_time = UnityEngine.Random.Range(1, 3);

        npc_cloth_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_cloth_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        npc_cloth_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_cloth_obj.transform.position = new Vector3(npc_cloth_x_pos_first, npc_cloth_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            // One unit per step on the home depth; at about 60 steps a second a 2 s walk covers
            // roughly 120 units.
            npc_cloth_obj.transform.position = new Vector3(npc_cloth_obj.transform.position.x + 1, npc_cloth_obj.transform.position.y, npc_show_home_z_pos);

            if (npc_cloth_time_chk > npc_cloth_wait_time || npc_cloth_obj.transform.position.x > npc_cloth_x_pos_first + 200)
            {
                break;
            }

            yield return wait_ani_time;
        }

        // Only battle_start ends the cloth chain; otherwise each walk starts the next for as long
        // as this component runs.
        if (!game_manager.battle_start)
        {
            npc_cloth_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(npc_cloth_wait_time);

            ran_dir_npc_cloth = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_npc_cloth > 0)
            {
                StartCoroutine(npc_cloth_home_move_right());
            }
            else
            {
                StartCoroutine(npc_cloth_home_move_left());
            }
        }
    }

    /// <summary>
    /// Cloth walk left, the mirror of the right walk, with the lower bound at anchor - 200.
    /// </summary>
    IEnumerator npc_cloth_home_move_left()
    {
        npc_cloth_wait_time = UnityEngine.Random.Range(1, 3);

        npc_cloth_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_cloth_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_cloth_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_cloth_obj.transform.position = new Vector3(npc_cloth_x_pos_first, npc_cloth_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            npc_cloth_obj.transform.position = new Vector3(npc_cloth_obj.transform.position.x - 1, npc_cloth_obj.transform.position.y, npc_show_home_z_pos);

            // Worked: with anchor -800 the lower bound is first passed at x -1001.
            if (npc_cloth_time_chk > npc_cloth_wait_time || npc_cloth_obj.transform.position.x < npc_cloth_x_pos_first - 200)
            {
                break;
            }

            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            npc_cloth_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(npc_cloth_wait_time);

            ran_dir_npc_cloth = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_npc_cloth > 0)
            {
                StartCoroutine(npc_cloth_home_move_right());
            }
            else
            {
                StartCoroutine(npc_cloth_home_move_left());
            }
        }
    }



    //----------------------------------------------------------------------
    // npc_shop
    
    float npc_shop_time_chk;
    /// <summary>
    /// Shop anchor, 600 from Start, giving walk bounds 400..800 and the battle reset x.
    /// </summary>
    int npc_shop_x_pos_first;
    int ran_dir_npc_shop;
    float npc_shop_wait_time;

    /// <summary>
    /// Start of the shop chain, the same shape as the cloth chain: random facing, a 1 or 2 s idle,
    /// then the first walk. The shop is activated and placed by npc_set only when event_ok_count
    /// reaches 3.
    /// </summary>
    IEnumerator npc_shop_home_life()
    {
        ran_dir_npc_shop = UnityEngine.Random.Range(-10, 10);
        if (ran_dir_npc_shop > 0)
        {
            npc_shop_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        }
        else
        {
            npc_shop_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        }
        npc_shop_skeleton_ani.state.SetAnimation(0, "idle", true);

        npc_shop_wait_time = UnityEngine.Random.Range(1, 3);
        yield return new WaitForSeconds(npc_shop_wait_time);

        if (ran_dir_npc_shop > 0)
        {
            StartCoroutine(npc_shop_home_move_right());
        }
        else
        {
            StartCoroutine(npc_shop_home_move_left());
        }
    }

    /// <summary>
    /// Shop walk right. It ends after the 1 or 2 s limit or past x 800 at the default anchor, then
    /// idles for the same time and rolls again. battle_start parks it at 600 on the hide depth.
    /// </summary>
    IEnumerator npc_shop_home_move_right()
    {
        npc_shop_wait_time = UnityEngine.Random.Range(1, 3);

        npc_shop_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_shop_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        npc_shop_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_shop_obj.transform.position = new Vector3(npc_shop_x_pos_first, npc_shop_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            npc_shop_obj.transform.position = new Vector3(npc_shop_obj.transform.position.x + 1, npc_shop_obj.transform.position.y, npc_show_home_z_pos);
     
            // Worked: starting at 600, the bound at 800 needs 201 steps, longer than a 2 s timer
            // allows, so several right walks in a row are needed to reach it.
            if (npc_shop_time_chk > npc_shop_wait_time || npc_shop_obj.transform.position.x > npc_shop_x_pos_first + 200)
            {
                break;
            }

            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            npc_shop_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(npc_shop_wait_time);

            ran_dir_npc_shop = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_npc_shop > 0)
            {
                StartCoroutine(npc_shop_home_move_right());
            }
            else
            {
                StartCoroutine(npc_shop_home_move_left());
            }
        }

    }

    /// <summary>
    /// Shop walk left, the mirror of the right walk, with the lower bound at 400 by default.
    /// </summary>
    IEnumerator npc_shop_home_move_left()
    {
        npc_shop_wait_time = UnityEngine.Random.Range(1, 3);

        npc_shop_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_shop_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_shop_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_shop_obj.transform.position = new Vector3(npc_shop_x_pos_first, npc_shop_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            npc_shop_obj.transform.position = new Vector3(npc_shop_obj.transform.position.x - 1, npc_shop_obj.transform.position.y, npc_show_home_z_pos);

            // Worked: the first x below 400 from the default anchor is 399, 201 steps away.
            if (npc_shop_time_chk > npc_shop_wait_time || npc_shop_obj.transform.position.x < npc_shop_x_pos_first - 200)
            {
                break;
            }

            yield return wait_ani_time;

        }

        if (!game_manager.battle_start)
        {
            npc_shop_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(npc_shop_wait_time);

            ran_dir_npc_shop = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_npc_shop > 0)
            {
                StartCoroutine(npc_shop_home_move_right());
            }
            else
            {
                StartCoroutine(npc_shop_home_move_left());
            }
        }
    }



    //----------------------------------------------------------------------
    // soldier_1
    
    float soldier_1_time_chk;
    /// <summary>
    /// soldier_1 anchor: 1100 from Start and npc_set, or lowered by 880 when intro_chk is below 2.
    /// It sets both the walk bounds and the battle reset x.
    /// </summary>
    int soldier_1_x_pos_first;
    int ran_dir_soldier_1;
    float soldier_1_wait_time;

    /// <summary>
    /// Start of soldier_1's chain: random facing, a 1 or 2 s idle, then the first walk. It starts
    /// only when event_ok_count reaches 8.
    /// </summary>
    IEnumerator soldier_1_home_life()
    {
        ran_dir_soldier_1 = UnityEngine.Random.Range(-10, 10);
        if (ran_dir_soldier_1 > 0)
        {
            soldier_1_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        }
        else
        {
            soldier_1_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        }
        soldier_1_skeleton_ani.state.SetAnimation(0, "idle", true);

        soldier_1_wait_time = UnityEngine.Random.Range(1, 3);
        yield return new WaitForSeconds(soldier_1_wait_time);

        if (ran_dir_soldier_1 > 0)
        {
            StartCoroutine(soldier_1_home_move_right());
        }
        else
        {
            StartCoroutine(soldier_1_home_move_left());
        }
    }

    /// <summary>
    /// soldier_1 walk right, same rules as the other home wanderers, with the bound at anchor + 200
    /// (1300 by default, 420 after the intro shift).
    /// </summary>
    IEnumerator soldier_1_home_move_right()
    {
        soldier_1_wait_time = UnityEngine.Random.Range(1, 3);

        soldier_1_skeleton_ani.state.SetAnimation(0, "walk", true);
        soldier_1_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        soldier_1_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                soldier_1_obj.transform.position = new Vector3(soldier_1_x_pos_first, soldier_1_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            soldier_1_obj.transform.position = new Vector3(soldier_1_obj.transform.position.x + 1, soldier_1_obj.transform.position.y, npc_show_home_z_pos);

            // With the intro shift the anchor is 220, so this bound is 420 even though soldier_1
            // was placed at 80.
            if (soldier_1_time_chk > soldier_1_wait_time || soldier_1_obj.transform.position.x > soldier_1_x_pos_first + 200)
            {
                break;
            }

            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            soldier_1_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(soldier_1_wait_time);

            ran_dir_soldier_1 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_soldier_1 > 0)
            {
                StartCoroutine(soldier_1_home_move_right());
            }
            else
            {
                StartCoroutine(soldier_1_home_move_left());
            }
        }
    }

    /// <summary>
    /// soldier_1 walk left; the bound is anchor - 200, 900 by default or 20 after the intro shift.
    /// </summary>
    IEnumerator soldier_1_home_move_left()
    {
        soldier_1_wait_time = UnityEngine.Random.Range(1, 3);

        soldier_1_skeleton_ani.state.SetAnimation(0, "walk", true);
        soldier_1_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        soldier_1_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                soldier_1_obj.transform.position = new Vector3(soldier_1_x_pos_first, soldier_1_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            soldier_1_obj.transform.position = new Vector3(soldier_1_obj.transform.position.x - 1, soldier_1_obj.transform.position.y, npc_show_home_z_pos);

            // Worked: from x 80 with anchor 220, a left walk ends at 19 at the latest, 61 steps
            // away, well inside a 1 s timer.
            if (soldier_1_time_chk > soldier_1_wait_time || soldier_1_obj.transform.position.x < soldier_1_x_pos_first - 200)
            {
                break;
            }

            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            soldier_1_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(soldier_1_wait_time);

            ran_dir_soldier_1 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_soldier_1 > 0)
            {
                StartCoroutine(soldier_1_home_move_right());
            }
            else
            {
                StartCoroutine(soldier_1_home_move_left());
            }
        }

    }



    //----------------------------------------------------------------------
    // soldier_3
    
    int soldier_3_x_pos_first;
    /// <summary>
    /// soldier_3's timer, advanced in FixedUpdate; its anchor (600) gives bounds 400..800.
    /// </summary>
    float soldier_3_time_chk;
    int ran_dir_soldier_3;
    float soldier_3_wait_time;

    /// <summary>
    /// Start of soldier_3's chain, run only when intro_chk is above 2. It keeps its current x, then
    /// has a random facing and a 1 or 2 s idle before the first walk.
    /// </summary>
    IEnumerator soldier_3_home_life()
    {
        ran_dir_soldier_3 = UnityEngine.Random.Range(-10, 10);
        if (ran_dir_soldier_3 > 0)
        {
            soldier_3_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        }
        else
        {
            soldier_3_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        }
        soldier_3_skeleton_ani.state.SetAnimation(0, "idle", true);

        soldier_3_wait_time = UnityEngine.Random.Range(1, 3);
        yield return new WaitForSeconds(soldier_3_wait_time);

        if (ran_dir_soldier_3 > 0)
        {
            StartCoroutine(soldier_3_home_move_right());
        }
        else
        {
            StartCoroutine(soldier_3_home_move_left());
        }
    }

    /// <summary>
    /// soldier_3 walk right, same rules as the other wanderers, with the bound at 800 by default.
    /// </summary>
    IEnumerator soldier_3_home_move_right()
    {
        soldier_3_wait_time = UnityEngine.Random.Range(1, 3);

        soldier_3_skeleton_ani.state.SetAnimation(0, "walk", true);
        soldier_3_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        soldier_3_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                soldier_3_obj.transform.position = new Vector3(soldier_3_x_pos_first, soldier_3_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            // Walks at the home depth plus 0.04 (-8.66), so it never shares a z with the
            // blacksmith, cloth, shop or soldier_1 at -8.7.
            soldier_3_obj.transform.position = new Vector3(soldier_3_obj.transform.position.x + 1, soldier_3_obj.transform.position.y, npc_show_home_z_pos + 0.04f);

            if (soldier_3_time_chk > soldier_3_wait_time || soldier_3_obj.transform.position.x > soldier_3_x_pos_first + 200)
            {
                break;
            }

            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            soldier_3_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(soldier_3_wait_time);

            ran_dir_soldier_3 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_soldier_3 > 0)
            {
                StartCoroutine(soldier_3_home_move_right());
            }
            else
            {
                StartCoroutine(soldier_3_home_move_left());
            }
        }
    }

    /// <summary>
    /// soldier_3 walk left, mirror of the right walk, with the lower bound at 400.
    /// </summary>
    IEnumerator soldier_3_home_move_left()
    {
        soldier_3_wait_time = UnityEngine.Random.Range(1, 3);

        soldier_3_skeleton_ani.state.SetAnimation(0, "walk", true);
        soldier_3_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        soldier_3_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                soldier_3_obj.transform.position = new Vector3(soldier_3_x_pos_first, soldier_3_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            // Same +0.04 depth offset as the right walk.
            soldier_3_obj.transform.position = new Vector3(soldier_3_obj.transform.position.x - 1, soldier_3_obj.transform.position.y, npc_show_home_z_pos + 0.04f);

            if (soldier_3_time_chk > soldier_3_wait_time || soldier_3_obj.transform.position.x < soldier_3_x_pos_first - 200)
            {
                break;
            }

            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            soldier_3_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(soldier_3_wait_time);

            ran_dir_soldier_3 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_soldier_3 > 0)
            {
                StartCoroutine(soldier_3_home_move_right());
            }
            else
            {
                StartCoroutine(soldier_3_home_move_left());
            }
        }
    }



    //----------------------------------------------------------------------
    // npc_blacksmith_ghost
    public static bool blacksmith_ghost_bool;

    /// <summary>
    /// Starts the ghost effect: sets the static flag, dresses the event blacksmith in blacksmith_1
    /// and starts the looping fade. Within this class the flag is only ever set to true here.
    /// </summary>
    public void npc_blacksmith_ghost()
    {
        // Public static, so code outside this instance can end the loop by setting it false; the
        // loop reads it only at the start of each pass.
        blacksmith_ghost_bool = true;

        npc_blacksmith_event_skeleton_ani.skeleton.SetSkin("blacksmith_1");
        npc_blacksmith_event_skeleton_ani.skeleton.SetToSetupPose();
        StartCoroutine(npc_blacksmith_ghost_corou());
    }
    
    /// <summary>
    /// Shows the event blacksmith at player x + 250, facing left on the battle depth, then fades
    /// its alpha up and down until blacksmith_ghost_bool is false, when it hands over to the hide
    /// fade.
    /// </summary>
    IEnumerator npc_blacksmith_ghost_corou()
    {
        npc_blacksmith_event_obj.SetActive(true);

        // The 250 offset matches the stop point of the show-right walks and the king's place in
        // king_boss_overlab, so all of these stand at the same spot in front of the player.
        npc_blacksmith_event_obj.transform.position = new Vector3(player_obj.transform.position.x + 250, npc_blacksmith_event_obj.transform.position.y, npc_show_battle_z_pos);
        npc_blacksmith_event_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "idle", true);
        
        while (true)
        {
            // Checked once per pass. A flag cleared mid-pass takes effect only after the current
            // pass ends, up to about 2.3 s later.
            if (!blacksmith_ghost_bool)
            {
                StartCoroutine(npc_blacksmith_ghost_hide_corou());
                break;
            }

            // One pass: alpha goes 0, 0.1, ... 1 one step per 0.1 s, holds at 1 for two waits,
            // then goes back to 0. That is 23 waits, about 2.3 s. Alpha is not set before the
            // first wait, so the first 0.1 s shows whatever alpha the skeleton had.
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.1f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.2f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.3f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.4f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.5f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.6f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.7f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.8f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.9f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 1f;
            yield return wait_01;

            // Second half of the pass. Worked: 11 waits of 0.1 s bring alpha from 1 back to 0,
            // ending the pass invisible.
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.9f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.8f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.7f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.6f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.5f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.4f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.3f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.2f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0.1f;
            yield return wait_01;
            npc_blacksmith_event_skeleton_ani.skeleton.a = 0f;
            yield return wait_01;
        }
    }

    /// <summary>
    /// The final fade. The loop has just left alpha at 0, so after one 0.1 s wait alpha jumps to 1,
    /// then falls by 0.1 per wait to 0. After 12 waits in all (about 1.2 s) the event blacksmith is
    /// deactivated.
    /// </summary>
    IEnumerator npc_blacksmith_ghost_hide_corou()
    {
        yield return wait_01;
        // This jump to full alpha follows the 0 left by the ghost loop, so the character flashes
        // fully visible before the last fade.
        npc_blacksmith_event_skeleton_ani.skeleton.a = 1f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.9f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.8f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.7f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.6f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.5f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.4f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.3f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.2f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.1f;
        yield return wait_01;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0f;
        yield return wait_01;
        // Deactivated with alpha 0. Later shows set a skin and pose but not alpha; only the
        // overlab coroutines set it again.
        npc_blacksmith_event_obj.SetActive(false);
    }



    //----------------------------------------------------------------------
    // npc_blacksmith_overlab
    
    public void npc_blacksmith_overlab_show()
    {
        // Prepares the event blacksmith for a cross-fade with the boss king: active, facing left,
        // skin blacksmith_1 in setup pose, at player x + 250 on the battle depth with a looping
        // idle.
        npc_blacksmith_event_obj.SetActive(true);
        npc_blacksmith_event_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_blacksmith_event_skeleton_ani.skeleton.SetSkin("blacksmith_1");
        npc_blacksmith_event_skeleton_ani.skeleton.SetToSetupPose();

        // Same spot as king_boss_overlab's king, so the two skeletons overlap while one fades into
        // the other.
        npc_blacksmith_event_obj.transform.position = new Vector3(player_obj.transform.position.x + 250, npc_blacksmith_event_obj.transform.position.y, npc_show_battle_z_pos);
        npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "idle", true);

        // The coroutine sets blacksmith alpha to 0 before its first yield, and StartCoroutine runs
        // it up to that point at once. So no frame shows the newly activated blacksmith at its old
        // alpha.
        StartCoroutine(npc_blacksmith_overlab_show_corou());
    }

    /// <summary>
    /// Cross-fade from king to blacksmith. At each step the two alphas add up to 1 (0/1, 0.1/0.9,
    /// ... 1/0), with two wait_ani_time pauses between steps. That is 22 waits in all, at least
    /// about 0.33 s.
    /// </summary>
    IEnumerator npc_blacksmith_overlab_show_corou()
    {
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0f;
        // Sets only the king's alpha; the king object is neither activated nor moved here.
        npc_boss_king_skeleton_ani.skeleton.a = 1f;

        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.1f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.9f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.2f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.8f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.3f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.7f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.4f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.6f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.5f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.5f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.6f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.4f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.7f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.3f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.8f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.2f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.9f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.1f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 1f;
        npc_boss_king_skeleton_ani.skeleton.a = 0f;
        yield return wait_ani_time;
        // Ends with the blacksmith fully visible and the king at alpha 0. king_boss_view and the
        // overlab hide both restore the king's alpha to 1.
        yield return wait_ani_time;
    }

    /// <summary>
    /// Starts the reverse cross-fade; the event blacksmith stays active afterwards at alpha 0.
    /// </summary>
    public void npc_blacksmith_overlab_hide()
    {
        StartCoroutine(npc_blacksmith_overlab_hide_corou());
    }

    /// <summary>
    /// Reverse cross-fade back to the king: the blacksmith's alpha falls from 1 to 0 in steps of
    /// 0.1, while the king stays the complement of each.
    /// </summary>
    IEnumerator npc_blacksmith_overlab_hide_corou()
    {
        // Starts from the end state of the show regardless of the current alphas, so calling it
        // without the show first makes the blacksmith jump to full alpha.
        npc_blacksmith_event_skeleton_ani.skeleton.a = 1f;
        npc_boss_king_skeleton_ani.skeleton.a = 0f;

        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.9f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.1f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.8f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.2f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.7f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.3f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.6f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.4f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.5f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.5f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.4f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.6f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.3f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.7f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.2f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.8f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0.1f;
        npc_boss_king_skeleton_ani.skeleton.a = 0.9f;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_blacksmith_event_skeleton_ani.skeleton.a = 0f;
        npc_boss_king_skeleton_ani.skeleton.a = 1f;
        yield return wait_ani_time;
        yield return wait_ani_time;
    }



    //----------------------------------------------------------------------
    // npc_blacksmith_show_right
    
    public void npc_blacksmith_show_right()
    {
        // Uses skin blacksmith_1; npc_blacksmith_2_show_right runs the same walk with
        // blacksmith_2.
        npc_blacksmith_event_skeleton_ani.skeleton.SetSkin("blacksmith_1");
        npc_blacksmith_event_skeleton_ani.skeleton.SetToSetupPose();

        StartCoroutine(npc_blacksmith_show_right_corou());
    }

    /// <summary>
    /// Walk-in from the right. The event blacksmith appears at player x + 500 on the battle depth,
    /// faces left and walks at move_speed until its x is below player x + 250, then idles.
    /// </summary>
    IEnumerator npc_blacksmith_show_right_corou()
    {
        npc_blacksmith_event_obj.SetActive(true);
        // Worked: from +500, stepping 6 units, it needs 42 steps to get below +250 (500 - 252 =
        // 248), at least about 0.63 s.
        npc_blacksmith_event_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_blacksmith_event_obj.transform.position.y, npc_show_battle_z_pos);
        npc_blacksmith_event_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            // The target is recomputed each step from the player's current x, so a moving player
            // moves the stop point. An object already below it stops on the first check without
            // moving.
            if (npc_blacksmith_event_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            // The wait comes before the step, so the stop test always sees the position left by
            // the previous step.
            yield return wait_ani_time;
            npc_blacksmith_event_obj.transform.position = new Vector3(npc_blacksmith_event_obj.transform.position.x - move_speed, npc_blacksmith_event_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_blacksmith_go_left
    
    public void npc_blacksmith_go_left()
    {
        // Sends the event blacksmith off to the left from wherever it stands; it is not
        // deactivated, only moved to the hide depth at the end.
        StartCoroutine(npc_blacksmith_go_left_corou());
    }

    /// <summary>
    /// Walks left at move_speed on the battle depth until x is below player x - 500, then keeps
    /// that x and moves z to the hide depth. Worked: from +250 that takes 126 steps.
    /// </summary>
    IEnumerator npc_blacksmith_go_left_corou()
    {
        npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_blacksmith_event_obj.transform.position.x < player_obj.transform.position.x - 500)
            {
                // Only z changes here; the object stays active at its last x, and the next show
                // places it again.
                npc_blacksmith_event_obj.transform.position = new Vector3(npc_blacksmith_event_obj.transform.position.x, npc_blacksmith_event_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            yield return wait_ani_time;
            npc_blacksmith_event_obj.transform.position = new Vector3(npc_blacksmith_event_obj.transform.position.x - move_speed, npc_blacksmith_event_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_blacksmith_ani_work
    public void npc_blacksmith_ani_work()
    {
        // Plays the blacksmith sound through the shared sound singleton, then one non-looping work
        // animation.
        sound_script.sound_singleton.blacksmith_play();
        npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "blacksmith_work", false);
        // Idle is queued with delay 0 on the same track, so it follows the one-shot work animation
        // instead of cutting it off.
        npc_blacksmith_event_skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
    }




    //----------------------------------------------------------------------
    // npc_blacksmith_go_right_and_hide
    public void npc_blacksmith_go_right_and_hide()
    {
        // Sends the event blacksmith off to the right; when it leaves, the object is deactivated.
        StartCoroutine(npc_blacksmith_go_right_corou());
    }
    /// <summary>
    /// Same walk-in as npc_blacksmith_show_right, but with skin blacksmith_2 in setup pose.
    /// </summary>
    public void npc_blacksmith_2_show_right()
    {
        npc_blacksmith_event_skeleton_ani.skeleton.SetSkin("blacksmith_2");
        npc_blacksmith_event_skeleton_ani.skeleton.SetToSetupPose();

        StartCoroutine(npc_blacksmith_2_show_right_corou());
    }

    /// <summary>
    /// Turns the event blacksmith to face right and walks it at move_speed until x is beyond player
    /// x + 600, then deactivates it. During the walk z follows the player's z minus 0.01, not the
    /// battle depth.
    /// </summary>
    IEnumerator npc_blacksmith_go_right_corou()
    {

        npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_blacksmith_event_obj.transform.localScale = new Vector3(175, 175f, 1f);

        while (true)
        {
            // Worked: from +250 it needs 59 steps of 6 to pass +600 (250 + 354 = 604).
            if (npc_blacksmith_event_obj.transform.position.x > player_obj.transform.position.x + 600)
            {
                npc_blacksmith_event_obj.SetActive(false);
                break;
            }

            yield return wait_ani_time;
            npc_blacksmith_event_obj.transform.position = new Vector3(npc_blacksmith_event_obj.transform.position.x + move_speed, npc_blacksmith_event_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    /// <summary>
    /// Walk-in for the blacksmith_2 skin, the same placement, facing, speed and stop at player x +
    /// 250 as the blacksmith_1 version.
    /// </summary>
    IEnumerator npc_blacksmith_2_show_right_corou()
    {
        npc_blacksmith_event_obj.SetActive(true);
        npc_blacksmith_event_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_blacksmith_event_obj.transform.position.y, npc_show_battle_z_pos);
        npc_blacksmith_event_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_blacksmith_event_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_blacksmith_event_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_blacksmith_event_obj.transform.position = new Vector3(npc_blacksmith_event_obj.transform.position.x - move_speed, npc_blacksmith_event_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_shop_show_right
    
    public void npc_shop_show_right()
    {
        // Starts the shop's walk-in. It reuses the home shop object, so a shop wander chain that
        // is still running keeps moving the same object.
        StartCoroutine(npc_shop_show_right_corou());
    }

    /// <summary>
    /// Shop walk-in: active, at player x + 500 on the battle depth, facing left, walking until
    /// below player x + 250, then idle.
    /// </summary>
    IEnumerator npc_shop_show_right_corou()
    {
        npc_shop_obj.SetActive(true);
        npc_shop_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_shop_obj.transform.position.y, npc_show_battle_z_pos);
        npc_shop_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_shop_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_shop_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_shop_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_shop_obj.transform.position = new Vector3(npc_shop_obj.transform.position.x - move_speed, npc_shop_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_shop_go_left
    public void npc_shop_go_left()
    {
        StartCoroutine(npc_shop_go_left_corou());
    }

    /// <summary>
    /// Shop walk-out to the left until below player x - 500, then z moves to the hide depth; the
    /// object stays active.
    /// </summary>
    IEnumerator npc_shop_go_left_corou()
    {
        npc_shop_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_shop_obj.transform.position.x < player_obj.transform.position.x - 500)
            {
                npc_shop_obj.transform.position = new Vector3(npc_shop_obj.transform.position.x, npc_shop_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            yield return wait_ani_time;
            npc_shop_obj.transform.position = new Vector3(npc_shop_obj.transform.position.x - move_speed, npc_shop_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }


    //----------------------------------------------------------------------
    // npc_extra_show_right
    public void npc_extra_show_right()
    {
        // The walk-in uses people_3's object and forces skin extra_1, replacing the skin
        // people_set gave it.
        npc_people_3_skeleton_ani.skeleton.SetSkin("extra_1");
        npc_people_3_skeleton_ani.skeleton.SetToSetupPose();

        StartCoroutine(npc_extra_show_right_corou());
    }

    /// <summary>
    /// people_3 walk-in from player x + 500 to just below player x + 250 on the battle depth, then
    /// idle. A running people_3 home chain also moves this object.
    /// </summary>
    IEnumerator npc_extra_show_right_corou()
    {
       
        // Activated here as well, so it appears even when npc_set left the people hidden.
        npc_people_3_obj.SetActive(true);
        npc_people_3_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_people_3_obj.transform.position.y, npc_show_battle_z_pos);
        npc_people_3_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_people_3_skeleton_ani.state.SetAnimation(0, "walk", true);
        
        while (true)
        {
            if (npc_people_3_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_people_3_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_people_3_obj.transform.position = new Vector3(npc_people_3_obj.transform.position.x - move_speed, npc_people_3_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_extra_go_left

    public void npc_extra_go_left()
    {
        StartCoroutine(npc_extra_go_left_corou());
    }

    /// <summary>
    /// people_3 walks left until below player x - 500, then moves to the hide depth at that x
    /// without being deactivated.
    /// </summary>
    IEnumerator npc_extra_go_left_corou()
    {
        npc_people_3_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_people_3_obj.transform.position.x < player_obj.transform.position.x - 500)
            {
                npc_people_3_obj.transform.position = new Vector3(npc_people_3_obj.transform.position.x, npc_people_3_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            yield return wait_ani_time;
            npc_people_3_obj.transform.position = new Vector3(npc_people_3_obj.transform.position.x - move_speed, npc_people_3_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_soldier_1_show_right
    
    public void npc_soldier_1_show_right()
    {
        StartCoroutine(soldier_1_show_right_corou());
    }

    /// <summary>
    /// soldier_1 walk-in: active, at player x + 500 on the battle depth, facing left, walking until
    /// below player x + 250, then idle.
    /// </summary>
    IEnumerator soldier_1_show_right_corou()
    {
        soldier_1_obj.SetActive(true);
        // Placement ignores soldier_1's home anchor; a home chain already running would still
        // apply its own bounds and depth.
        soldier_1_obj.transform.position = new Vector3(player_obj.transform.position.x + 500,soldier_1_obj.transform.position.y, npc_show_battle_z_pos);
        soldier_1_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        soldier_1_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (soldier_1_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                soldier_1_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            soldier_1_obj.transform.position = new Vector3(soldier_1_obj.transform.position.x - move_speed, soldier_1_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_soldier_1_go_left
    
    public void npc_soldier_1_go_left()
    {
        StartCoroutine(npc_soldier_1_go_left_corou());
    }

    /// <summary>
    /// soldier_1 walks left until below player x - 500, then moves to the hide depth at that x
    /// without deactivation.
    /// </summary>
    IEnumerator npc_soldier_1_go_left_corou()
    {
        soldier_1_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (soldier_1_obj.transform.position.x < player_obj.transform.position.x - 500)
            {
                soldier_1_obj.transform.position = new Vector3(soldier_1_obj.transform.position.x, soldier_1_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            yield return wait_ani_time;
            soldier_1_obj.transform.position = new Vector3(soldier_1_obj.transform.position.x - move_speed, soldier_1_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_people_treasure_show_right

    public void npc_people_treasure_show_right()
    {
        StartCoroutine(npc_people_treasure_show_right_corou());
    }

    /// <summary>
    /// Walk-in of the treasure person from player x + 500 to just below player x + 250 on the
    /// battle depth, then idle.
    /// </summary>
    IEnumerator npc_people_treasure_show_right_corou()
    {
        npc_people_treasure_obj.SetActive(true);
        npc_people_treasure_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_people_treasure_obj.transform.position.y, npc_show_battle_z_pos);
        npc_people_treasure_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        npc_people_treasure_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_people_treasure_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_people_treasure_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_people_treasure_obj.transform.position = new Vector3(npc_people_treasure_obj.transform.position.x - move_speed, npc_people_treasure_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }
    public void npc_people_treasure_go_left()
    {
        StartCoroutine(npc_people_treasure_go_left_corou());
    }

    /// <summary>
    /// Treasure person walks left until below player x - 500, then moves to the hide depth, staying
    /// active.
    /// </summary>
    IEnumerator npc_people_treasure_go_left_corou()
    {
        npc_people_treasure_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_people_treasure_obj.transform.position.x < player_obj.transform.position.x - 500)
            {
                npc_people_treasure_obj.transform.position = new Vector3(npc_people_treasure_obj.transform.position.x, npc_people_treasure_obj.transform.position.y, npc_hide_z_pos);
                break;
            }

            yield return wait_ani_time;
            npc_people_treasure_obj.transform.position = new Vector3(npc_people_treasure_obj.transform.position.x - move_speed, npc_people_treasure_obj.transform.position.y, npc_show_battle_z_pos);
        }
    }



    //----------------------------------------------------------------------
    // npc_people_3_home_life

    float people_3_time_chk;
    /// <summary>
    /// Only used as people_3's x when a battle starts (700 from Start). Its wander limits are the
    /// fixed values -200 and 900.
    /// </summary>
    int people_3_x_pos_first;
    int ran_dir_people_3;
    float people_3_wait_time;

    /// <summary>
    /// Start of people_3's chain: a one-unit nudge onto the people home depth, random facing, a 1
    /// or 2 s idle, then always a left walk first.
    /// </summary>
    IEnumerator npc_people_3_home_life()
    {
        // Moves it to the -8.68 people depth before its first idle. The +1 on x is the only
        // movement before the pause.
        npc_people_3_obj.transform.position = new Vector3(npc_people_3_obj.transform.position.x + 1, npc_people_3_obj.transform.position.y, npc_show_home_z_pos_npc);
        ran_dir_people_3 = UnityEngine.Random.Range(-10, 10);
        if (ran_dir_people_3 > 0)
        {
            npc_people_3_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        }
        else
        {
            npc_people_3_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        }
        npc_people_3_skeleton_ani.state.SetAnimation(0, "idle", true);

        people_3_wait_time = UnityEngine.Random.Range(1, 3);
        yield return new WaitForSeconds(people_3_wait_time);

        // The first walk is always left; the rolled direction above only sets the facing during
        // the idle, and the walk flips it.
        StartCoroutine(npc_people_3_home_move_left());
    }

    /// <summary>
    /// people_3 walk right. The timer limit is 5 to 9 s and the walk ends at the first x above 900.
    /// A battle instead puts it at its anchor on the hide depth, with idle played once, and ends
    /// the chain.
    /// </summary>
    IEnumerator npc_people_3_home_move_right()
    {
        // Integer Range(5, 10) gives 5..9, so the walks last longer than the home wanderers' 1 or
        // 2 s.
        people_3_wait_time = UnityEngine.Random.Range(5, 10);

        npc_people_3_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_people_3_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        people_3_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_people_3_obj.transform.position = new Vector3(people_3_x_pos_first, npc_people_3_obj.transform.position.y, npc_hide_z_pos);
                // Non-looping idle, so the animation plays once when the battle hides it instead
                // of cycling.
                npc_people_3_skeleton_ani.state.SetAnimation(0, "idle", false);
                break;
            }

            npc_people_3_obj.transform.position = new Vector3(npc_people_3_obj.transform.position.x + 1, npc_people_3_obj.transform.position.y, npc_show_home_z_pos_npc);
            

            // The bound is a fixed world x rather than anchor + 200. Worked: from 700 a walk
            // reaches 901 after 201 steps, about 3.3 s at 60 steps a second, within a 5 to 9 s
            // limit.
            if (people_3_time_chk > people_3_wait_time || npc_people_3_obj.transform.position.x > 900)
            {
                break;
            }
            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            npc_people_3_skeleton_ani.state.SetAnimation(0, "idle", true);
            // The pause is half the walk limit. Worked: limit 7 gives a 3.5 s idle, so pauses run
            // 2.5 to 4.5 s.
            yield return new WaitForSeconds(people_3_wait_time * 0.5f);

            ran_dir_people_3 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_people_3 > 0)
            {
                StartCoroutine(npc_people_3_home_move_right());
            }
            else
            {
                StartCoroutine(npc_people_3_home_move_left());
            }
        }
    }

    /// <summary>
    /// people_3 walk left, the mirror of the right walk, ending on the timer or at the first x
    /// below -200.
    /// </summary>
    IEnumerator npc_people_3_home_move_left()
    {
        people_3_wait_time = UnityEngine.Random.Range(5, 10);

        npc_people_3_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_people_3_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        people_3_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_people_3_obj.transform.position = new Vector3(people_3_x_pos_first, npc_people_3_obj.transform.position.y, npc_hide_z_pos);
                npc_people_3_skeleton_ani.state.SetAnimation(0, "idle", false);
                break;
            }
           
            npc_people_3_obj.transform.position = new Vector3(npc_people_3_obj.transform.position.x - 1, npc_people_3_obj.transform.position.y, npc_show_home_z_pos_npc);
            

            // Worked: from 700 the lower bound is 901 steps away, more than a 9 s limit allows at
            // 60 steps a second, so the timer ends most left walks first.
            if (people_3_time_chk > people_3_wait_time || npc_people_3_obj.transform.position.x < -200)
            {
                break;
            }
            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            npc_people_3_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(people_3_wait_time * 0.5f);

            ran_dir_people_3 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_people_3 > 0)
            {
                StartCoroutine(npc_people_3_home_move_right());
            }
            else
            {
                StartCoroutine(npc_people_3_home_move_left());
            }
        }
    }


    //----------------------------------------------------------------------
    // npc_people_2_home_life
    
    float people_2_time_chk;
    /// <summary>
    /// people_2's battle reset x (-550 from Start); its wander limits are the fixed values -600 and
    /// 500.
    /// </summary>
    int people_2_x_pos_first;
    int ran_dir_people_2;
    float people_2_wait_time;

    /// <summary>
    /// Start of people_2's chain: nudge onto the people depth, roll a direction, idle for 1 or 2 s,
    /// then walk in the rolled direction.
    /// </summary>
    IEnumerator npc_people_2_home_life()
    {
        npc_people_2_obj.transform.position = new Vector3(npc_people_2_obj.transform.position.x + 1, npc_people_2_obj.transform.position.y, npc_show_home_z_pos_npc);
        ran_dir_people_2 = UnityEngine.Random.Range(-10, 10);
        if (ran_dir_people_2 > 0)
        {
            npc_people_2_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        }
        else
        {
            npc_people_2_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        }
        // Overrides the random facing just set, so people_2 always faces right during its first
        // idle. The roll still chooses the first walk's direction.
        npc_people_2_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        npc_people_2_skeleton_ani.state.SetAnimation(0, "idle", true);

        people_2_wait_time = UnityEngine.Random.Range(1, 3);
        yield return new WaitForSeconds(people_2_wait_time);

        if (ran_dir_people_2 > 0)
        {
            StartCoroutine(npc_people_2_home_move_right());
        }
        else
        {
            StartCoroutine(npc_people_2_home_move_left());
        }
    }

    /// <summary>
    /// people_2 walk right: a 5 to 9 s limit or the first x above 500, then a pause of half the
    /// limit and a new roll. A battle parks it at -550 on the hide depth.
    /// </summary>
    IEnumerator npc_people_2_home_move_right()
    {
        people_2_wait_time = UnityEngine.Random.Range(5, 10);

        npc_people_2_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_people_2_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        people_2_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_people_2_obj.transform.position = new Vector3(people_2_x_pos_first, npc_people_2_obj.transform.position.y, npc_hide_z_pos);
                npc_people_2_skeleton_ani.state.SetAnimation(0, "idle", false);
                break;
            }

            npc_people_2_obj.transform.position = new Vector3(npc_people_2_obj.transform.position.x + 1, npc_people_2_obj.transform.position.y, npc_show_home_z_pos_npc);

            // Worked: from the anchor -550, reaching 501 needs 1051 steps, so within one walk the
            // timer ends it first.
            if (people_2_time_chk > people_2_wait_time || npc_people_2_obj.transform.position.x > 500)
            {
                break;
            }
            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            npc_people_2_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(people_2_wait_time * 0.5f);

            ran_dir_people_2 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_people_2 > 0)
            {
                StartCoroutine(npc_people_2_home_move_right());
            }
            else
            {
                StartCoroutine(npc_people_2_home_move_left());
            }
        }
    }

    IEnumerator npc_people_2_home_move_left()
    {
        people_2_wait_time = UnityEngine.Random.Range(5, 10);

        npc_people_2_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_people_2_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        people_2_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_people_2_obj.transform.position = new Vector3(people_2_x_pos_first, npc_people_2_obj.transform.position.y, npc_hide_z_pos);
                npc_people_2_skeleton_ani.state.SetAnimation(0, "idle", false);
                break;
            }

            npc_people_2_obj.transform.position = new Vector3(npc_people_2_obj.transform.position.x - 1, npc_people_2_obj.transform.position.y, npc_show_home_z_pos_npc);

            // The lower bound -600 is only 50 units left of the anchor -550, so a left walk from
            // there ends after 51 steps.
            if (people_2_time_chk > people_2_wait_time || npc_people_2_obj.transform.position.x < -600)
            {
                break;
            }
            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            npc_people_2_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(people_2_wait_time * 0.5f);

            ran_dir_people_2 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_people_2 > 0)
            {
                StartCoroutine(npc_people_2_home_move_right());
            }
            else
            {
                StartCoroutine(npc_people_2_home_move_left());
            }
        }
    }


    //----------------------------------------------------------------------
    // npc_people_1_home_life

    float people_1_time_chk;
    /// <summary>
    /// people_1's battle reset x (-900 from Start); its wander limits are the fixed values -1100
    /// and 300.
    /// </summary>
    int people_1_x_pos_first;
    int ran_dir_people_1;
    float people_1_wait_time;

    /// <summary>
    /// Start of people_1's chain: nudge onto the people depth, random facing, a 1 or 2 s idle, then
    /// always a right walk first.
    /// </summary>
    IEnumerator npc_people_1_home_life()
    {
        npc_people_1_obj.transform.position = new Vector3(npc_people_1_obj.transform.position.x + 1, npc_people_1_obj.transform.position.y, npc_show_home_z_pos_npc);
        ran_dir_people_1 = UnityEngine.Random.Range(-10, 10);
        if (ran_dir_people_1 > 0)
        {
            npc_people_1_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        }
        else
        {
            npc_people_1_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        }
        npc_people_1_skeleton_ani.state.SetAnimation(0, "idle", true);

        people_1_wait_time = UnityEngine.Random.Range(1, 3);
        yield return new WaitForSeconds(people_1_wait_time);

        // The first walk is always right; the roll only picks the facing during the idle.
        StartCoroutine(npc_people_1_home_move_right());
    }

    /// <summary>
    /// people_1 walk right: a 5 to 9 s limit or the first x above 300, then a pause of half the
    /// limit and a new random walk. A battle parks it at -900 on the hide depth with idle played
    /// once.
    /// </summary>
    IEnumerator npc_people_1_home_move_right()
    {
        people_1_wait_time = UnityEngine.Random.Range(5, 10);

        npc_people_1_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_people_1_obj.transform.localScale = new Vector3(175f, 175f, 1f);
        people_1_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_people_1_obj.transform.position = new Vector3(people_1_x_pos_first, npc_people_1_obj.transform.position.y, npc_hide_z_pos);
                npc_people_1_skeleton_ani.state.SetAnimation(0, "idle", false);
                break;
            }

            npc_people_1_obj.transform.position = new Vector3(npc_people_1_obj.transform.position.x + 1, npc_people_1_obj.transform.position.y, npc_show_home_z_pos_npc);


            // 300 is a fixed world x, 1200 units right of the anchor -900.
            if (people_1_time_chk > people_1_wait_time || npc_people_1_obj.transform.position.x > 300)
            {
                break;
            }
            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            npc_people_1_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(people_1_wait_time * 0.5f);

            ran_dir_people_1 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_people_1 > 0)
            {
                StartCoroutine(npc_people_1_home_move_right());
            }
            else
            {
                StartCoroutine(npc_people_1_home_move_left());
            }
        }
    }

    /// <summary>
    /// people_1 walk left, mirror of the right walk, ending on the timer or at the first x below
    /// -1100.
    /// </summary>
    IEnumerator npc_people_1_home_move_left()
    {
        people_1_wait_time = UnityEngine.Random.Range(5, 10);

        npc_people_1_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_people_1_obj.transform.localScale = new Vector3(-175f, 175f, 1f);
        people_1_time_chk = 0;

        while (true)
        {
            if (game_manager.battle_start)
            {
                npc_people_1_obj.transform.position = new Vector3(people_1_x_pos_first, npc_people_1_obj.transform.position.y, npc_hide_z_pos);
                npc_people_1_skeleton_ani.state.SetAnimation(0, "idle", false);
                break;
            }

            npc_people_1_obj.transform.position = new Vector3(npc_people_1_obj.transform.position.x - 1, npc_people_1_obj.transform.position.y, npc_show_home_z_pos_npc);

            // Worked: from the anchor -900 this bound is 201 steps away, about 3.4 s at 60 steps a
            // second, within a 5 s limit.
            if (people_1_time_chk > people_1_wait_time || npc_people_1_obj.transform.position.x < -1100)
            {
                break;
            }
            yield return wait_ani_time;
        }

        if (!game_manager.battle_start)
        {
            npc_people_1_skeleton_ani.state.SetAnimation(0, "idle", true);
            yield return new WaitForSeconds(people_1_wait_time * 0.5f);

            ran_dir_people_1 = UnityEngine.Random.Range(-10, 10);
            if (ran_dir_people_1 > 0)
            {
                StartCoroutine(npc_people_1_home_move_right());
            }
            else
            {
                StartCoroutine(npc_people_1_home_move_left());
            }
        }
    }



    //----------------------------------------------------------------------
    // pet_heal_show_right

    public void pet_1_heal_show_right()
    {
        StartCoroutine(pet_1_heal_show_right_corou());
    }

    /// <summary>
    /// Pet walk-in: the heal pet appears at player x + 500, just in front of the player's z (minus
    /// 0.01), faces left and slides until below player x + 250. No animation is changed.
    /// </summary>
    IEnumerator pet_1_heal_show_right_corou()
    {
        pet_heal_spine.SetActive(true);
        // z is taken from the player minus 0.01 at placement and on each step, so the pet keeps a
        // fixed depth offset from the player.
        pet_heal_spine.transform.position = new Vector3(player_obj.transform.position.x + 500, pet_heal_spine.transform.position.y, player_obj.transform.position.z - 0.01f);
        pet_heal_spine.transform.localScale = new Vector3(-175f, 175f, 1f);
        
        while (true)
        {
            if (pet_heal_spine.transform.position.x < player_obj.transform.position.x + 250)
            {
                break;
            }

            yield return wait_ani_time;
            pet_heal_spine.transform.position = new Vector3(pet_heal_spine.transform.position.x - move_speed, pet_heal_spine.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // pet_heal_go_left

    public void pet_1_heal_go_left()
    {
        StartCoroutine(pet_1_heal_go_left_corou());
    }

    /// <summary>
    /// Slides the heal pet left until below player x - 150 and leaves it there, active and facing
    /// as before.
    /// </summary>
    IEnumerator pet_1_heal_go_left_corou()
    {
        while (true)
        {
            // Worked: from +250 it needs 67 steps of 6 to pass -150 (250 - 402 = -152).
            if (pet_heal_spine.transform.position.x < player_obj.transform.position.x - 150)
            {
                break;
            }

            yield return wait_ani_time;
            pet_heal_spine.transform.position = new Vector3(pet_heal_spine.transform.position.x - move_speed, pet_heal_spine.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // pet_magic_show_right

    public void pet_2_magic_show_right()
    {
        StartCoroutine(pet_2_magic_show_right_corou());
    }

    /// <summary>
    /// Magic pet walk-in, the same as the heal pet: from player x + 500 to below player x + 250 at
    /// the player's z minus 0.01.
    /// </summary>
    IEnumerator pet_2_magic_show_right_corou()
    {
        pet_magic_spine.SetActive(true);
        pet_magic_spine.transform.position = new Vector3(player_obj.transform.position.x + 500, pet_magic_spine.transform.position.y, player_obj.transform.position.z - 0.01f);
        pet_magic_spine.transform.localScale = new Vector3(-175f, 175f, 1f);

        while (true)
        {
            if (pet_magic_spine.transform.position.x < player_obj.transform.position.x + 250)
            {
                break;
            }

            yield return wait_ani_time;
            pet_magic_spine.transform.position = new Vector3(pet_magic_spine.transform.position.x - move_speed, pet_magic_spine.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // pet_magic_go_left

    public void pet_2_magic_go_left()
    {
        StartCoroutine(pet_2_magic_go_left_corou());
    }

    /// <summary>
    /// Slides the magic pet left until below player x - 150, where it stays active.
    /// </summary>
    IEnumerator pet_2_magic_go_left_corou()
    {
        while (true)
        {
            if (pet_magic_spine.transform.position.x < player_obj.transform.position.x - 150)
            {
                break;
            }

            yield return wait_ani_time;
            pet_magic_spine.transform.position = new Vector3(pet_magic_spine.transform.position.x - move_speed, pet_magic_spine.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }


    //----------------------------------------------------------------------
    // npc_friend_1_show_right

    public void npc_friend_1_show_right()
    {
        StartCoroutine(npc_friend_1_show_right_corou());
    }

    /// <summary>
    /// friend_1 walk-in: active, at player x + 500 at the player's z minus 0.01, facing left at
    /// scale 165, running until below player x + 250, then m_idle.
    /// </summary>
    IEnumerator npc_friend_1_show_right_corou()
    {
        npc_friend_1_obj.SetActive(true);
        npc_friend_1_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_friend_1_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        // friend_1 uses scale 165, so each of its methods writes ±165 to keep the size when
        // flipping.
        npc_friend_1_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
        npc_friend_1_skeleton_ani.state.SetAnimation(0, "m_run", true);

        while (true)
        {
            // Worked: 42 steps of 6 from +500 end at +248.
            if (npc_friend_1_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_friend_1_skeleton_ani.state.SetAnimation(0, "m_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_1_obj.transform.position = new Vector3(npc_friend_1_obj.transform.position.x - move_speed, npc_friend_1_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_1_obj_go_left
    public void npc_friend_1_obj_go_left()
    {
        StartCoroutine(npc_friend_1_obj_go_left_corou());
    }

    /// <summary>
    /// friend_1 runs left until below player x - 150, then turns right, toward the player, and
    /// idles. The facing is not set at the start, so it runs with whatever facing it already has.
    /// </summary>
    IEnumerator npc_friend_1_obj_go_left_corou()
    {
        npc_friend_1_skeleton_ani.state.SetAnimation(0, "m_run", true);

        while (true)
        {
            if (npc_friend_1_obj.transform.position.x < player_obj.transform.position.x - 150)
            {
                // The player is to the right at this point, so the positive scale faces it.
                npc_friend_1_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_1_skeleton_ani.state.SetAnimation(0, "m_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_1_obj.transform.position = new Vector3(npc_friend_1_obj.transform.position.x - move_speed, npc_friend_1_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_1_show_left

    public void npc_friend_1_show_left()
    {
        StartCoroutine(friend_1_show_left_corou());
    }

    /// <summary>
    /// friend_1 runs right from its current x, with no placement and no facing change, until beyond
    /// player x + 250. Then it idles and turns left, back toward the player.
    /// </summary>
    IEnumerator friend_1_show_left_corou()
    {
        npc_friend_1_obj.SetActive(true);
        npc_friend_1_skeleton_ani.state.SetAnimation(0, "m_run", true);

        while (true)
        {
            // An object already beyond player x + 250 stops on the first check, without moving.
            if (npc_friend_1_obj.transform.position.x > player_obj.transform.position.x + 250)
            {
                npc_friend_1_skeleton_ani.state.SetAnimation(0, "m_idle", true);
                npc_friend_1_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_friend_1_obj.transform.position = new Vector3(npc_friend_1_obj.transform.position.x + move_speed, npc_friend_1_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_1_obj_go_right_and_hide
    public void npc_friend_1_obj_go_right_and_hide()
    {
        StartCoroutine(npc_friend_1_obj_go_right_corou());
    }

    /// <summary>
    /// friend_1 turns right and runs until beyond player x + 600. It then clears
    /// game_manager.friend_1_get_bool and deactivates.
    /// </summary>
    IEnumerator npc_friend_1_obj_go_right_corou()
    {
        npc_friend_1_skeleton_ani.state.SetAnimation(0, "m_run", true);
        npc_friend_1_obj.transform.localScale = new Vector3(165f, 165f, 1f);

        while (true)
        {
            if (npc_friend_1_obj.transform.position.x > player_obj.transform.position.x + 600)
            {
                // The flag is set to 0 on this exit and on the left exit below, so both ways off
                // screen leave it the same.
                game_manager.friend_1_get_bool = 0;
                npc_friend_1_obj.SetActive(false);
                break;
            }

            yield return wait_ani_time;
            npc_friend_1_obj.transform.position = new Vector3(npc_friend_1_obj.transform.position.x + move_speed, npc_friend_1_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_1_obj_go_left_and_hide
    public void npc_friend_1_obj_go_left_and_hide()
    {
        StartCoroutine(npc_friend_1_obj_go_left_and_hide_corou());
    }

    /// <summary>
    /// friend_1 faces left and runs until below player x - 500, then deactivates and clears
    /// friend_1_get_bool.
    /// </summary>
    IEnumerator npc_friend_1_obj_go_left_and_hide_corou()
    {
        npc_friend_1_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
        npc_friend_1_skeleton_ani.state.SetAnimation(0, "m_run", true);

        while (true)
        {
            if (npc_friend_1_obj.transform.position.x < player_obj.transform.position.x - 500)
            {
                npc_friend_1_obj.SetActive(false);
                game_manager.friend_1_get_bool = 0;
                break;
            }

            yield return wait_ani_time;
            npc_friend_1_obj.transform.position = new Vector3(npc_friend_1_obj.transform.position.x - move_speed, npc_friend_1_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }


    //----------------------------------------------------------------------
    // npc_friend_1_go_player_pos
    public void npc_friend_1_go_player_pos()
    {
        StartCoroutine(npc_friend_1_go_player_pos_corou());
    }

    /// <summary>
    /// Moves friend_1 right, with no animation or facing change, until beyond player x - 150.
    /// Paired with npc_friend_1_go_self_pos, which moves it back.
    /// </summary>
    IEnumerator npc_friend_1_go_player_pos_corou()
    {

        while (true)
        {
            // Worked: from player x - 250 it takes 17 steps to pass -150, ending at -148.
            if (npc_friend_1_obj.transform.position.x > player_obj.transform.position.x - 150)
            {
                break;
            }

            yield return wait_ani_time;
            npc_friend_1_obj.transform.position = new Vector3(npc_friend_1_obj.transform.position.x + move_speed, npc_friend_1_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }


    //----------------------------------------------------------------------
    // npc_friend_1_go_self_pos
    public void npc_friend_1_go_self_pos()
    {
        StartCoroutine(npc_friend_1_go_self_pos_corou());
    }

    /// <summary>
    /// Moves friend_1 left, without changing animation or facing, until below player x - 250.
    /// Worked: from -148 it takes 18 steps, ending at -256.
    /// </summary>
    IEnumerator npc_friend_1_go_self_pos_corou()
    {

        while (true)
        {
            if (npc_friend_1_obj.transform.position.x < player_obj.transform.position.x - 250)
            {
                break;
            }

            yield return wait_ani_time;
            npc_friend_1_obj.transform.position = new Vector3(npc_friend_1_obj.transform.position.x - move_speed, npc_friend_1_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_2
    public void npc_friend_2_dir_right()
    {
        // Only flips friend_2 to face right; position and animation are untouched.
        npc_friend_2_obj.transform.localScale = new Vector3(165f, 165f, 1f);
    }

    public void npc_friend_2_show_right()
    {
        StartCoroutine(npc_friend_2_show_right_corou());
    }

    /// <summary>
    /// friend_2 walk-in from player x + 500 to below player x + 250 at the player's z minus 0.01.
    /// It uses the g_ animations when stage_num is at least 200 and the bad_ animations below that.
    /// </summary>
    IEnumerator npc_friend_2_show_right_corou()
    {
        npc_friend_2_obj.SetActive(true);
        npc_friend_2_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_friend_2_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        npc_friend_2_obj.transform.localScale = new Vector3(-165f, 165f, 1f);

        // Worked: stage 200 or more runs g_run then g_idle, and stage 199 runs bad_run then
        // bad_idle.
        if (game_manager.stage_num >= 200)
        {
            npc_friend_2_skeleton_ani.state.SetAnimation(0, "g_run", true);
        }
        else
        {
            npc_friend_2_skeleton_ani.state.SetAnimation(0, "bad_run", true);
        }
        
        while (true)
        {
            if (npc_friend_2_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                if (game_manager.stage_num >= 200)
                {
                    npc_friend_2_skeleton_ani.state.SetAnimation(0, "g_idle", true);
                }
                else
                {
                    npc_friend_2_skeleton_ani.state.SetAnimation(0, "bad_idle", true);
                }
                
                break;
            }

            yield return wait_ani_time;
            npc_friend_2_obj.transform.position = new Vector3(npc_friend_2_obj.transform.position.x - move_speed, npc_friend_2_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_2_obj_go_left

    public void npc_friend_2_obj_go_left()
    {
        StartCoroutine(npc_friend_2_obj_go_left_corou());
    }

    /// <summary>
    /// friend_2 runs left, keeping its facing, until below player x - 150, then switches to g_idle.
    /// The run animation is chosen by stage_num above 200.
    /// </summary>
    IEnumerator npc_friend_2_obj_go_left_corou()
    {
        // This test is strictly above 200, unlike the >= 200 elsewhere. Worked: at stage 200 this
        // run uses bad_run, while the stop below uses g_idle at any stage.
        if (game_manager.stage_num > 200)
        {
            npc_friend_2_skeleton_ani.state.SetAnimation(0, "g_run", true);
        }
        else
        {
            npc_friend_2_skeleton_ani.state.SetAnimation(0, "bad_run", true);
        }

        while (true)
        {
            if (npc_friend_2_obj.transform.position.x < player_obj.transform.position.x - 150)
            {
                npc_friend_2_skeleton_ani.state.SetAnimation(0, "g_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_2_obj.transform.position = new Vector3(npc_friend_2_obj.transform.position.x - move_speed, npc_friend_2_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_2_show_left

    public void npc_friend_2_show_left()
    {
        StartCoroutine(friend_2_show_left_corou());
    }

    /// <summary>
    /// friend_2 runs right from its current x until beyond player x + 250, then idles and turns
    /// left. The g_ or bad_ set is chosen by stage_num &gt;= 200.
    /// </summary>
    IEnumerator friend_2_show_left_corou()
    {
        npc_friend_2_obj.SetActive(true);
        if (game_manager.stage_num >= 200)
        {
            npc_friend_2_skeleton_ani.state.SetAnimation(0, "g_run", true);
        }
        else
        {
            npc_friend_2_skeleton_ani.state.SetAnimation(0, "bad_run", true);
        }

        while (true)
        {
            if (npc_friend_2_obj.transform.position.x > player_obj.transform.position.x + 250)
            {
                if (game_manager.stage_num >= 200)
                {
                    npc_friend_2_skeleton_ani.state.SetAnimation(0, "g_idle", true);
                }
                else
                {
                    npc_friend_2_skeleton_ani.state.SetAnimation(0, "bad_idle", true);
                }

                npc_friend_2_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_friend_2_obj.transform.position = new Vector3(npc_friend_2_obj.transform.position.x + move_speed, npc_friend_2_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_2_obj_go_right
    public void npc_friend_2_go_right()
    {
        StartCoroutine(npc_friend_2_obj_go_right_corou());
    }

    /// <summary>
    /// friend_2 turns right and runs until beyond player x + 600. It then clears friend_2_get_bool
    /// and deactivates.
    /// </summary>
    IEnumerator npc_friend_2_obj_go_right_corou()
    {
        if (game_manager.stage_num >= 200)
        {
            npc_friend_2_skeleton_ani.state.SetAnimation(0, "g_run", true);
        }
        else
        {
            npc_friend_2_skeleton_ani.state.SetAnimation(0, "bad_run", true);
        }

        npc_friend_2_obj.transform.localScale = new Vector3(165f, 165f, 1f);

        while (true)
        {
            if (npc_friend_2_obj.transform.position.x > player_obj.transform.position.x + 600)
            {
                // Cleared before deactivation; friend_2 has no left exit here that clears it.
                game_manager.friend_2_get_bool = 0;
                npc_friend_2_obj.SetActive(false);
                break;
            }

            yield return wait_ani_time;
            npc_friend_2_obj.transform.position = new Vector3(npc_friend_2_obj.transform.position.x + move_speed, npc_friend_2_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_2_obj_go_right_player_front_2
    public void npc_friend_2_obj_go_right_player_front_2()
    {
        // Activates friend_2 and places it at player x - 400 before the run starts, so the
        // coroutine always begins left of the player.
        npc_friend_2_obj.SetActive(true);
        npc_friend_2_obj.transform.position = new Vector3(player_obj.transform.position.x - 400, npc_friend_2_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        StartCoroutine(npc_friend_2_obj_go_right_player_front_2_corou());
    }

    /// <summary>
    /// friend_2 runs right with bad_run until beyond player x + 50, then bad_idle facing right,
    /// whatever the stage. Worked: from -400 that takes 76 steps, ending at +56.
    /// </summary>
    IEnumerator npc_friend_2_obj_go_right_player_front_2_corou()
    {
        npc_friend_2_obj.transform.localScale = new Vector3(165f, 165f, 1f);
        npc_friend_2_skeleton_ani.state.SetAnimation(0, "bad_run", true);

        while (true)
        {
            if (npc_friend_2_obj.transform.position.x > player_obj.transform.position.x + 50)
            {
                npc_friend_2_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_2_skeleton_ani.state.SetAnimation(0, "bad_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_2_obj.transform.position = new Vector3(npc_friend_2_obj.transform.position.x + move_speed, npc_friend_2_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_2_face
    
    public void npc_friend_2_face()
    {
        // Plays the equip sound through the sound singleton and switches friend_2 to the looping
        // g_idle.
        sound_script.sound_singleton.equip_1_play();
        npc_friend_2_skeleton_ani.state.SetAnimation(0, "g_idle", true);
    }



    //----------------------------------------------------------------------
    // npc_friend_3

    public void npc_friend_3_show_right()
    {
        StartCoroutine(npc_friend_3_show_right_corou());
    }

    /// <summary>
    /// friend_3 walk-in: active, at player x + 500 at the player's z minus 0.01, facing left at
    /// scale 165, running with duncan_run until below player x + 250, then duncan_idle.
    /// </summary>
    IEnumerator npc_friend_3_show_right_corou()
    {
        npc_friend_3_obj.SetActive(true);
        npc_friend_3_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        npc_friend_3_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);

        while (true)
        {
            if (npc_friend_3_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x - move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }


    //----------------------------------------------------------------------
    // npc_friend_3_obj_go_left
    public void npc_friend_3_obj_go_left()
    {
        StartCoroutine(npc_friend_3_obj_go_left_corou());
    }

    /// <summary>
    /// friend_3 faces left and runs until below player x - 150, then turns right, toward the
    /// player, and idles.
    /// </summary>
    IEnumerator npc_friend_3_obj_go_left_corou()
    {
        npc_friend_3_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);
       
        while (true)
        {
            if (npc_friend_3_obj.transform.position.x < player_obj.transform.position.x - 150)
            {
                npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x - move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_3_obj_go_right_player_front
    
    public void npc_friend_3_obj_go_right_player_front()
    {
        npc_friend_3_obj.SetActive(true);
        StartCoroutine(npc_friend_3_obj_go_right_player_front_corou());
    }

    /// <summary>
    /// friend_3 is placed at player x - 400 facing right and runs until beyond player x + 100, then
    /// idles facing right. Worked: 84 steps, ending at +104.
    /// </summary>
    IEnumerator npc_friend_3_obj_go_right_player_front_corou()
    {
        npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);
        // The position is set inside the coroutine, before its first yield, so it applies in the
        // same frame as the public call's SetActive.
        npc_friend_3_obj.transform.position = new Vector3(player_obj.transform.position.x - 400, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);

        while (true)
        {
            if (npc_friend_3_obj.transform.position.x > player_obj.transform.position.x + 100)
            {
                npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x + move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_3_obj_go_right_player_front_2

    public void npc_friend_3_obj_go_right_player_front_2()
    {
        npc_friend_3_obj.SetActive(true);
        StartCoroutine(npc_friend_3_obj_go_right_player_front_2_corou());
    }

    /// <summary>
    /// Like the previous run but without placement: friend_3 runs right from its current x until
    /// beyond player x + 50.
    /// </summary>
    IEnumerator npc_friend_3_obj_go_right_player_front_2_corou()
    {
        npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);

        while (true)
        {
            if (npc_friend_3_obj.transform.position.x > player_obj.transform.position.x + 50)
            {
                npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x + move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_3_obj_go_player_pos_x

    public void npc_friend_3_obj_go_player_pos_x()
    {
        npc_friend_3_obj.SetActive(true);
        StartCoroutine(npc_friend_3_obj_go_player_pos_x_corou());
    }

    /// <summary>
    /// friend_3 runs right from its current x until beyond player x - 50, stopping just short of
    /// the player, then idles facing right.
    /// </summary>
    IEnumerator npc_friend_3_obj_go_player_pos_x_corou()
    {
        npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);

        while (true)
        {
            // If friend_3 is already right of player x - 50, it stops at once without moving.
            if (npc_friend_3_obj.transform.position.x > player_obj.transform.position.x - 50)
            {
                npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x + move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_3_obj_go_left_pos_x

    public void npc_friend_3_obj_go_left_pos_x()
    {
        npc_friend_3_obj.SetActive(true);
        StartCoroutine(npc_friend_3_obj_go_left_pos_x_corou());
    }

    /// <summary>
    /// friend_3 faces left and runs until below player x - 180, then turns right and idles.
    /// </summary>
    IEnumerator npc_friend_3_obj_go_left_pos_x_corou()
    {
        npc_friend_3_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);

        while (true)
        {
            if (npc_friend_3_obj.transform.position.x < player_obj.transform.position.x - 180)
            {
                npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x - move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_3_show_left

    public void npc_friend_3_show_left()
    {
        StartCoroutine(friend_3_show_left_corou());
    }

    /// <summary>
    /// friend_3 runs right from its current x until beyond player x + 250, then idles and turns
    /// left. Facing is not set at the start.
    /// </summary>
    IEnumerator friend_3_show_left_corou()
    {
        npc_friend_3_obj.SetActive(true);
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);

        while (true)
        {
            if (npc_friend_3_obj.transform.position.x > player_obj.transform.position.x + 250)
            {
                npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_idle", true);
                npc_friend_3_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x + move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_3_obj_go_right_and_hide

    public void npc_friend_3_obj_go_right_and_hide()
    {
        StartCoroutine(npc_friend_3_obj_go_right_corou());
    }

    /// <summary>
    /// friend_3 turns right and runs until beyond player x + 600, then clears friend_3_get_bool and
    /// deactivates.
    /// </summary>
    IEnumerator npc_friend_3_obj_go_right_corou()
    {
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);
        npc_friend_3_obj.transform.localScale = new Vector3(165f, 165f, 1f);

        while (true)
        {
            if (npc_friend_3_obj.transform.position.x > player_obj.transform.position.x + 600)
            {
                game_manager.friend_3_get_bool = 0;
                npc_friend_3_obj.SetActive(false);
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x + move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_3_obj_go_left_and_hide

    public void npc_friend_3_obj_go_left_and_hide()
    {
        StartCoroutine(npc_friend_3_obj_go_left_and_hide_corou());
    }

    /// <summary>
    /// friend_3 faces left and runs until below player x - 500, then deactivates and clears
    /// friend_3_get_bool.
    /// </summary>
    IEnumerator npc_friend_3_obj_go_left_and_hide_corou()
    {
        npc_friend_3_skeleton_ani.state.SetAnimation(0, "duncan_run", true);
        npc_friend_3_obj.transform.localScale = new Vector3(-165f, 165f, 1f);

        while (true)
        {
            if (npc_friend_3_obj.transform.position.x < player_obj.transform.position.x - 500)
            {
                npc_friend_3_obj.SetActive(false);
                game_manager.friend_3_get_bool = 0;
                break;
            }

            yield return wait_ani_time;
            npc_friend_3_obj.transform.position = new Vector3(npc_friend_3_obj.transform.position.x - move_speed, npc_friend_3_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_4

    public void npc_friend_4_show_right()
    {
        StartCoroutine(npc_friend_4_show_right_corou());
    }

    /// <summary>
    /// friend_4 walk-in: active, at player x + 500, facing left at scale 165, running with aron_run
    /// until below player x + 250, then aron_idle.
    /// </summary>
    IEnumerator npc_friend_4_show_right_corou()
    {
        npc_friend_4_obj.SetActive(true);
        npc_friend_4_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_friend_4_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        npc_friend_4_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
        npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_run", true);

        while (true)
        {
            if (npc_friend_4_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_4_obj.transform.position = new Vector3(npc_friend_4_obj.transform.position.x - move_speed, npc_friend_4_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_4_obj_go_left

    public void npc_friend_4_obj_go_left()
    {
        StartCoroutine(npc_friend_4_obj_go_left_corou());
    }

    /// <summary>
    /// friend_4 runs left, without setting its facing at the start, until below player x - 150.
    /// Then it turns right and idles.
    /// </summary>
    IEnumerator npc_friend_4_obj_go_left_corou()
    {
        npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_run", true);

        while (true)
        {
            if (npc_friend_4_obj.transform.position.x < player_obj.transform.position.x - 150)
            {
                npc_friend_4_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_4_obj.transform.position = new Vector3(npc_friend_4_obj.transform.position.x - move_speed, npc_friend_4_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_4_obj_go_right_player_front
    
    public void npc_friend_4_obj_go_right_player_front()
    {
        npc_friend_4_obj.SetActive(true);
        StartCoroutine(npc_friend_4_obj_go_right_player_front_corou());
    }

    /// <summary>
    /// friend_4 is placed at player x - 400 facing right and runs until beyond player x + 100, then
    /// idles facing right.
    /// </summary>
    IEnumerator npc_friend_4_obj_go_right_player_front_corou()
    {
        npc_friend_4_obj.transform.localScale = new Vector3(165f, 165f, 1f);
        npc_friend_4_obj.transform.position = new Vector3(player_obj.transform.position.x - 400, npc_friend_4_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_run", true);

        while (true)
        {
            if (npc_friend_4_obj.transform.position.x > player_obj.transform.position.x + 100)
            {
                npc_friend_4_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_4_obj.transform.position = new Vector3(npc_friend_4_obj.transform.position.x + move_speed, npc_friend_4_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_4_show_left

    public void npc_friend_4_show_left()
    {
        StartCoroutine(friend_4_show_left_corou());
    }

    /// <summary>
    /// friend_4 runs right from its current x until beyond player x + 250, then idles and turns
    /// left.
    /// </summary>
    IEnumerator friend_4_show_left_corou()
    {
        npc_friend_4_obj.SetActive(true);
        npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_run", true);

        while (true)
        {
            if (npc_friend_4_obj.transform.position.x > player_obj.transform.position.x + 250)
            {
                npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_idle", true);
                npc_friend_4_obj.transform.localScale = new Vector3(-165f, 165f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_friend_4_obj.transform.position = new Vector3(npc_friend_4_obj.transform.position.x + move_speed, npc_friend_4_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_4_obj_go_right_and_hide

    public void npc_friend_4_obj_go_right_and_hide()
    {
        StartCoroutine(npc_friend_4_obj_go_right_corou());
    }

    /// <summary>
    /// friend_4 turns right and runs until beyond player x + 600, then clears friend_4_get_bool and
    /// deactivates.
    /// </summary>
    IEnumerator npc_friend_4_obj_go_right_corou()
    {
        npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_run", true);
        npc_friend_4_obj.transform.localScale = new Vector3(165f, 165f, 1f);

        while (true)
        {
            if (npc_friend_4_obj.transform.position.x > player_obj.transform.position.x + 600)
            {
                game_manager.friend_4_get_bool = 0;
                npc_friend_4_obj.SetActive(false);
                break;
            }

            yield return wait_ani_time;
            npc_friend_4_obj.transform.position = new Vector3(npc_friend_4_obj.transform.position.x + move_speed, npc_friend_4_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_4_obj_go_right_player_front_2
    
    public void npc_friend_4_obj_go_right_player_front_2()
    { 
        StartCoroutine(npc_friend_4_obj_go_right_player_front_corou_2());
    }

    /// <summary>
    /// friend_4 runs right from its current x until beyond player x + 200. Unlike the other front
    /// runs, it neither places nor activates the object first.
    /// </summary>
    IEnumerator npc_friend_4_obj_go_right_player_front_corou_2()
    {
        npc_friend_4_obj.transform.localScale = new Vector3(165f, 165f, 1f);
        npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_run", true);

        while (true)
        {
            if (npc_friend_4_obj.transform.position.x > player_obj.transform.position.x + 200)
            {
                npc_friend_4_obj.transform.localScale = new Vector3(165f, 165f, 1f);
                npc_friend_4_skeleton_ani.state.SetAnimation(0, "aron_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_4_obj.transform.position = new Vector3(npc_friend_4_obj.transform.position.x + move_speed, npc_friend_4_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_5

    public void npc_friend_5_show_right()
    {
        StartCoroutine(npc_friend_5_show_right_corou());
    }

    /// <summary>
    /// friend_5 walk-in: active, at player x + 500, facing left at scale 145, running with orc_run
    /// until below player x + 300, then orc_idle. It stops 50 units further out than the other
    /// friends.
    /// </summary>
    IEnumerator npc_friend_5_show_right_corou()
    {
        npc_friend_5_obj.SetActive(true);
        npc_friend_5_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        npc_friend_5_obj.transform.localScale = new Vector3(-145f, 145f, 1f);
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);

        while (true)
        {
            // Worked: from +500, 34 steps of 6 end at +296, the first x below +300.
            if (npc_friend_5_obj.transform.position.x < player_obj.transform.position.x + 300)
            {
                npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x - move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_friend_5_obj_go_left
    
    public void npc_friend_5_obj_go_left()
    {
        StartCoroutine(npc_friend_5_obj_go_left_corou());
    }

    /// <summary>
    /// friend_5 faces left and runs until below player x - 150, then turns right and idles.
    /// </summary>
    IEnumerator npc_friend_5_obj_go_left_corou()
    {
        npc_friend_5_obj.transform.localScale = new Vector3(-145f, 145f, 1f);
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);

        while (true)
        {
            if (npc_friend_5_obj.transform.position.x < player_obj.transform.position.x - 150)
            {
                npc_friend_5_obj.transform.localScale = new Vector3(145f, 145f, 1f);
                npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x - move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_5_obj_go_right_player_front
    
    public void npc_friend_5_obj_go_right_player_front()
    {
        npc_friend_5_obj.SetActive(true);
        StartCoroutine(npc_friend_5_obj_go_right_player_front_corou());
    }

    /// <summary>
    /// friend_5 is placed at player x - 400 facing right and runs until beyond player x + 100, then
    /// idles.
    /// </summary>
    IEnumerator npc_friend_5_obj_go_right_player_front_corou()
    {
        npc_friend_5_obj.transform.localScale = new Vector3(145f, 145f, 1f);
        npc_friend_5_obj.transform.position = new Vector3(player_obj.transform.position.x - 400, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);

        while (true)
        {
            if (npc_friend_5_obj.transform.position.x > player_obj.transform.position.x + 100)
            {
                npc_friend_5_obj.transform.localScale = new Vector3(145f, 145f, 1f);
                npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x + move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_5_obj_go_right_player_front_2
    
    public void npc_friend_5_obj_go_right_player_front_2()
    {
        npc_friend_5_obj.SetActive(true);
        StartCoroutine(npc_friend_5_obj_go_right_player_front_2_corou());
    }

    /// <summary>
    /// Like the previous run without placement: friend_5 runs right from its current x until beyond
    /// player x + 50.
    /// </summary>
    IEnumerator npc_friend_5_obj_go_right_player_front_2_corou()
    {
        npc_friend_5_obj.transform.localScale = new Vector3(145f, 145f, 1f);
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);

        while (true)
        {
            if (npc_friend_5_obj.transform.position.x > player_obj.transform.position.x + 50)
            {
                npc_friend_5_obj.transform.localScale = new Vector3(145f, 145f, 1f);
                npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x + move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_5_obj_go_player_pos_x
    
    public void npc_friend_5_obj_go_player_pos_x()
    {
        npc_friend_5_obj.SetActive(true);
        StartCoroutine(npc_friend_5_obj_go_player_pos_x_corou());
    }

    /// <summary>
    /// friend_5 runs right until beyond player x - 50, but with the -145 scale its other methods
    /// use for facing left.
    /// </summary>
    IEnumerator npc_friend_5_obj_go_player_pos_x_corou()
    {
        // The left-facing scale is kept while moving right and at the stop, so friend_5 ends
        // facing left.
        npc_friend_5_obj.transform.localScale = new Vector3(-145f, 145f, 1f);
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);

        while (true)
        {
            if (npc_friend_5_obj.transform.position.x > player_obj.transform.position.x - 50)
            {
                npc_friend_5_obj.transform.localScale = new Vector3(-145f, 145f, 1f);
                npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x + move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_5_obj_go_left_pos_x
    
    public void npc_friend_5_obj_go_left_pos_x()
    {
        npc_friend_5_obj.SetActive(true);
        StartCoroutine(npc_friend_5_obj_go_left_pos_x_corou());
    }

    /// <summary>
    /// friend_5 faces left and runs until below player x - 10, then idles still facing left.
    /// </summary>
    IEnumerator npc_friend_5_obj_go_left_pos_x_corou()
    {
        npc_friend_5_obj.transform.localScale = new Vector3(-145f, 145f, 1f);
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);

        while (true)
        {
            // Worked: from player x + 100, 19 steps of 6 end at -14, the first x below -10.
            if (npc_friend_5_obj.transform.position.x < player_obj.transform.position.x - 10)
            {
                npc_friend_5_obj.transform.localScale = new Vector3(-145f, 145f, 1f);
                npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x - move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_5_show_left

    public void npc_friend_5_show_left()
    {
        StartCoroutine(friend_5_show_left_corou());
    }

    /// <summary>
    /// friend_5 runs right from its current x until beyond player x + 250, then idles and turns
    /// left.
    /// </summary>
    IEnumerator friend_5_show_left_corou()
    {
        npc_friend_5_obj.SetActive(true);
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);

        while (true)
        {
            if (npc_friend_5_obj.transform.position.x > player_obj.transform.position.x + 250)
            {
                npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_idle", true);
                npc_friend_5_obj.transform.localScale = new Vector3(-145f, 145f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x + move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_5_obj_go_right_and_hide
    
    public void npc_friend_5_obj_go_right_and_hide()
    {
        StartCoroutine(npc_friend_5_obj_go_right_corou());
    }

    /// <summary>
    /// friend_5 turns right and runs until beyond player x + 600, then clears friend_5_get_bool and
    /// deactivates.
    /// </summary>
    IEnumerator npc_friend_5_obj_go_right_corou()
    {
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);
        npc_friend_5_obj.transform.localScale = new Vector3(145f, 145f, 1f);

        while (true)
        {
            if (npc_friend_5_obj.transform.position.x > player_obj.transform.position.x + 600)
            {
                game_manager.friend_5_get_bool = 0;
                npc_friend_5_obj.SetActive(false);
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x + move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_friend_5_obj_go_left_and_hide
    
    public void npc_friend_5_obj_go_left_and_hide()
    {
        StartCoroutine(npc_friend_5_obj_go_left_and_hide_corou());
    }

    /// <summary>
    /// friend_5 faces left and runs until below player x - 500, then deactivates and clears
    /// friend_5_get_bool.
    /// </summary>
    IEnumerator npc_friend_5_obj_go_left_and_hide_corou()
    {
        npc_friend_5_skeleton_ani.state.SetAnimation(0, "orc_run", true);
        npc_friend_5_obj.transform.localScale = new Vector3(-145f, 145f, 1f);

        while (true)
        {
            if (npc_friend_5_obj.transform.position.x < player_obj.transform.position.x - 500)
            {
                npc_friend_5_obj.SetActive(false);
                game_manager.friend_5_get_bool = 0;
                break;
            }

            yield return wait_ani_time;
            npc_friend_5_obj.transform.position = new Vector3(npc_friend_5_obj.transform.position.x - move_speed, npc_friend_5_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_orc
    
    public void npc_orc_show_right()
    {
        // Activated here and again inside the coroutine; either call alone would do.
        npc_orc_obj.SetActive(true);
        StartCoroutine(npc_orc_show_right_corou());
    }

    /// <summary>
    /// Orc walk-in from player x + 500, facing left at scale 135, running with orc_run until below
    /// player x + 330, then orc_idle. Worked: 29 steps, ending at +326.
    /// </summary>
    IEnumerator npc_orc_show_right_corou()
    {
        npc_orc_obj.SetActive(true);
        npc_orc_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_orc_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        npc_orc_obj.transform.localScale = new Vector3(-135f, 135f, 1f);
        npc_orc_skeleton_ani.state.SetAnimation(0, "orc_run", true);

        while (true)
        {
            if (npc_orc_obj.transform.position.x < player_obj.transform.position.x + 330)
            {
                npc_orc_skeleton_ani.state.SetAnimation(0, "orc_idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_orc_obj.transform.position = new Vector3(npc_orc_obj.transform.position.x - move_speed, npc_orc_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_orc_go_right

    public void npc_orc_go_right()
    {
        StartCoroutine(npc_orc_obj_go_right_corou());
    }

    /// <summary>
    /// The orc turns right and runs until beyond player x + 600, then deactivates. No game_manager
    /// flag is changed.
    /// </summary>
    IEnumerator npc_orc_obj_go_right_corou()
    {
        npc_orc_skeleton_ani.state.SetAnimation(0, "orc_run", true);
        npc_orc_obj.transform.localScale = new Vector3(135f, 135f, 1f);

        while (true)
        {
            if (npc_orc_obj.transform.position.x > player_obj.transform.position.x + 600)
            {
                npc_orc_obj.SetActive(false);
                break;
            }

            yield return wait_ani_time;
            npc_orc_obj.transform.position = new Vector3(npc_orc_obj.transform.position.x + move_speed, npc_orc_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_ent

    public void npc_ent_show_right()
    {
        npc_ent_obj.SetActive(true);
        StartCoroutine(npc_ent_show_right_corou());
    }

    /// <summary>
    /// Ent walk-in: from player x + 550 at the player's z plus 0.01, so on the other side of the
    /// player's depth from the friends. It walks at 0.7 × move_speed until below player x + 300,
    /// then idles.
    /// </summary>
    IEnumerator npc_ent_show_right_corou()
    {
        npc_ent_obj.SetActive(true);
        // Scale +500 is used while walking left. For the ent, as for the 470, 500 and 410
        // characters below, the positive scale goes with leftward movement, the reverse of the 175
        // and 165 NPCs.
        npc_ent_obj.transform.position = new Vector3(player_obj.transform.position.x + 550, npc_ent_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        npc_ent_obj.transform.localScale = new Vector3(500, 500f, 1f);
        npc_ent_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_ent_obj.transform.position.x < player_obj.transform.position.x + 300)
            {
                npc_ent_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            // Worked: 4.2 units per step, so the 250 units to +300 take 60 steps (550 - 252 =
            // 298).
            npc_ent_obj.transform.position = new Vector3(npc_ent_obj.transform.position.x - (move_speed * 0.7f), npc_ent_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }

    public void npc_ent_go_left_and_hide()
    {
        StartCoroutine(npc_ent_go_left_and_hide_corou());
    }

    /// <summary>
    /// The ent walks left at half speed while its alpha drops 0.01 per step. It is deactivated only
    /// once it is both left of the player and below 0.04 alpha.
    /// </summary>
    IEnumerator npc_ent_go_left_and_hide_corou()
    {
        npc_ent_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_ent_obj.transform.localScale = new Vector3(500, 500f, 1f);

        while (true)
        {
            // Both tests must hold. Worked: from +300 at 3 units per step it passes player x after
            // 101 steps, while alpha drops below 0.04 after 97. So it leaves at step 101, after
            // alpha has gone slightly below zero.
            if (npc_ent_obj.transform.position.x < player_obj.transform.position.x && npc_ent_skeleton_ani.skeleton.a < 0.04f)
            {
                npc_ent_skeleton_ani.skeleton.a = 0f;
                npc_ent_obj.SetActive(false);
                break;
            }

            yield return wait_ani_time;
            npc_ent_obj.transform.position = new Vector3(npc_ent_obj.transform.position.x - (move_speed * 0.5f), npc_ent_obj.transform.position.y, player_obj.transform.position.z - 0.01f);
            // Alpha keeps falling past 0 until the exit test passes, then is set to exactly 0.
            // npc_ent_show_right does not raise it again.
            npc_ent_skeleton_ani.skeleton.a -= 0.01f;

        }
    }

    //----------------------------------------------------------------------
    // npc_lilith

    public void npc_lilith_show_right()
    {
        StartCoroutine(npc_lilith_show_right_corou());
    }

    /// <summary>
    /// Lilith walk-in from player x + 700 at the player's z plus 0.01, scale +470 while walking
    /// left, until below player x + 250, then idle. Worked: 76 steps, ending at +244.
    /// </summary>
    IEnumerator npc_lilith_show_right_corou()
    {
        npc_lilith_obj.SetActive(true);
        npc_lilith_obj.transform.position = new Vector3(player_obj.transform.position.x + 700, npc_lilith_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        npc_lilith_obj.transform.localScale = new Vector3(470, 470f, 1f);
        npc_lilith_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_lilith_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_lilith_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_lilith_obj.transform.position = new Vector3(npc_lilith_obj.transform.position.x - move_speed, npc_lilith_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_lilith_obj_go_right_and_hide

    public void npc_lilith_obj_go_right_and_hide()
    {
        StartCoroutine(npc_lilith_obj_go_right_corou());
    }

    /// <summary>
    /// Lilith turns to -470 (facing right) and walks until beyond player x + 800. She is then
    /// deactivated and her scale restored to +470, so the next walk-in starts with the usual
    /// facing.
    /// </summary>
    IEnumerator npc_lilith_obj_go_right_corou()
    {
        npc_lilith_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_lilith_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_lilith_obj.transform.position.x > player_obj.transform.position.x + 800)
            {
                npc_lilith_obj.SetActive(false);
                // The scale is reset after deactivation, so the facing change is never seen.
                npc_lilith_obj.transform.localScale = new Vector3(470, 470f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_lilith_obj.transform.position = new Vector3(npc_lilith_obj.transform.position.x + move_speed, npc_lilith_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }

    //----------------------------------------------------------------------
    // npc_lilith_obj_show_left_and_player_pos

    public void npc_lilith_obj_show_left_and_player_pos()
    {
        npc_lilith_obj.SetActive(true);
        StartCoroutine(npc_lilith_obj_show_left_and_player_pos_corou());
    }

    /// <summary>
    /// Lilith appears left of the player and walks right until beyond player x, then idles, still
    /// facing right.
    /// </summary>
    IEnumerator npc_lilith_obj_show_left_and_player_pos_corou()
    {
        // Writes the player's world x minus 400 into localPosition, while the stop test reads
        // world position. The start lands at player x - 400 in world space only when the parent
        // adds no x offset or scale.
        npc_lilith_obj.transform.localPosition = new Vector3(player_obj.transform.position.x - 400, npc_lilith_obj.transform.localPosition.y, npc_lilith_obj.transform.localPosition.z);
        npc_lilith_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_lilith_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_lilith_obj.transform.position.x > player_obj.transform.position.x)
            {
                npc_lilith_obj.transform.localScale = new Vector3(-470, 470f, 1f);
                npc_lilith_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            // z is fixed at -6.999 on every step, not derived from the player.
            npc_lilith_obj.transform.position = new Vector3(npc_lilith_obj.transform.position.x + move_speed, npc_lilith_obj.transform.position.y, -6.999f);
        }
    }

    //----------------------------------------------------------------------
    // npc_lilith_obj_show_left

    public void npc_lilith_obj_show_left()
    {
        npc_lilith_obj.SetActive(true);
        StartCoroutine(npc_lilith_obj_show_left_corou());
    }

    /// <summary>
    /// Same start as the previous method, but Lilith walks right until beyond player x + 150, then
    /// turns to +470 (facing left) and idles.
    /// </summary>
    IEnumerator npc_lilith_obj_show_left_corou()
    {
        npc_lilith_obj.transform.localPosition = new Vector3(player_obj.transform.position.x - 400, npc_lilith_obj.transform.localPosition.y, npc_lilith_obj.transform.localPosition.z);
        npc_lilith_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_lilith_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_lilith_obj.transform.position.x > player_obj.transform.position.x + 150)
            {
                // Turned back to face left once she has passed the player.
                npc_lilith_obj.transform.localScale = new Vector3(470, 470f, 1f);
                npc_lilith_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_lilith_obj.transform.position = new Vector3(npc_lilith_obj.transform.position.x + move_speed, npc_lilith_obj.transform.position.y, -6.999f);
        }
    }



    //----------------------------------------------------------------------
    // npc_lilith_obj_go_right_and_right_pos

    public void npc_lilith_obj_go_right_and_right_pos()
    {
        StartCoroutine(npc_lilith_obj_go_right_and_right_pos_corou());
    }
    /// <summary>
    /// Lilith walks right from her current x until beyond player x + 250, then turns to face left
    /// and idles. z follows the player's plus 0.01.
    /// </summary>
    IEnumerator npc_lilith_obj_go_right_and_right_pos_corou()
    {
        npc_lilith_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_lilith_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_lilith_obj.transform.position.x > player_obj.transform.position.x + 250)
            {
                npc_lilith_obj.transform.localScale = new Vector3(470, 470f, 1f);
                npc_lilith_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_lilith_obj.transform.position = new Vector3(npc_lilith_obj.transform.position.x + move_speed, npc_lilith_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // boss_king_2
    
    public void boss_king_2_idle()
    {
        // Snaps boss_king_2 to player x + 250 on the player's z plus 0.01 with a looping idle. It
        // is neither activated nor changed in alpha here, so after boss_king_2_hide it stays
        // hidden.
        boss_king_2_obj.transform.position = new Vector3(player_obj.transform.position.x + 250, boss_king_2_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        boss_king_2_skeleton_ani.state.SetAnimation(0, "idle", true);
    }

    public void boss_king_2_obj_go_right_and_hide()
    {
        StartCoroutine(boss_king_2_go_right_corou());
    }

    /// <summary>
    /// boss_king_2 turns to -470 and walks right until beyond player x + 800. It is then
    /// deactivated and its scale restored to +470.
    /// </summary>
    IEnumerator boss_king_2_go_right_corou()
    {
        boss_king_2_skeleton_ani.state.SetAnimation(0, "walk", true);
        boss_king_2_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (boss_king_2_obj.transform.position.x > player_obj.transform.position.x + 800)
            {
                boss_king_2_obj.SetActive(false);
                // Scale is restored after deactivation so the next show faces the usual way.
                boss_king_2_obj.transform.localScale = new Vector3(470, 470f, 1f);
                break;
            }

            yield return wait_ani_time;
            boss_king_2_obj.transform.position = new Vector3(boss_king_2_obj.transform.position.x + move_speed, boss_king_2_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_ares

    public void npc_ares_show_right()
    {
        StartCoroutine(npc_ares_show_right_corou());
    }

    /// <summary>
    /// Ares walk-in from player x + 700 at the player's z plus 0.01, scale +470, walking until
    /// below player x + 250, then idle.
    /// </summary>
    IEnumerator npc_ares_show_right_corou()
    {
        npc_ares_obj.SetActive(true);
        npc_ares_obj.transform.position = new Vector3(player_obj.transform.position.x + 700, npc_ares_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        npc_ares_obj.transform.localScale = new Vector3(470, 470f, 1f);
        npc_ares_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_ares_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_ares_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_ares_obj.transform.position = new Vector3(npc_ares_obj.transform.position.x - move_speed, npc_ares_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_ares_obj_go_right_and_hide
    
    public void npc_ares_obj_go_right_and_hide()
    {
        StartCoroutine(npc_ares_obj_go_right_corou());
    }

    /// <summary>
    /// Ares turns to -470 and walks right until beyond player x + 800. He is then deactivated and
    /// his scale restored to +470.
    /// </summary>
    IEnumerator npc_ares_obj_go_right_corou()
    {
        npc_ares_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_ares_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_ares_obj.transform.position.x > player_obj.transform.position.x + 800)
            {
                npc_ares_obj.SetActive(false);
                npc_ares_obj.transform.localScale = new Vector3(470, 470f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_ares_obj.transform.position = new Vector3(npc_ares_obj.transform.position.x + move_speed, npc_ares_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_ares_obj_go_right_and_right

    public void npc_ares_obj_go_right_and_right()
    {
        StartCoroutine(npc_ares_obj_go_right_and_right_corou());
    }

    /// <summary>
    /// Ares walks right from his current x, keeping his facing, until beyond player x + 450.
    /// </summary>
    IEnumerator npc_ares_obj_go_right_and_right_corou()
    {
        npc_ares_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_ares_obj.transform.position.x > player_obj.transform.position.x + 450)
            {
                // Idle is added to the queue behind the looping walk rather than replacing it, as
                // the SetAnimation calls elsewhere do.
                npc_ares_skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
                break;
            }

            yield return wait_ani_time;
            npc_ares_obj.transform.position = new Vector3(npc_ares_obj.transform.position.x + move_speed, npc_ares_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_ares_obj_go_left_pos_re

    public void npc_ares_obj_go_left_pos_re()
    {
        StartCoroutine(npc_ares_obj_go_left_pos_re_corou());
    }

    /// <summary>
    /// Ares walks left from his current x, keeping his facing, until below player x + 250, then
    /// queues idle behind the walk.
    /// </summary>
    IEnumerator npc_ares_obj_go_left_pos_re_corou()
    {
        npc_ares_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_ares_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_ares_skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
                break;
            }

            yield return wait_ani_time;
            npc_ares_obj.transform.position = new Vector3(npc_ares_obj.transform.position.x - move_speed, npc_ares_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_ares_obj_show_left

    public void npc_ares_obj_show_left_and_player_pos()
    {
        npc_ares_obj.SetActive(true);
        StartCoroutine(npc_ares_obj_show_left_and_player_pos_corou());
    }

    /// <summary>
    /// Ares appears left of the player, using the same localPosition placement as Lilith, faces
    /// right and walks until beyond player x. Then he keeps facing right.
    /// </summary>
    IEnumerator npc_ares_obj_show_left_and_player_pos_corou()
    {
        npc_ares_obj.transform.localPosition = new Vector3(player_obj.transform.position.x - 400, npc_ares_obj.transform.localPosition.y, npc_ares_obj.transform.localPosition.z);
        npc_ares_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_ares_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_ares_obj.transform.position.x > player_obj.transform.position.x)
            {
                npc_ares_obj.transform.localScale = new Vector3(-470, 470f, 1f);             
                // Worked: on stage 450 the walk animation is left running after he stops; on any
                // other stage he switches to idle.
                if (game_manager.stage_num != 450)
                {
                    npc_ares_skeleton_ani.state.SetAnimation(0, "idle", true);
                }
                break;
            }

            yield return wait_ani_time;
            npc_ares_obj.transform.position = new Vector3(npc_ares_obj.transform.position.x + move_speed, npc_ares_obj.transform.position.y, -6.999f);
        }
    }




    //----------------------------------------------------------------------
    // npc_ares_obj_go_right_and_pos_right

    public void npc_ares_obj_go_right_and_pos_right()
    {
        npc_ares_obj.SetActive(true);
        StartCoroutine(npc_ares_obj_go_right_and_pos_right_corou());
    }

    /// <summary>
    /// Ares faces right and walks until beyond player x + 300 at z -6.999, then turns to face left
    /// and idles.
    /// </summary>
    IEnumerator npc_ares_obj_go_right_and_pos_right_corou()
    {
        npc_ares_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_ares_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_ares_obj.transform.position.x > player_obj.transform.position.x + 300)
            {
                npc_ares_obj.transform.localScale = new Vector3(470, 470f, 1f);
                npc_ares_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_ares_obj.transform.position = new Vector3(npc_ares_obj.transform.position.x + move_speed, npc_ares_obj.transform.position.y, -6.999f);
        }
    }



    //----------------------------------------------------------------------
    // ares_hide_corou_start

    public void ares_hide_corou_start()
    {
        StartCoroutine(ares_hide_corou());
    }

    /// <summary>
    /// Fades Ares out by 0.01 alpha per step, then sets alpha to exactly 0. The object stays
    /// active.
    /// </summary>
    IEnumerator ares_hide_corou()
    {
        while (true)
        {
            // Checked before each decrement. Worked: from 1 it takes 98 steps, about 1.5 s or
            // more, to get below 0.03, which then snaps to 0.
            if (npc_ares_skeleton_ani.skeleton.a < 0.03f)
            {
                npc_ares_skeleton_ani.skeleton.a = 0f;
                break;
            }

            npc_ares_skeleton_ani.skeleton.a -= 0.01f;
            yield return wait_ani_time;
        }
    }



    //----------------------------------------------------------------------
    // npc_people_ares

    public void npc_people_ares_show_right()
    {
        StartCoroutine(npc_people_ares_show_right_corou());
    }

    /// <summary>
    /// The Ares-side person walks in from player x + 600 at fixed z -7, scale -210 while walking
    /// left, until below player x + 250, then idles. Worked: 59 steps.
    /// </summary>
    IEnumerator npc_people_ares_show_right_corou()
    {
        npc_people_ares_obj.SetActive(true);
        // Unlike the 470-scale characters, this one uses a negative scale for leftward walking,
        // like the smaller NPCs.
        npc_people_ares_obj.transform.position = new Vector3(player_obj.transform.position.x + 600, npc_people_ares_obj.transform.position.y, -7f);
        npc_people_ares_obj.transform.localScale = new Vector3(-210, 210f, 1f);
        npc_people_ares_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_people_ares_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_people_ares_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_people_ares_obj.transform.position = new Vector3(npc_people_ares_obj.transform.position.x - move_speed, npc_people_ares_obj.transform.position.y, -7f);
        }
    }



    //----------------------------------------------------------------------
    // npc_people_ares_go_right_and_pos_right
    public void npc_people_ares_go_right_and_pos_right()
    {
        StartCoroutine(npc_people_ares_go_right_and_pos_right_corou());
    }

    /// <summary>
    /// Activates the person and turns it right (+210), walking from its current x until beyond
    /// player x + 330, then idle.
    /// </summary>
    IEnumerator npc_people_ares_go_right_and_pos_right_corou()
    {
        npc_people_ares_obj.SetActive(true);
        npc_people_ares_obj.transform.localScale = new Vector3(210, 210f, 1f);
        npc_people_ares_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_people_ares_obj.transform.position.x > player_obj.transform.position.x + 330)
            {
                npc_people_ares_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_people_ares_obj.transform.position = new Vector3(npc_people_ares_obj.transform.position.x + move_speed, npc_people_ares_obj.transform.position.y, -7f);
        }
    }



    //----------------------------------------------------------------------
    // npc_people_ares_obj_go_right_and_hide
    
    public void npc_people_ares_obj_go_right_and_hide()
    {
        StartCoroutine(npc_people_ares_obj_go_right_corou());
    }

    /// <summary>
    /// Walks the person right, facing +210, until beyond player x + 800, then deactivates it. The
    /// scale reset after that writes the same value.
    /// </summary>
    IEnumerator npc_people_ares_obj_go_right_corou()
    {
        npc_people_ares_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_people_ares_obj.transform.localScale = new Vector3(210, 210f, 1f);

        while (true)
        {
            if (npc_people_ares_obj.transform.position.x > player_obj.transform.position.x + 800)
            {
                npc_people_ares_obj.SetActive(false);
                npc_people_ares_obj.transform.localScale = new Vector3(210, 210f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_people_ares_obj.transform.position = new Vector3(npc_people_ares_obj.transform.position.x + move_speed, npc_people_ares_obj.transform.position.y, -7f);
        }
    }



    //----------------------------------------------------------------------
    // npc_mammon

    public void npc_mammon_show_right()
    {
        StartCoroutine(npc_mammon_show_right_corou());
    }

    /// <summary>
    /// Mammon walk-in from player x + 700 at the player's z plus 0.01, scale +470, until below
    /// player x + 250, then idle.
    /// </summary>
    IEnumerator npc_mammon_show_right_corou()
    {
        npc_mammon_obj.SetActive(true);
        npc_mammon_obj.transform.position = new Vector3(player_obj.transform.position.x + 700, npc_mammon_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        npc_mammon_obj.transform.localScale = new Vector3(470, 470f, 1f);
        npc_mammon_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_mammon_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_mammon_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_mammon_obj.transform.position = new Vector3(npc_mammon_obj.transform.position.x - move_speed, npc_mammon_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_mammon_obj_go_right_and_hide
    
    public void npc_mammon_obj_go_right_and_hide()
    {
        StartCoroutine(npc_mammon_obj_go_right_corou());
    }

    /// <summary>
    /// Mammon turns to -470 and walks right until beyond player x + 800, is deactivated, then has
    /// his scale restored to +470.
    /// </summary>
    IEnumerator npc_mammon_obj_go_right_corou()
    {
        npc_mammon_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_mammon_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_mammon_obj.transform.position.x > player_obj.transform.position.x + 800)
            {
                npc_mammon_obj.SetActive(false);
                npc_mammon_obj.transform.localScale = new Vector3(470, 470f, 1f);
                break;
            }

            yield return wait_ani_time;
            npc_mammon_obj.transform.position = new Vector3(npc_mammon_obj.transform.position.x + move_speed, npc_mammon_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_mammon_obj_show_left_and_player_pos

    public void npc_mammon_obj_show_left_and_player_pos()
    {
        npc_mammon_obj.SetActive(true);
        StartCoroutine(npc_mammon_obj_show_left_and_player_pos_corou());
    }

    /// <summary>
    /// Mammon appears left of the player, with the same localPosition placement rule as Lilith, and
    /// walks right at z -6.999. He idles facing right once beyond player x - 50.
    /// </summary>
    IEnumerator npc_mammon_obj_show_left_and_player_pos_corou()
    {
        npc_mammon_obj.transform.localPosition = new Vector3(player_obj.transform.position.x - 400, npc_mammon_obj.transform.localPosition.y, npc_mammon_obj.transform.localPosition.z);
        npc_mammon_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_mammon_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            // He stops 50 units short of the player's x, whereas Lilith and Ares walk on past it.
            if (npc_mammon_obj.transform.position.x > player_obj.transform.position.x - 50)
            {
                npc_mammon_obj.transform.localScale = new Vector3(-470, 470f, 1f);
                npc_mammon_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_mammon_obj.transform.position = new Vector3(npc_mammon_obj.transform.position.x + move_speed, npc_mammon_obj.transform.position.y, -6.999f);
        }
    }



    //----------------------------------------------------------------------
    // npc_mammon_obj_go_right_and_right_pos

    public void npc_mammon_obj_go_right_and_right_pos()
    {
        StartCoroutine(npc_mammon_obj_go_right_and_right_pos_corou());
    }

    /// <summary>
    /// Mammon walks right from his current x until beyond player x + 250, then turns to face left
    /// and idles.
    /// </summary>
    IEnumerator npc_mammon_obj_go_right_and_right_pos_corou()
    {
        npc_mammon_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_mammon_obj.transform.localScale = new Vector3(-470, 470f, 1f);

        while (true)
        {
            if (npc_mammon_obj.transform.position.x > player_obj.transform.position.x + 250)
            {
                npc_mammon_obj.transform.localScale = new Vector3(470, 470f, 1f);
                npc_mammon_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_mammon_obj.transform.position = new Vector3(npc_mammon_obj.transform.position.x + move_speed, npc_mammon_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_wolf_show_right_2

    public void npc_wolf_show_right_2()
    {
        StartCoroutine(npc_wolf_show_right_2_corou());
    }

    /// <summary>
    /// Wolf walk-in from player x + 700, scale +500, stopping below player x + 400 rather than
    /// +250. Its depth is taken from friend_4's z, not the player's.
    /// </summary>
    IEnumerator npc_wolf_show_right_2_corou()
    {
        npc_wolf_obj.SetActive(true);
        // At placement z is friend_4's z plus 0.001; each step below writes friend_4's z plus
        // 0.01. So the depth shifts after the first step and then tracks friend_4.
        npc_wolf_obj.transform.position = new Vector3(player_obj.transform.position.x + 700, npc_wolf_obj.transform.position.y, npc_friend_4_obj.transform.position.z + 0.001f);
        npc_wolf_obj.transform.localScale = new Vector3(500, 500f, 1f);
        npc_wolf_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_wolf_obj.transform.position.x < player_obj.transform.position.x + 400)
            {
                npc_wolf_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            // Worked: from +700, 51 steps of 6 end at +394, the first x below +400.
            npc_wolf_obj.transform.position = new Vector3(npc_wolf_obj.transform.position.x - move_speed, npc_wolf_obj.transform.position.y, npc_friend_4_obj.transform.position.z + 0.01f);
        }
    }
    public void npc_wolf_show_right()
    {
        StartCoroutine(npc_wolf_show_right_corou());
    }

    /// <summary>
    /// Wolf walk-in from player x + 700 at the player's z plus 0.01, until below player x + 250,
    /// then idle.
    /// </summary>
    IEnumerator npc_wolf_show_right_corou()
    {
        npc_wolf_obj.SetActive(true);
        npc_wolf_obj.transform.position = new Vector3(player_obj.transform.position.x + 700, npc_wolf_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        npc_wolf_obj.transform.localScale = new Vector3(500, 500f, 1f);
        npc_wolf_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_wolf_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_wolf_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_wolf_obj.transform.position = new Vector3(npc_wolf_obj.transform.position.x - move_speed, npc_wolf_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_wolf_obj_go_right_and_hide

    public void npc_wolf_obj_go_right_and_hide()
    {
        StartCoroutine(npc_wolf_obj_go_right_and_hide_corou());
    }

    /// <summary>
    /// Wolf turns to -500 and walks right until beyond player x + 800. It is then deactivated and
    /// its scale restored to +500.
    /// </summary>
    IEnumerator npc_wolf_obj_go_right_and_hide_corou()
    {
        npc_wolf_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_wolf_obj.transform.localScale = new Vector3(-500, 500f, 1f);

        while (true)
        {
            if (npc_wolf_obj.transform.position.x > player_obj.transform.position.x + 800)
            {
                npc_wolf_obj.SetActive(false);
                npc_wolf_obj.transform.localScale = new Vector3(500, 500f, 1f);
                break;
            }

            yield return wait_ani_time;
            // z follows friend_4's depth plus 0.001 here, whichever wolf walk-in was used.
            npc_wolf_obj.transform.position = new Vector3(npc_wolf_obj.transform.position.x + move_speed, npc_wolf_obj.transform.position.y, npc_friend_4_obj.transform.position.z + 0.001f);
        }
    }



    //----------------------------------------------------------------------
    // npc_wolf_obj_show_left

    public void npc_wolf_obj_show_left_and_player_pos()
    {
        npc_wolf_obj.SetActive(true);
        StartCoroutine(npc_wolf_obj_show_left_and_player_pos_corou());
    }

    /// <summary>
    /// Wolf appears left of the player, with the same localPosition placement rule as Lilith, and
    /// walks right at fixed z -7. It idles facing right once beyond player x + 180.
    /// </summary>
    IEnumerator npc_wolf_obj_show_left_and_player_pos_corou()
    {
        npc_wolf_obj.transform.localPosition = new Vector3(player_obj.transform.position.x - 400, npc_wolf_obj.transform.localPosition.y, npc_wolf_obj.transform.localPosition.z);
        npc_wolf_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_wolf_obj.transform.localScale = new Vector3(-500, 500f, 1f);

        while (true)
        {
            if (npc_wolf_obj.transform.position.x > player_obj.transform.position.x + 180)
            {
                npc_wolf_obj.transform.localScale = new Vector3(-500, 500f, 1f);
                npc_wolf_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            // Fixed z -7, unlike the friend_4-based depth of the other wolf walks.
            npc_wolf_obj.transform.position = new Vector3(npc_wolf_obj.transform.position.x + move_speed, npc_wolf_obj.transform.position.y, -7f);
        }
    }



    //----------------------------------------------------------------------
    // wolf_die

    public void wolf_die()
    {
        // Plays die once; with no queued animation the skeleton holds die's last pose.
        npc_wolf_skeleton_ani.state.SetAnimation(0, "die", false);
    }



    //----------------------------------------------------------------------
    // wolf_obj_hide

    public void wolf_obj_hide()
    {
        StartCoroutine(wolf_obj_hide_corou());
    }

    /// <summary>
    /// Lowers wolf alpha from 0.9 to 0 in steps of 0.1, one per 0.1 s, about 1 s in all. The object
    /// stays active at alpha 0.
    /// </summary>
    IEnumerator wolf_obj_hide_corou()
    {
        npc_wolf_skeleton_ani.skeleton.a = 0.9f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0.8f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0.7f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0.6f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0.5f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0.4f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0.3f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0.2f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0.1f;
        yield return wait_01;
        npc_wolf_skeleton_ani.skeleton.a = 0f;
        yield return wait_01;
    }



    //----------------------------------------------------------------------
    // npc_boss_king

    public void npc_boss_king_show_right()
    {
        StartCoroutine(npc_boss_king_show_right_corou());
    }

    /// <summary>
    /// Boss king walk-in from player x + 700 at the player's z plus 0.01, scale +410, until below
    /// player x + 250, then idle.
    /// </summary>
    IEnumerator npc_boss_king_show_right_corou()
    {
        npc_boss_king_obj.SetActive(true);
        npc_boss_king_obj.transform.position = new Vector3(player_obj.transform.position.x + 700, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        npc_boss_king_obj.transform.localScale = new Vector3(410, 410f, 1f);
        npc_boss_king_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_boss_king_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_boss_king_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x - move_speed, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_boss_king_obj_go_right_and_hide

    public void npc_boss_king_obj_go_right_and_hide()
    {
        StartCoroutine(npc_boss_king_obj_go_right_corou());
    }

    /// <summary>
    /// The king turns to -410 and walks right until beyond player x + 800. It is then deactivated,
    /// with its scale and local position reset.
    /// </summary>
    IEnumerator npc_boss_king_obj_go_right_corou()
    {
        npc_boss_king_skeleton_ani.state.SetAnimation(0, "walk", true);
        npc_boss_king_obj.transform.localScale = new Vector3(-410, 410f, 1f);

        while (true)
        {
            if (npc_boss_king_obj.transform.position.x > player_obj.transform.position.x + 800)
            {
                npc_boss_king_obj.SetActive(false);
                npc_boss_king_obj.transform.localScale = new Vector3(410, 410f, 1f);
                // Resets local position to (30, 0, 0), which also sets local z to 0, ready for a
                // later show.
                npc_boss_king_obj.transform.localPosition = new Vector3(30, 0, 0);
                // Writes the object's name to the Unity console each time this exit completes.
                print("npc_boss_king_obj");
                break;
            }

            yield return wait_ani_time;
            npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x + move_speed, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_boss_king_obj_go_right_stage_170

    public void npc_boss_king_obj_go_right_stage_170()
    {
        StartCoroutine(npc_boss_king_obj_go_right_stage_170_corou());
    }

    /// <summary>
    /// The king walks right from his current x, keeping his facing, until beyond player x + 450,
    /// then idles.
    /// </summary>
    IEnumerator npc_boss_king_obj_go_right_stage_170_corou()
    {
        npc_boss_king_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_boss_king_obj.transform.position.x > player_obj.transform.position.x + 450)
            {
                npc_boss_king_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x + move_speed, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_boss_king_show_right_stage_170
    
    public void npc_boss_king_show_right_stage_170()
    {
        StartCoroutine(npc_boss_king_show_right_stage_170_corou());
    }

    /// <summary>
    /// The king faces +410 and walks left from his current x until below player x + 250, then
    /// idles. It does not activate or place him. Worked: from about +452, after the previous
    /// method, that is 34 steps.
    /// </summary>
    IEnumerator npc_boss_king_show_right_stage_170_corou()
    {
        npc_boss_king_obj.transform.localScale = new Vector3(410, 410f, 1f);
        npc_boss_king_skeleton_ani.state.SetAnimation(0, "walk", true);

        while (true)
        {
            if (npc_boss_king_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_boss_king_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x - move_speed, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        }
    }



    //----------------------------------------------------------------------
    // npc_king_boss_bounce

    public void npc_king_boss_bounce()
    {
        // Starts a looping die animation with idle queued behind it, then shakes the king's x.
        npc_boss_king_skeleton_ani.state.SetAnimation(0, "die", true);
        npc_boss_king_skeleton_ani.state.AddAnimation(0, "idle", true, 0f);
        StartCoroutine(npc_king_boss_bounce_corou());
    }

    /// <summary>
    /// Shakes the king's x by -15, +30, -30, +30, -30, +15, -15, +15, with three wait_ani_time
    /// pauses between moves. Worked: the offsets sum to 0, so he ends where he started, after 21
    /// waits, at least about 0.3 s.
    /// </summary>
    IEnumerator npc_king_boss_bounce_corou()
    {
        // Each move also rewrites z to the player's plus 0.01.
        npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x - 15, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        yield return wait_ani_time;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x + 30, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        yield return wait_ani_time;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x - 30, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        yield return wait_ani_time;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x + 30, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        yield return wait_ani_time;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x - 30, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        yield return wait_ani_time;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x + 15, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        yield return wait_ani_time;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x - 15, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
        yield return wait_ani_time;
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_boss_king_obj.transform.position = new Vector3(npc_boss_king_obj.transform.position.x + 15, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);
    }



    //----------------------------------------------------------------------
    // king_boss_view

    public void king_boss_view()
    {
        // Makes the king fully opaque with a looping idle. This undoes the alpha 0 that
        // npc_blacksmith_overlab_show leaves on him.
        npc_boss_king_skeleton_ani.skeleton.a = 1;
        npc_boss_king_skeleton_ani.state.SetAnimation(0, "idle", true);
        // Also removes the event blacksmith, which the overlab show left fully visible on the same
        // spot.
        npc_blacksmith_event_obj.SetActive(false);
    }



    //----------------------------------------------------------------------
    // king_boss_overlab
    
    public void king_boss_overlab()
    {
        StartCoroutine(king_boss_overlab_corou());
    }

    /// <summary>
    /// Shows the king at player x + 250 at alpha 0, fades him to 1, holds, and fades back to 0. The
    /// object stays active but invisible.
    /// </summary>
    IEnumerator king_boss_overlab_corou()
    {
        npc_boss_king_obj.SetActive(true);
        // Alpha is set to 0 before the first yield, so the king is never drawn at his previous
        // alpha after activation.
        npc_boss_king_skeleton_ani.skeleton.a = 0f;
        npc_boss_king_obj.transform.localScale = new Vector3(410f, 410f, 1f);
        npc_boss_king_obj.transform.position = new Vector3(player_obj.transform.position.x + 250, npc_boss_king_obj.transform.position.y, player_obj.transform.position.z + 0.01f);

        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.1f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.2f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.3f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.4f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.5f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.6f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.7f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.8f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.9f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 1f;
        yield return wait_ani_time;

        // Worked: fade-in is 11 waits (0 to 1 in 0.1 steps) and fade-out 12 waits, including the
        // hold at 1. That is 23 waits of 0.015 s, at least about 0.35 s.
        yield return wait_ani_time;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.9f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.8f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.7f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.6f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.5f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.4f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.3f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.2f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0.1f;
        yield return wait_ani_time;
        npc_boss_king_skeleton_ani.skeleton.a = 0f;
        yield return wait_ani_time;

    }



    //----------------------------------------------------------------------
    // npc_boss_king_die
    
    public void npc_boss_king_die()
    {
        // Plays die once; it holds its last pose, as nothing is queued after it.
        npc_boss_king_skeleton_ani.state.SetAnimation(0, "die", false);
    }
    public void npc_boss_king_hide()
    {
        // Deactivates the king without changing alpha, scale or position.
        npc_boss_king_obj.SetActive(false);
    }

    //----------------------------------------------------------------------
    // npc_boss_fire_show_right

    public void npc_boss_fire_show_right()
    {
        StartCoroutine(npc_boss_fire_show_right_corou());
    }

    /// <summary>
    /// Fire boss walk-in from player x + 500, keeping its own y and z, scale +400, until below
    /// player x + 250. Idle is set both before and at the stop, so it slides in on its idle.
    /// </summary>
    IEnumerator npc_boss_fire_show_right_corou()
    {
        npc_boss_fire_obj.SetActive(true);
        // Its z is read from its own transform and kept, not derived from the player like the
        // other bosses.
        npc_boss_fire_obj.transform.position = new Vector3(player_obj.transform.position.x + 500, npc_boss_fire_obj.transform.position.y, npc_boss_fire_obj.transform.position.z);
        npc_boss_fire_obj.transform.localScale = new Vector3(400, 400f, 1f);
        // No walk animation exists in this sequence; the same looping idle is set again at the
        // stop.
        npc_boss_fire_skeleton_ani.state.SetAnimation(0, "idle", true);

        while (true)
        {
            if (npc_boss_fire_obj.transform.position.x < player_obj.transform.position.x + 250)
            {
                npc_boss_fire_skeleton_ani.state.SetAnimation(0, "idle", true);
                break;
            }

            yield return wait_ani_time;
            npc_boss_fire_obj.transform.position = new Vector3(npc_boss_fire_obj.transform.position.x - move_speed, npc_boss_fire_obj.transform.position.y, npc_boss_fire_obj.transform.position.z);
        }
    }



    //----------------------------------------------------------------------
    // boss_king_2_hide

    public void boss_king_2_hide()
    {
        StartCoroutine(boss_king_2_hide_corou());
    }

    /// <summary>
    /// Lowers boss_king_2's alpha from 0.9 to 0.1 with one wait_ani_time between steps (9 waits, at
    /// least about 0.14 s). It then sets alpha to 0 and deactivates in the same step.
    /// </summary>
    IEnumerator boss_king_2_hide_corou()
    {
        boss_king_2_skeleton_ani.skeleton.a = 0.9f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0.8f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0.7f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0.6f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0.5f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0.4f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0.3f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0.2f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0.1f;
        yield return wait_ani_time;
        boss_king_2_skeleton_ani.skeleton.a = 0f;
        // Deactivated at alpha 0. boss_king_2_idle neither re-activates nor restores alpha, so the
        // king stays unseen until some other code does.
        boss_king_2_obj.SetActive(false);
    }
}
