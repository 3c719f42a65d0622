/*
 * Shows floating damage and heal numbers and frame-by-frame hit and command sprites over the
 * battle UI. For hits from the hero, friends and the summon it also rolls the damage and subtracts
 * it from the monster's HP, and for hits on the player it rolls the damage taken. Each public
 * entry method first writes shared fields (offsets, launch velocity, and, through
 * monster_damage_total_set or the coroutine itself, the rolled damage and its text), then starts a
 * coroutine that reads them before its first yield. A number is shown by moving its object from
 * the off-screen hide position to a spot beside the player and launching it with gravity 200 and
 * an upward velocity; after 0.55 seconds it is parked again with gravity 0. Hero hits use a pool
 * of seven such objects, and a gravity scale of 0 is what marks a slot free.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class damage_num_script : MonoBehaviour
{
    /// <summary>
    /// Its number_string_convert fills the static game_manager.number_string, which
    /// damage_view_string_set and heal_num_show read straight after the call.
    /// </summary>
    public game_manager game_manager_game_manager;
    public effect_script effect_manager_effect_script;
	/// <summary>
	/// Receives monster_hp_down after each hit lowers the static battle_ui_script.hp_monster_now,
	/// and fever_minus when the player is hit.
	/// </summary>
	public battle_ui_script battle_bottom_ui_set_battle_ui_script;
	/// <summary>
	/// Every show coroutine reads these two: a number's local x is the player's world x minus the
	/// camera's world x plus an offset, so it follows the player's place on screen, while its y is
	/// the offset alone and ignores the player's height.
	/// </summary>
	public GameObject camera_obj;
	public GameObject player_obj;
	/// <summary>
	/// First of seven pooled hero damage numbers, each a Text moved by its own Rigidbody2D;
	/// damage_num_show uses the first one whose gravity scale is 0.
	/// </summary>
	public GameObject damage_num_1_obj;
	public Text damage_num_1_Text;
	public Shadow damage_num_1_Shadow;
	public Outline damage_num_1_Outline;
	public Rigidbody2D damage_num_1_Rigidbody2D;
	public GameObject damage_num_2_obj;
	public Text damage_num_2_Text;
	public Shadow damage_num_2_Shadow;
	public Outline damage_num_2_Outline;
	public Rigidbody2D damage_num_2_Rigidbody2D;
	public GameObject damage_num_3_obj;
	public Text damage_num_3_Text;
	public Shadow damage_num_3_Shadow;
	public Outline damage_num_3_Outline;
	public Rigidbody2D damage_num_3_Rigidbody2D;
	public GameObject damage_num_4_obj;
	public Text damage_num_4_Text;
	public Shadow damage_num_4_Shadow;
	public Outline damage_num_4_Outline;
	public Rigidbody2D damage_num_4_Rigidbody2D;
	public GameObject damage_num_5_obj;
	public Text damage_num_5_Text;
	public Shadow damage_num_5_Shadow;
	public Outline damage_num_5_Outline;
	public Rigidbody2D damage_num_5_Rigidbody2D;
	public GameObject damage_num_6_obj;
	public Text damage_num_6_Text;
	public Shadow damage_num_6_Shadow;
	public Outline damage_num_6_Outline;
	public Rigidbody2D damage_num_6_Rigidbody2D;
	public GameObject damage_num_7_obj;
	public Text damage_num_7_Text;
	public	Shadow damage_num_7_Shadow;
	public Outline damage_num_7_Outline;
	public Rigidbody2D damage_num_7_Rigidbody2D;
	/// <summary>
	/// The player, each friend, the summon and the heal have one object each, so a new call moves
	/// that same object again rather than taking a second one.
	/// </summary>
	public GameObject damage_num_player_obj;
	public Text damage_num_player_Text;
	public Rigidbody2D damage_num_player_Rigidbody2D;
	public GameObject damage_num_friend_1_obj;
	public Text damage_num_friend_1_Text;
	public Rigidbody2D damage_num_friend_1_Rigidbody2D;
	public GameObject damage_num_friend_2_obj;
	public Text damage_num_friend_2_Text;
	public Rigidbody2D damage_num_friend_2_Rigidbody2D;
	public GameObject damage_num_friend_3_obj;
	public Text damage_num_friend_3_Text;
	public Rigidbody2D damage_num_friend_3_Rigidbody2D;
	public GameObject damage_num_friend_4_obj;
	public Text damage_num_friend_4_Text;
	public Rigidbody2D damage_num_friend_4_Rigidbody2D;
	public GameObject damage_num_friend_5_obj;
	public Text damage_num_friend_5_Text;
	public Rigidbody2D damage_num_friend_5_Rigidbody2D;
	public GameObject damage_num_summon_obj;
	public Text damage_num_summon_Text;
	public Rigidbody2D damage_num_summon_Rigidbody2D;
	public GameObject heal_num_obj;
	public Text heal_num_Text;
	public Rigidbody2D heal_num_Rigidbody2D;
	/// <summary>
	/// Supplies the five frames, indices 0 to 4, that the command effect coroutines step through;
	/// hit_effect_sprite_script below supplies the four hit frames.
	/// </summary>
	public sprite_script command_effect_sprite_script;
	public Image command_effect_1_Image;
	public Image command_effect_2_Image;
	public Image command_effect_3_Image;
	public Image command_effect_4_Image;
	public Image command_effect_5_Image;
	public sprite_script hit_effect_sprite_script;
	public Image hit_effect_1_Image;
	public Image hit_effect_2_Image;
	public Image hit_effect_3_Image;
	public Image hit_effect_4_Image;
	int ran_damage_num_pos_x;
	int ran_damage_num_pos_y;
	/// <summary>
	/// Off-screen parking spot, (1000, 1000, 0) in local space, used for every number that is not
	/// in flight.
	/// </summary>
	Vector3 damage_num_hide;
	/// <summary>
	/// Offsets and launch velocity for the next number, written by a public entry method and read
	/// by the coroutine it starts. StartCoroutine runs a coroutine up to its first yield at once,
	/// so the values are used before another call can overwrite them; damage_num_player_show waits
	/// before using them and therefore copies them first.
	/// </summary>
	int ran_x;
	int ran_y;
	int rigid_x;
	int rigid_y;
	/// <summary>
	/// Crit roll from 0 to 99, used only by the comparison in monster_damage_total_set.
	/// </summary>
	int cri_ran;
	/// <summary>
	/// Cached waits reused by every coroutine: 0.03 seconds per effect frame, 0.4 seconds for the
	/// big boss delay, and 0.55 seconds for a number's flight.
	/// </summary>
	WaitForSeconds wait_003;
	WaitForSeconds wait_04;
	WaitForSeconds wait_damage_num_hide;
	/// <summary>
	/// Green channel of the next hero number: 0.59 for a crit or skill hit and 0.89 otherwise.
	/// Below 0.8 the number is also drawn at 1.2 scale, so the value picked in
	/// monster_damage_total_set decides both colour and size.
	/// </summary>
	float color_G;
	/// <summary>
	/// Last rolled damage, one static value shared by every roll path; each roll overwrites it
	/// before damage_view_string_set turns it into text.
	/// </summary>
	public static long damage_ran;
	/// <summary>
	/// Text of the last damage or heal, produced by game_manager.number_string_convert and read by
	/// the next show coroutine.
	/// </summary>
	string damage_total_string;
	/// <summary>
	/// Skill multiplier in percent: 200 plus the pet skill bonus plus the magic combo count.
	/// </summary>
	int pet_damage_plus;
	/// <summary>
	/// Index of the hit effect image to play, 0 to 3.
	/// </summary>
	int hit_effect_ran;
	/// <summary>
	/// Parks every number at the hide position with gravity 0, which marks each pooled slot free,
	/// and makes all nine effect images transparent while keeping white as their tint.
	/// </summary>
	void Start()
    {
		color_G = 0.89f;
		wait_003 = new WaitForSeconds (0.03f);
		wait_04 = new WaitForSeconds (0.4f);
		// The 0.55-second flight is also how long a pool slot stays busy after it is taken.
		wait_damage_num_hide = new WaitForSeconds (0.55f);
		damage_num_hide = new Vector3 (1000, 1000, 0);
		damage_num_1_obj.transform.localPosition = damage_num_hide;
		damage_num_1_Rigidbody2D.gravityScale = 0;
		damage_num_2_obj.transform.localPosition = damage_num_hide;
		damage_num_2_Rigidbody2D.gravityScale = 0;
		damage_num_3_obj.transform.localPosition = damage_num_hide;
		damage_num_3_Rigidbody2D.gravityScale = 0;
		damage_num_4_obj.transform.localPosition = damage_num_hide;
		damage_num_4_Rigidbody2D.gravityScale = 0;
		damage_num_5_obj.transform.localPosition = damage_num_hide;
		damage_num_5_Rigidbody2D.gravityScale = 0;
		damage_num_6_obj.transform.localPosition = damage_num_hide;
		damage_num_6_Rigidbody2D.gravityScale = 0;
		damage_num_7_obj.transform.localPosition = damage_num_hide;
		damage_num_7_Rigidbody2D.gravityScale = 0;
		damage_num_player_obj.transform.localPosition = damage_num_hide;
		damage_num_player_Rigidbody2D.gravityScale = 0;
		damage_num_friend_1_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_1_Rigidbody2D.gravityScale = 0;
		damage_num_friend_2_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_2_Rigidbody2D.gravityScale = 0;
		damage_num_friend_3_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_3_Rigidbody2D.gravityScale = 0;
		damage_num_friend_4_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_4_Rigidbody2D.gravityScale = 0;
		damage_num_friend_5_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_5_Rigidbody2D.gravityScale = 0;
		damage_num_summon_obj.transform.localPosition = damage_num_hide;
		damage_num_summon_Rigidbody2D.gravityScale = 0;
		heal_num_obj.transform.localPosition = damage_num_hide;
		heal_num_Rigidbody2D.gravityScale = 0;
		command_effect_1_Image.color = new Color (1, 1, 1, 0);
		command_effect_2_Image.color = new Color (1, 1, 1, 0);
		command_effect_3_Image.color = new Color (1, 1, 1, 0);
		command_effect_4_Image.color = new Color (1, 1, 1, 0);
		command_effect_5_Image.color = new Color (1, 1, 1, 0);
		hit_effect_1_Image.color = new Color (1, 1, 1, 0);
		hit_effect_2_Image.color = new Color (1, 1, 1, 0);
		hit_effect_3_Image.color = new Color (1, 1, 1, 0);
		hit_effect_4_Image.color = new Color (1, 1, 1, 0);
	}
	/// <summary>
	/// Starts every damage number and effect coroutine once in its _first form. The effects cycle
	/// through all their frames at alpha 0, and each of the seven numbers flies with the shared
	/// fields as they stand and holds its slot for 0.55 seconds, so during that time
	/// damage_num_show finds no free slot and shows no hero number.
	/// </summary>
	public void first_load_resource()
	{
		StartCoroutine (damage_num_1_show_first ());
		StartCoroutine (damage_num_2_show_first ());
		StartCoroutine (damage_num_3_show_first ());
		StartCoroutine (damage_num_4_show_first ());
		StartCoroutine (damage_num_5_show_first ());
		StartCoroutine (damage_num_6_show_first ());
		StartCoroutine (damage_num_7_show_first ());
		StartCoroutine (hit_effect_1_show_first ());
		StartCoroutine (hit_effect_2_show_first ());
		StartCoroutine (hit_effect_3_show_first ());
		StartCoroutine (hit_effect_4_show_first ());
		StartCoroutine (comand_effect_1_show_first ());
		StartCoroutine (comand_effect_2_show_first ());
		StartCoroutine (comand_effect_3_show_first ());
		StartCoroutine (comand_effect_4_show_first ());
		StartCoroutine (comand_effect_5_show_first ());
	}
	/// <summary>
	/// Fixed launch for the heal: 100 up from the base line and 1200 upward speed with no sideways
	/// drift.
	/// </summary>
	public void heal_start()
	{
		ran_y = 100;
		rigid_y = 1200;
		StartCoroutine (heal_num_show ());
	}
	/// <summary>
	/// Shows player_act.heal_plus as it is at the moment of the call; nothing here changes HP.
	/// </summary>
	IEnumerator heal_num_show()
	{
		// The conversion result is taken from the static field at once, before any other call can
		// replace it.
		game_manager_game_manager.number_string_convert (player_act.heal_plus);
		damage_total_string = game_manager.number_string;
		heal_num_Rigidbody2D.gravityScale = 200;
		heal_num_Text.text = damage_total_string;
		// The heal sits 20 to the right of the player's screen x, closer in than the friend and
		// hero numbers.
		heal_num_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x + 20 - camera_obj.transform.position.x, ran_y, heal_num_obj.transform.localPosition.z);
		heal_num_Rigidbody2D.velocity = new Vector2 (0, rigid_y);
		yield return wait_damage_num_hide;
		// Parking and gravity 0 return the object to its idle state; a second heal within 0.55
		// seconds moves the same object again.
		heal_num_obj.transform.localPosition = damage_num_hide;
		heal_num_Rigidbody2D.gravityScale = 0;
	}
	/// <summary>
	/// Formats the static damage_ran through game_manager into damage_total_string, so damage_ran
	/// must be rolled before this call and the show coroutine must run after it.
	/// </summary>
	void damage_view_string_set()
	{
		game_manager_game_manager.number_string_convert (damage_ran);
		damage_total_string = game_manager.number_string;
	}
	/// <summary>
	/// Places the number 150 to 219 right of the player and 100 to 199 up, with sideways speed 100
	/// to 249 and upward speed 1200 to 1499; the integer form of Random.Range excludes its upper
	/// bound.
	/// </summary>
	public void damage_num_friend_1()
	{
		ran_x = Random.Range (150, 220);
		ran_y = Random.Range (100, 200);
		rigid_x = Random.Range ( 100, 250);
		rigid_y = Random.Range (1200, 1500);
		StartCoroutine (damage_num_friend_1_show ());
	}
	/// <summary>
	/// Rolls, applies and shows a friend's hit in one pass: hit effect, damage, HP, bar, then text.
	/// The band is 1.8 to 2.2 times damage_total, and each level of artifact_21 and artifact_23
	/// raises both ends by 0.2; with damage_total 1000 and one level of artifact_21 the roll lies
	/// between 2000 and 2400 and is truncated to long.
	/// </summary>
	IEnumerator damage_num_friend_1_show()
	{
		hit_effect_show ();
		damage_ran = (long)Random.Range (game_manager.damage_total*(1.8f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f), game_manager.damage_total*(2.2f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f)); 
		// Adding the negated damage lowers the monster's HP before the bar update runs.
		battle_ui_script.hp_monster_now += damage_ran * -1;
		battle_bottom_ui_set_battle_ui_script.monster_hp_down (); 
		damage_view_string_set();
		// Gravity 200 both curves the flight and marks the object as in use until it is parked
		// again.
		damage_num_friend_1_Rigidbody2D.gravityScale = 200;
		damage_num_friend_1_Text.text = damage_total_string;
		damage_num_friend_1_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_friend_1_obj.transform.localPosition.z);
		damage_num_friend_1_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_friend_1_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_1_Rigidbody2D.gravityScale = 0;
	}
	public void damage_num_friend_2()
	{
		ran_x = Random.Range (150, 220);
		ran_y = Random.Range (100, 200);
		rigid_x = Random.Range ( 100, 250);
		rigid_y = Random.Range (1200, 1500);
		StartCoroutine (damage_num_friend_2_show ());
	}
	/// <summary>
	/// Same flow as friend 1, with a band of 2.8 to 3.2 times damage_total plus 0.2 per artifact
	/// level at both ends.
	/// </summary>
	IEnumerator damage_num_friend_2_show()
	{
		hit_effect_show ();
		damage_ran = (long)Random.Range (game_manager.damage_total*(2.8f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f), game_manager.damage_total*(3.2f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f)); 
		battle_ui_script.hp_monster_now += damage_ran * -1;
		battle_bottom_ui_set_battle_ui_script.monster_hp_down (); 
		damage_view_string_set();
		damage_num_friend_2_Rigidbody2D.gravityScale = 200;
		damage_num_friend_2_Text.text = damage_total_string;
		damage_num_friend_2_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_friend_2_obj.transform.localPosition.z);
		damage_num_friend_2_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_friend_2_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_2_Rigidbody2D.gravityScale = 0;
	}
	public void damage_num_friend_3()
	{
		ran_x = Random.Range (150, 220);
		ran_y = Random.Range (100, 200);
		rigid_x = Random.Range ( 100, 250);
		rigid_y = Random.Range (1200, 1500);
		StartCoroutine (damage_num_friend_3_show ());
	}
	/// <summary>
	/// Band 3.8 to 4.2 times damage_total before artifact levels, the highest of the five friends.
	/// </summary>
	IEnumerator damage_num_friend_3_show()
	{
		hit_effect_show ();
		damage_ran = (long)Random.Range (game_manager.damage_total*(3.8f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f), game_manager.damage_total*(4.2f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f)); 
		battle_ui_script.hp_monster_now += damage_ran * -1;
		battle_bottom_ui_set_battle_ui_script.monster_hp_down (); 
		damage_view_string_set();
		damage_num_friend_3_Rigidbody2D.gravityScale = 200;
		damage_num_friend_3_Text.text = damage_total_string;
		damage_num_friend_3_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_friend_3_obj.transform.localPosition.z);
		damage_num_friend_3_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_friend_3_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_3_Rigidbody2D.gravityScale = 0;
	}
	public void damage_num_friend_4()
	{
		ran_x = Random.Range (150, 220);
		ran_y = Random.Range (100, 200);
		rigid_x = Random.Range ( 100, 250);
		rigid_y = Random.Range (1200, 1500);
		StartCoroutine (damage_num_friend_4_show ());
	}
	/// <summary>
	/// Band 3.3 to 3.6 times damage_total, narrower than the other friends.
	/// </summary>
	IEnumerator damage_num_friend_4_show()
	{
		hit_effect_show ();
		damage_ran = (long)Random.Range (game_manager.damage_total*(3.3f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f), game_manager.damage_total*(3.6f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f)); 
		battle_ui_script.hp_monster_now += damage_ran * -1;
		battle_bottom_ui_set_battle_ui_script.monster_hp_down (); 
		damage_view_string_set();
		damage_num_friend_4_Rigidbody2D.gravityScale = 200;
		damage_num_friend_4_Text.text = damage_total_string;
		damage_num_friend_4_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_friend_4_obj.transform.localPosition.z);
		damage_num_friend_4_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_friend_4_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_4_Rigidbody2D.gravityScale = 0;
	}
	public void damage_num_friend_5()
	{
		ran_x = Random.Range (150, 220);
		ran_y = Random.Range (100, 200);
		rigid_x = Random.Range ( 100, 250);
		rigid_y = Random.Range (1200, 1500);
		StartCoroutine (damage_num_friend_5_show ());
	}
	/// <summary>
	/// Band 3.6 to 4.0 times damage_total before artifact levels.
	/// </summary>
	IEnumerator damage_num_friend_5_show()
	{
		hit_effect_show ();
		damage_ran = (long)Random.Range (game_manager.damage_total*(3.6f+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f), game_manager.damage_total*(4+game_manager.artifact_21_level*0.2f+game_manager.artifact_23_level*0.2f)); 
		battle_ui_script.hp_monster_now += damage_ran * -1;
		battle_bottom_ui_set_battle_ui_script.monster_hp_down (); 
		damage_view_string_set();
		damage_num_friend_5_Rigidbody2D.gravityScale = 200;
		damage_num_friend_5_Text.text = damage_total_string;
		damage_num_friend_5_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_friend_5_obj.transform.localPosition.z);
		damage_num_friend_5_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_friend_5_obj.transform.localPosition = damage_num_hide;
		damage_num_friend_5_Rigidbody2D.gravityScale = 0;
	}
	/// <summary>
	/// The summon's number starts further right and higher than the friends': 220 to 249 across and
	/// 170 to 199 up.
	/// </summary>
	public void damage_num_summon()
	{
		ran_x = Random.Range (220, 250);
		ran_y = Random.Range (170, 200);
		rigid_x = Random.Range ( 100, 250);
		rigid_y = Random.Range (1200, 1500);
		StartCoroutine (damage_num_summon_show ());
	}
	IEnumerator damage_num_summon_show()
	{
		hit_effect_show ();
		// summon_atk acts as a percent of damage_total with a spread of 0.8 to 1.2: damage_total
		// 1000 and summon_atk 150 give 1200 to 1800. Artifact levels play no part here.
		damage_ran = (long)Random.Range ((game_manager.damage_total)*((summon_script.summon_atk)*0.01f)*0.8f, (game_manager.damage_total)*((summon_script.summon_atk)*0.01f)*1.2f); 
		battle_ui_script.hp_monster_now += damage_ran * -1;
		battle_bottom_ui_set_battle_ui_script.monster_hp_down (); 
		damage_view_string_set();
		damage_num_summon_Rigidbody2D.gravityScale = 200;
		damage_num_summon_Text.text = damage_total_string;
		damage_num_summon_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_summon_obj.transform.localPosition.z);
		damage_num_summon_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_summon_obj.transform.localPosition = damage_num_hide;
		damage_num_summon_Rigidbody2D.gravityScale = 0;
	}
	/// <summary>
	/// Negative offsets and sideways speed send the player's number to the left, mirroring the
	/// numbers shown for hits on the monster.
	/// </summary>
	public void damage_num_show_player()
	{
		ran_x = Random.Range (-20, -70);
		ran_y = Random.Range (100, 200);
		rigid_x = Random.Range (-150, -250);
		rigid_y = Random.Range (1200, 1500);
		StartCoroutine (damage_num_player_show ());
	}
	/// <summary>
	/// Rolls the monster's hit on the player and shows it. Unlike the other paths it lowers no
	/// monster HP and plays no hit effect here, but it calls fever_minus on every hit.
	/// </summary>
	IEnumerator damage_num_player_show()
	{
		// The roll is 0.8 to 1.2 times monster_power, and defense_bonus then removes that percent:
		// 1000 with a bonus of 30 becomes 1000 - 300 = 700.
		damage_ran = (long)Random.Range ((game_manager.monster_power)*0.8f, (game_manager.monster_power)*1.2f);
		damage_ran -= (long)Mathf.Round (damage_ran * (game_manager.defense_bonus * 0.01f));
		// The Shadow Cloak (dark item "l") takes 0.1% more off per combo; Lerp stops at 90% (combo
		// 900).
		if (game_manager.dark_defence_item_bool) {
			// At combo 450 the Lerp gives 45, so 700 loses round(315) = 315 and 385 is shown.
			damage_ran -= (long)Mathf.Round (damage_ran * (Mathf.Lerp (0f, 90f, game_manager.combo_count / 900f) * 0.01f));
		}
		damage_view_string_set();
		// The fever drop happens when the hit is rolled, before any boss delay.
		battle_bottom_ui_set_battle_ui_script.fever_minus ();
		// A big boss attack delays the number by 0.4 seconds so that the sound and the hit effect
		// land together with it. The string and offsets are kept here, as other hits that land
		// during the delay overwrite the shared fields.
		string player_damage_string = damage_total_string;
		int player_ran_x = ran_x;
		int player_ran_y = ran_y;
		int player_rigid_x = rigid_x;
		int player_rigid_y = rigid_y;
		// Without a big boss attack the number appears at once, and this method plays no sound or
		// effect.
		if (monster_script.boss_big_attack) {
			yield return wait_04;
			sound_script.sound_singleton.kill_play_2 ();
			effect_manager_effect_script.player_damage_FX_show ();
		}
		damage_num_player_Rigidbody2D.gravityScale = 200;
		damage_num_player_Text.text = player_damage_string;
		// Uses the copied offsets, so hits rolled during the 0.4-second wait do not move this
		// number.
		damage_num_player_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + player_ran_x, player_ran_y, damage_num_player_obj.transform.localPosition.z);
		damage_num_player_Rigidbody2D.velocity = new Vector2 (player_rigid_x, player_rigid_y);
		yield return wait_damage_num_hide;
		damage_num_player_obj.transform.localPosition = damage_num_hide;
		damage_num_player_Rigidbody2D.gravityScale = 0;
	}
	/// <summary>
	/// Rolls and applies the hero's damage through monster_damage_total_set before choosing a slot,
	/// so the monster's HP drops even when all seven slots are busy and no number appears.
	/// </summary>
	public void damage_num_show() //가장 중요한 데미지 표시 함수임.
	{
		ran_x = Random.Range (150, 220);
		ran_y = Random.Range (100, 200);
		rigid_x = Random.Range ( 200, 400);
		rigid_y = Random.Range (1200, 1500);
		monster_damage_total_set ();
		// A slot is free while its gravity scale is 0: each show coroutine sets 200 at once and
		// sets 0 again only after parking the number.
		if (damage_num_1_Rigidbody2D.gravityScale == 0) {
			// The command effect plays only in manual play; the hit effect plays in both.
			if(!game_manager.auto_play)
			{
				StartCoroutine (comand_effect_1_show ());
			}
			hit_effect_show ();
			StartCoroutine (damage_num_1_show ());
		}
		else if(damage_num_2_Rigidbody2D.gravityScale == 0)
		{
			if(!game_manager.auto_play)
			{
				StartCoroutine (comand_effect_2_show ());
			}
			hit_effect_show ();
			StartCoroutine (damage_num_2_show ());
		}
		else if(damage_num_3_Rigidbody2D.gravityScale == 0)
		{
			if(!game_manager.auto_play)
			{
				StartCoroutine (comand_effect_3_show ());
			}
			hit_effect_show ();
			StartCoroutine (damage_num_3_show ());
		}
		else if(damage_num_4_Rigidbody2D.gravityScale == 0)
		{
			if(!game_manager.auto_play)
			{
				StartCoroutine (comand_effect_4_show ());
			}
			hit_effect_show ();
			StartCoroutine (damage_num_4_show ());
		}
		else if(damage_num_5_Rigidbody2D.gravityScale == 0)
		{
			if(!game_manager.auto_play)
			{
				StartCoroutine (comand_effect_5_show ());
			}
			hit_effect_show ();
			StartCoroutine (damage_num_5_show ());
		}
		else if(damage_num_6_Rigidbody2D.gravityScale == 0)
		{
			// Slot 6 shares command effect 1 with slot 1, and slot 7 below shares effect 2 with
			// slot 2, so there are only five command images for seven slots.
			if(!game_manager.auto_play)
			{
				StartCoroutine (comand_effect_1_show ());
			}
			hit_effect_show ();
			StartCoroutine (damage_num_6_show ());
		}
		else if(damage_num_7_Rigidbody2D.gravityScale == 0)
		{
			if(!game_manager.auto_play)
			{
				StartCoroutine (comand_effect_2_show ());
			}
			hit_effect_show ();
			StartCoroutine (damage_num_7_show ());
		}
	}
	/// <summary>
	/// Computes damage_ran in stages: a crit or normal roll, then the Devil's Belt combo bonus,
	/// then a skill attack that replaces both. It then lowers the monster's HP and builds the text,
	/// and the color_G chosen here sets the next number's colour and size.
	/// </summary>
	void monster_damage_total_set()
	{
		// The roll is 0..99, so a total rate of 10 passes on 10 values: the chance is the rate in
		// percent, and 100 or more always crits.
		cri_ran = Random.Range (0, 100);
		// Crit damage is damage_total times the summed crit percentages: with damage_total 1000
		// and a sum of 150, 1000 × 1.500015 = 1500.0015, which truncates to 1500.
		if (cri_ran < (game_manager.cri_rate+game_manager.cri_rate_bonus)) {
			color_G = 0.59f;
			//cri_damage set
			damage_ran = (long)(game_manager.damage_total * ((game_manager.cri_damage + game_manager.stat_cri+game_manager.cri_damage_bonus) * (0.0100001f)));
		} else {
			color_G = 0.89f;
			// A normal hit is 0.8 to 1.21 times damage_total, truncated to long, so 1000 gives 800
			// to 1210.
			damage_ran = (long)Random.Range (game_manager.damage_total  * 0.8f, game_manager.damage_total  * 1.21f);   
		}
		// The Devil's Belt (dark item "o"): the hero's hit grows 1% a combo.
		if (dark_shop_script.dark_item_get_string.Contains ("o")) {
			// The division comes last in long arithmetic, so the bonus truncates: 1500 at combo 20
			// adds 300 for 1800, while 199 at combo 1 adds only 1 for 200.
			damage_ran += damage_ran * game_manager.combo_count / 100;
		}
		//SKILL ATTACK SET
		if (player_act.skill_attack_bool) {
			color_G = 0.59f;
			pet_damage_plus = 200 + game_manager.pet_skill_bonus;
			pet_damage_plus += player_act.magic_combo_count;
			// With pet_skill_bonus 30 and magic_combo_count 10 the percent is 240, so damage_total
			// 1000 gives 2400 (2400.024 before truncation).
			damage_ran = (long)(game_manager.damage_total * ((pet_damage_plus) * (0.0100001f)));
			print ("SKILL DAMAGE = " + ((pet_damage_plus) * (0.0100001f)));
		}

		// The HP change and the text both come from the final damage_ran, so the number shown
		// matches the HP taken.
		battle_ui_script.hp_monster_now += damage_ran * -1;
		damage_view_string_set();
		battle_bottom_ui_set_battle_ui_script.monster_hp_down (); 
	}
	/// <summary>
	/// Draws the number prepared by monster_damage_total_set: scale 1.2 and green 0.59 for a crit
	/// or skill hit, otherwise scale 1.0 and green 0.89. It keeps the Text's own red and blue and
	/// forces alpha 1. It reads color_G and the shared offsets before its first yield, so they come
	/// from the same damage_num_show call.
	/// </summary>
	IEnumerator damage_num_1_show()
	{
		if (color_G < 0.8f) {
			damage_num_1_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_1_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_1_Text.color = new Color (damage_num_1_Text.color.r, color_G, damage_num_1_Text.color.b, 1f);
		damage_num_1_Rigidbody2D.gravityScale = 200;
		damage_num_1_Text.text = damage_total_string;
		damage_num_1_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_1_obj.transform.localPosition.z);
		damage_num_1_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		// Parking first and then setting gravity 0 frees the slot only once the number is off
		// screen.
		damage_num_1_obj.transform.localPosition = damage_num_hide;
		damage_num_1_Rigidbody2D.gravityScale = 0;
	}
	/// <summary>
	/// Same as damage_num_1_show; the seven copies differ only in which object, Text and
	/// Rigidbody2D they drive.
	/// </summary>
	IEnumerator damage_num_2_show()
	{
		if (color_G < 0.8f) {
			damage_num_2_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_2_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_2_Text.color = new Color (damage_num_2_Text.color.r, color_G, damage_num_2_Text.color.b, 1f);
		damage_num_2_Rigidbody2D.gravityScale = 200;
		damage_num_2_Text.text = damage_total_string;
		damage_num_2_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_2_obj.transform.localPosition.z);
		damage_num_2_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_2_obj.transform.localPosition = damage_num_hide;
		damage_num_2_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_3_show()
	{
		if (color_G < 0.8f) {
			damage_num_3_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_3_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_3_Text.color = new Color (damage_num_3_Text.color.r, color_G, damage_num_3_Text.color.b, 1f);
		damage_num_3_Rigidbody2D.gravityScale = 200;
		damage_num_3_Text.text = damage_total_string;
		damage_num_3_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_3_obj.transform.localPosition.z);
		damage_num_3_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_3_obj.transform.localPosition = damage_num_hide;
		damage_num_3_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_4_show()
	{
		if (color_G < 0.8f) {
			damage_num_4_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_4_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_4_Text.color = new Color (damage_num_4_Text.color.r, color_G, damage_num_4_Text.color.b, 1f);
		damage_num_4_Rigidbody2D.gravityScale = 200;
		damage_num_4_Text.text = damage_total_string;
		damage_num_4_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_4_obj.transform.localPosition.z);
		damage_num_4_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_4_obj.transform.localPosition = damage_num_hide;
		damage_num_4_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_5_show()
	{
		if (color_G < 0.8f) {
			damage_num_5_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_5_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_5_Text.color = new Color (damage_num_5_Text.color.r, color_G, damage_num_5_Text.color.b, 1f);
		damage_num_5_Rigidbody2D.gravityScale = 200;
		damage_num_5_Text.text = damage_total_string;
		damage_num_5_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_5_obj.transform.localPosition.z);
		damage_num_5_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_5_obj.transform.localPosition = damage_num_hide;
		damage_num_5_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_6_show()
	{
		if (color_G < 0.8f) {
			damage_num_6_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_6_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_6_Text.color = new Color (damage_num_6_Text.color.r, color_G, damage_num_6_Text.color.b, 1f);
		damage_num_6_Rigidbody2D.gravityScale = 200;
		damage_num_6_Text.text = damage_total_string;
		damage_num_6_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_6_obj.transform.localPosition.z);
		damage_num_6_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_6_obj.transform.localPosition = damage_num_hide;
		damage_num_6_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_7_show()
	{
		if (color_G < 0.8f) {
			damage_num_7_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_7_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_7_Text.color = new Color (damage_num_7_Text.color.r, color_G, damage_num_7_Text.color.b, 1f);
		damage_num_7_Rigidbody2D.gravityScale = 200;
		damage_num_7_Text.text = damage_total_string;
		damage_num_7_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_7_obj.transform.localPosition.z);
		damage_num_7_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_7_obj.transform.localPosition = damage_num_hide;
		damage_num_7_Rigidbody2D.gravityScale = 0;
	}
	/// <summary>
	/// Plays command effect 1 on request. Unlike the slot path in damage_num_show it ignores
	/// auto_play, though the coroutine still skips during a skill attack.
	/// </summary>
	public void command_effect_show()
	{
		StartCoroutine (comand_effect_1_show ());

	}
	/// <summary>
	/// The integer Random.Range(0, 4) yields 0 to 3, so each of the four hit images is equally
	/// likely and every branch can run.
	/// </summary>
	public void hit_effect_show()
	{
		hit_effect_ran = Random.Range (0, 4);
		if (hit_effect_ran == 0) {
			StartCoroutine (hit_effect_1_show ());
		} else if (hit_effect_ran == 1) {
			StartCoroutine (hit_effect_2_show ());
		} else if (hit_effect_ran == 2) {
			StartCoroutine (hit_effect_3_show ());
		} else if (hit_effect_ran == 3) {
			StartCoroutine (hit_effect_4_show ());
		}		
	}
	/// <summary>
	/// Five frames at 0.03 seconds each, about 0.15 seconds in all, then alpha 0 hides the image
	/// again. The skill check runs only once at the start, so a skill attack that begins
	/// mid-animation does not cut it short.
	/// </summary>
	IEnumerator comand_effect_1_show()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_1_Image.color = new Color (1, 1, 1, 1);
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_1_Image.color = new Color (1, 1, 1, 0);
		}
	}
	/// <summary>
	/// Command effects 2 to 5 repeat this on their own images, with the same five frames and
	/// timing.
	/// </summary>
	IEnumerator comand_effect_2_show()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_2_Image.color = new Color (1, 1, 1, 1);
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_2_Image.color = new Color (1, 1, 1, 0);
		}
	}
	IEnumerator comand_effect_3_show()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_3_Image.color = new Color (1, 1, 1, 1);
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_3_Image.color = new Color (1, 1, 1, 0);
		}
	}
	IEnumerator comand_effect_4_show()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_4_Image.color = new Color (1, 1, 1, 1);
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_4_Image.color = new Color (1, 1, 1, 0);
		}
	}
	IEnumerator comand_effect_5_show()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_5_Image.color = new Color (1, 1, 1, 1);
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_5_Image.color = new Color (1, 1, 1, 0);
		}
	}
	/// <summary>
	/// Four frames from hit_effect_sprite_script, about 0.12 seconds, with the image opaque only
	/// while it runs.
	/// </summary>
	IEnumerator hit_effect_1_show()
	{
		hit_effect_1_Image.color = new Color (1, 1, 1, 1);
		hit_effect_1_Image.sprite = hit_effect_sprite_script.sprite_img [0];
		yield return wait_003;
		hit_effect_1_Image.sprite = hit_effect_sprite_script.sprite_img [1];
		yield return wait_003;
		hit_effect_1_Image.sprite = hit_effect_sprite_script.sprite_img [2];
		yield return wait_003;
		hit_effect_1_Image.sprite = hit_effect_sprite_script.sprite_img [3];
		yield return wait_003;
		hit_effect_1_Image.color = new Color (1, 1, 1, 0);
	}
	/// <summary>
	/// Hit effects 2 to 4 match effect 1, each on its own image.
	/// </summary>
	IEnumerator hit_effect_2_show()
	{
		hit_effect_2_Image.color = new Color (1, 1, 1, 1);
		hit_effect_2_Image.sprite = hit_effect_sprite_script.sprite_img [0];
		yield return wait_003;
		hit_effect_2_Image.sprite = hit_effect_sprite_script.sprite_img [1];
		yield return wait_003;
		hit_effect_2_Image.sprite = hit_effect_sprite_script.sprite_img [2];
		yield return wait_003;
		hit_effect_2_Image.sprite = hit_effect_sprite_script.sprite_img [3];
		yield return wait_003;
		hit_effect_2_Image.color = new Color (1, 1, 1, 0);
	}
	IEnumerator hit_effect_3_show()
	{
		hit_effect_3_Image.color = new Color (1, 1, 1, 1);
		hit_effect_3_Image.sprite = hit_effect_sprite_script.sprite_img [0];
		yield return wait_003;
		hit_effect_3_Image.sprite = hit_effect_sprite_script.sprite_img [1];
		yield return wait_003;
		hit_effect_3_Image.sprite = hit_effect_sprite_script.sprite_img [2];
		yield return wait_003;
		hit_effect_3_Image.sprite = hit_effect_sprite_script.sprite_img [3];
		yield return wait_003;
		hit_effect_3_Image.color = new Color (1, 1, 1, 0);
	}
	IEnumerator hit_effect_4_show()
	{
		hit_effect_4_Image.color = new Color (1, 1, 1, 1);
		hit_effect_4_Image.sprite = hit_effect_sprite_script.sprite_img [0];
		yield return wait_003;
		hit_effect_4_Image.sprite = hit_effect_sprite_script.sprite_img [1];
		yield return wait_003;
		hit_effect_4_Image.sprite = hit_effect_sprite_script.sprite_img [2];
		yield return wait_003;
		hit_effect_4_Image.sprite = hit_effect_sprite_script.sprite_img [3];
		yield return wait_003;
		hit_effect_4_Image.color = new Color (1, 1, 1, 0);
	}


	/// <summary>
	/// Runs the same five-frame sequence as comand_effect_1_show, but alpha stays 0 from start to
	/// end, so nothing is seen; it still skips while a skill attack is on.
	/// </summary>
	IEnumerator comand_effect_1_show_first()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_1_Image.color = new Color (1, 1, 1, 0);
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_1_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_1_Image.color = new Color (1, 1, 1, 0);
		}
	}
	/// <summary>
	/// The other command _first coroutines match this one on their own images.
	/// </summary>
	IEnumerator comand_effect_2_show_first()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_2_Image.color = new Color (1, 1, 1, 0);
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_2_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_2_Image.color = new Color (1, 1, 1, 0);
		}
	}
	IEnumerator comand_effect_3_show_first()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_3_Image.color = new Color (1, 1, 1, 0);
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_3_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_3_Image.color = new Color (1, 1, 1, 0);
		}
	}
	IEnumerator comand_effect_4_show_first()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_4_Image.color = new Color (1, 1, 1, 0);
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_4_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_4_Image.color = new Color (1, 1, 1, 0);
		}
	}
	IEnumerator comand_effect_5_show_first()
	{
		if (!player_act.skill_attack_bool) {
			command_effect_5_Image.color = new Color (1, 1, 1, 0);
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [0];
			yield return wait_003;
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [1];
			yield return wait_003;
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [2];
			yield return wait_003;
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [3];
			yield return wait_003;
			command_effect_5_Image.sprite = command_effect_sprite_script.sprite_img [4];
			yield return wait_003;
			command_effect_5_Image.color = new Color (1, 1, 1, 0);
		}
	}
	/// <summary>
	/// A transparent run of the four hit frames, matching hit_effect_1_show apart from alpha.
	/// </summary>
	IEnumerator hit_effect_1_show_first()
	{
		hit_effect_1_Image.color = new Color (1, 1, 1, 0);
		hit_effect_1_Image.sprite = hit_effect_sprite_script.sprite_img [0];
		yield return wait_003;
		hit_effect_1_Image.sprite = hit_effect_sprite_script.sprite_img [1];
		yield return wait_003;
		hit_effect_1_Image.sprite = hit_effect_sprite_script.sprite_img [2];
		yield return wait_003;
		hit_effect_1_Image.sprite = hit_effect_sprite_script.sprite_img [3];
		yield return wait_003;
		hit_effect_1_Image.color = new Color (1, 1, 1, 0);
	}
	IEnumerator hit_effect_2_show_first()
	{
		hit_effect_2_Image.color = new Color (1, 1, 1, 0);
		hit_effect_2_Image.sprite = hit_effect_sprite_script.sprite_img [0];
		yield return wait_003;
		hit_effect_2_Image.sprite = hit_effect_sprite_script.sprite_img [1];
		yield return wait_003;
		hit_effect_2_Image.sprite = hit_effect_sprite_script.sprite_img [2];
		yield return wait_003;
		hit_effect_2_Image.sprite = hit_effect_sprite_script.sprite_img [3];
		yield return wait_003;
		hit_effect_2_Image.color = new Color (1, 1, 1, 0);
	}
	IEnumerator hit_effect_3_show_first()
	{
		hit_effect_3_Image.color = new Color (1, 1, 1, 0);
		hit_effect_3_Image.sprite = hit_effect_sprite_script.sprite_img [0];
		yield return wait_003;
		hit_effect_3_Image.sprite = hit_effect_sprite_script.sprite_img [1];
		yield return wait_003;
		hit_effect_3_Image.sprite = hit_effect_sprite_script.sprite_img [2];
		yield return wait_003;
		hit_effect_3_Image.sprite = hit_effect_sprite_script.sprite_img [3];
		yield return wait_003;
		hit_effect_3_Image.color = new Color (1, 1, 1, 0);
	}
	IEnumerator hit_effect_4_show_first()
	{
		hit_effect_4_Image.color = new Color (1, 1, 1, 0);
		hit_effect_4_Image.sprite = hit_effect_sprite_script.sprite_img [0];
		yield return wait_003;
		hit_effect_4_Image.sprite = hit_effect_sprite_script.sprite_img [1];
		yield return wait_003;
		hit_effect_4_Image.sprite = hit_effect_sprite_script.sprite_img [2];
		yield return wait_003;
		hit_effect_4_Image.sprite = hit_effect_sprite_script.sprite_img [3];
		yield return wait_003;
		hit_effect_4_Image.color = new Color (1, 1, 1, 0);
	}

	/// <summary>
	/// Like damage_num_1_show, but it leaves the Text colour alone, so the number keeps whatever
	/// colour it last had; it still marks slot 1 busy for 0.55 seconds.
	/// </summary>
	IEnumerator damage_num_1_show_first()
	{
		if (color_G < 0.8f) {
			damage_num_1_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_1_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_1_Rigidbody2D.gravityScale = 200;
		damage_num_1_Text.text = damage_total_string;
		// Uses the shared offsets and text as they stand when first_load_resource runs, since no
		// entry method sets them before this call.
		damage_num_1_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_1_obj.transform.localPosition.z);
		damage_num_1_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_1_obj.transform.localPosition = damage_num_hide;
		damage_num_1_Rigidbody2D.gravityScale = 0;
	}
	/// <summary>
	/// Slots 2 to 7 repeat this; all seven start in the same call, so the whole pool is busy
	/// together.
	/// </summary>
	IEnumerator damage_num_2_show_first()
	{
		if (color_G < 0.8f) {
			damage_num_2_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_2_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_2_Rigidbody2D.gravityScale = 200;
		damage_num_2_Text.text = damage_total_string;
		damage_num_2_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_2_obj.transform.localPosition.z);
		damage_num_2_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_2_obj.transform.localPosition = damage_num_hide;
		damage_num_2_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_3_show_first()
	{
		if (color_G < 0.8f) {
			damage_num_3_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_3_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_3_Rigidbody2D.gravityScale = 200;
		damage_num_3_Text.text = damage_total_string;
		damage_num_3_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_3_obj.transform.localPosition.z);
		damage_num_3_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_3_obj.transform.localPosition = damage_num_hide;
		damage_num_3_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_4_show_first()
	{
		if (color_G < 0.8f) {
			damage_num_4_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_4_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_4_Rigidbody2D.gravityScale = 200;
		damage_num_4_Text.text = damage_total_string;
		damage_num_4_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_4_obj.transform.localPosition.z);
		damage_num_4_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_4_obj.transform.localPosition = damage_num_hide;
		damage_num_4_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_5_show_first()
	{
		if (color_G < 0.8f) {
			damage_num_5_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_5_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_5_Rigidbody2D.gravityScale = 200;
		damage_num_5_Text.text = damage_total_string;
		damage_num_5_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_5_obj.transform.localPosition.z);
		damage_num_5_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_5_obj.transform.localPosition = damage_num_hide;
		damage_num_5_Rigidbody2D.gravityScale = 0;
	}
	IEnumerator damage_num_6_show_first()
	{
		if (color_G < 0.8f) {
			damage_num_6_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_6_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_6_Rigidbody2D.gravityScale = 200;
		damage_num_6_Text.text = damage_total_string;
		damage_num_6_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_6_obj.transform.localPosition.z);
		damage_num_6_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_6_obj.transform.localPosition = damage_num_hide;
		damage_num_6_Rigidbody2D.gravityScale = 0;
	}
	/// <summary>
	/// The last pool slot; like the others it parks its number and resets gravity to 0 after the
	/// 0.55-second wait.
	/// </summary>
	IEnumerator damage_num_7_show_first()
	{
		if (color_G < 0.8f) {
			damage_num_7_obj.transform.localScale = new Vector2 (1.2f, 1.2f);
		} else {
			damage_num_7_obj.transform.localScale = new Vector2 (1.0f, 1.0f);
		}
		damage_num_7_Rigidbody2D.gravityScale = 200;
		damage_num_7_Text.text = damage_total_string;
		damage_num_7_obj.transform.localPosition = new Vector3 (player_obj.transform.position.x - camera_obj.transform.position.x + ran_x, ran_y, damage_num_7_obj.transform.localPosition.z);
		damage_num_7_Rigidbody2D.velocity = new Vector2 (rigid_x, rigid_y);
		yield return wait_damage_num_hide;
		damage_num_7_obj.transform.localPosition = damage_num_hide;
		damage_num_7_Rigidbody2D.gravityScale = 0;
	}
}
