using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the battle's effects. Each effect is its own object in the scene: a call shows it and a
/// coroutine hides it again once its time is up. A second call while one is still showing restarts
/// the object, and the first call's hide then cuts the second one short.
/// </summary>
public class effect_script : MonoBehaviour
{
	/// <summary>
	/// True while the fever text is up. fever_text_show sets it and battle_ui_script clears it
	/// when the fever intro's slow motion ends, which takes the text down.
	/// </summary>
	public static bool fever_bool;

	public GameObject sword_effect_1_obj;
	public GameObject sword_effect_2_obj;
	public GameObject sword_effect_3_obj;
	public GameObject sword_effect_4_obj;
	public GameObject FX_hit_obj;
	public GameObject FX_item_get_obj;
	public GameObject FX_command_failed_obj;
	public GameObject kill_effect_obj;
	public GameObject level_up_effect_obj;
	public GameObject level_up_text_obj;
	public GameObject lightning_effect_obj;
	public GameObject player_damage_FX_obj;
	public GameObject summon_effect_obj;
	public GameObject fever_text_obj;
	public SpriteRenderer bg_white_SpriteRenderer;

	WaitForSeconds wait_003;

	void Start()
	{
		wait_003 = new WaitForSeconds(0.03f);

		effect_all_hide();
		bg_white_SpriteRenderer.color = new Color(1, 1, 1, 0);
	}

	void effect_all_hide()
	{
		sword_effect_1_obj.SetActive(false);
		sword_effect_2_obj.SetActive(false);
		sword_effect_3_obj.SetActive(false);
		sword_effect_4_obj.SetActive(false);
		FX_hit_obj.SetActive(false);
		FX_item_get_obj.SetActive(false);
		FX_command_failed_obj.SetActive(false);
		kill_effect_obj.SetActive(false);
		level_up_effect_obj.SetActive(false);
		level_up_text_obj.SetActive(false);
		lightning_effect_obj.SetActive(false);
		player_damage_FX_obj.SetActive(false);
		summon_effect_obj.SetActive(false);
		fever_text_obj.SetActive(false);
	}

	/// <summary>
	/// Turns the object off and on, so an effect that is still showing starts again, and hides it
	/// after show_time scaled seconds.
	/// </summary>
	IEnumerator effect_show_corou(GameObject effect_obj, float show_time)
	{
		effect_obj.SetActive(false);
		effect_obj.SetActive(true);

		yield return new WaitForSeconds(show_time);

		effect_obj.SetActive(false);
	}

	// The slash that goes with each of the four attack animations.
	public void sword_effect_1_show()
	{
		StartCoroutine(effect_show_corou(sword_effect_1_obj, 0.3f));
	}

	public void sword_effect_2_show()
	{
		StartCoroutine(effect_show_corou(sword_effect_2_obj, 0.3f));
	}

	public void sword_effect_3_show()
	{
		StartCoroutine(effect_show_corou(sword_effect_3_obj, 0.3f));
	}

	public void sword_effect_4_show()
	{
		StartCoroutine(effect_show_corou(sword_effect_4_obj, 0.3f));
	}

	public void FX_hit()
	{
		StartCoroutine(effect_show_corou(FX_hit_obj, 0.3f));
	}

	public void FX_item_get_play()
	{
		StartCoroutine(effect_show_corou(FX_item_get_obj, 1f));
	}

	public void FX_command_failed_play()
	{
		StartCoroutine(effect_show_corou(FX_command_failed_obj, 0.5f));
	}

	public void kill_effect_show()
	{
		StartCoroutine(effect_show_corou(kill_effect_obj, 0.5f));
	}

	public void level_up_effect_show()
	{
		StartCoroutine(effect_show_corou(level_up_effect_obj, 1f));
		StartCoroutine(effect_show_corou(level_up_text_obj, 1f));
	}

	/// <summary>
	/// The level-up light alone, as the revival uses it.
	/// </summary>
	public void level_up_effect_show_no_text()
	{
		StartCoroutine(effect_show_corou(level_up_effect_obj, 1f));
	}

	public void lightning_effect_show()
	{
		StartCoroutine(effect_show_corou(lightning_effect_obj, 0.5f));
	}

	public void player_damage_FX_show()
	{
		StartCoroutine(effect_show_corou(player_damage_FX_obj, 0.3f));
	}

	public void summon_effect_show()
	{
		StartCoroutine(effect_show_corou(summon_effect_obj, 1f));
	}

	public void fever_text_show()
	{
		fever_bool = true;

		StartCoroutine(fever_text_corou());
	}

	IEnumerator fever_text_corou()
	{
		fever_text_obj.SetActive(true);

		while (fever_bool)
		{
			yield return null;
		}

		fever_text_obj.SetActive(false);
	}

	/// <summary>
	/// A white flash over the screen that fades out in ten steps of 0.03 s.
	/// </summary>
	public void bg_white_on_void()
	{
		StartCoroutine(bg_white_corou());
	}

	IEnumerator bg_white_corou()
	{
		float white_a = 1f;

		while (white_a > 0f)
		{
			bg_white_SpriteRenderer.color = new Color(1, 1, 1, white_a);
			white_a -= 0.1f;
			yield return wait_003;
		}

		bg_white_SpriteRenderer.color = new Color(1, 1, 1, 0);
	}

	/// <summary>
	/// At a battle's start every effect is shown once for a frame and then hidden, so the first
	/// real hit does not wait for its effect to load and no effect is left over from before.
	/// </summary>
	public void effect_show_first()
	{
		StartCoroutine(effect_show_first_corou());
	}

	IEnumerator effect_show_first_corou()
	{
		sword_effect_1_obj.SetActive(true);
		sword_effect_2_obj.SetActive(true);
		sword_effect_3_obj.SetActive(true);
		sword_effect_4_obj.SetActive(true);
		FX_hit_obj.SetActive(true);
		FX_item_get_obj.SetActive(true);
		FX_command_failed_obj.SetActive(true);
		kill_effect_obj.SetActive(true);
		level_up_effect_obj.SetActive(true);
		level_up_text_obj.SetActive(true);
		lightning_effect_obj.SetActive(true);
		player_damage_FX_obj.SetActive(true);
		summon_effect_obj.SetActive(true);
		fever_text_obj.SetActive(true);

		yield return null;

		effect_all_hide();
	}
}
