using UnityEngine;
using System.Collections;

/// <summary>
/// The battle background: two pieces of the stage's picture laid end to end, so the picture
/// repeats as the party walks right. bg_name tells monster_script which background is up.
/// </summary>
public class bg_repeat_script : MonoBehaviour
{
	/// <summary>
	/// 0 in a dungeon; otherwise 1 to 6, ten stages each, starting again at 1 after stage 60.
	/// </summary>
	public static int bg_name;

	public game_manager game_manager_game_manager;
	public command_script command_command_script;

	public sprite_script bg_sprite_script;
	public SpriteRenderer bg_1_SpriteRenderer;
	public SpriteRenderer bg_2_SpriteRenderer;

	public void bg_set()
	{
		if (player_act.dungeon_start_boss_bool || player_act.dungeon_start_normal_bool)
		{
			bg_name = 0;
		}
		else
		{
			// Stage 1 to 10 gives 1, stage 55 gives 6 and stage 61 gives 1 again.
			bg_name = (game_manager.stage_num - 1) / 10 % 6 + 1;
		}

		bg_1_SpriteRenderer.sprite = bg_sprite_script.sprite_img[bg_name];
		bg_2_SpriteRenderer.sprite = bg_sprite_script.sprite_img[bg_name];
	}

	/// <summary>
	/// Puts the two pieces back at the start, the second one 1280 units (one piece) to the right
	/// of the first, and lifts the darkening of bg_dark.
	/// </summary>
	public void bg_reset_position()
	{
		bg_1_SpriteRenderer.transform.localPosition = new Vector3(0, bg_1_SpriteRenderer.transform.localPosition.y, bg_1_SpriteRenderer.transform.localPosition.z);
		bg_2_SpriteRenderer.transform.localPosition = new Vector3(1280f, bg_2_SpriteRenderer.transform.localPosition.y, bg_2_SpriteRenderer.transform.localPosition.z);

		bg_1_SpriteRenderer.color = new Color(1, 1, 1, 1);
		bg_2_SpriteRenderer.color = new Color(1, 1, 1, 1);
	}

	/// <summary>
	/// A new fight starts with the command rows at their start and a freshly drawn prompt.
	/// </summary>
	public void command_reset()
	{
		game_manager_game_manager.command_re_set();
		command_command_script.ran_set();
	}

	/// <summary>
	/// Darkens the background in eight 0.1 s steps while the black fade of a trip home or a
	/// restart runs; bg_reset_position lights it again once the fade is over (0.9 s).
	/// </summary>
	public void bg_dark()
	{
		StartCoroutine(bg_dark_corou());
	}

	IEnumerator bg_dark_corou()
	{
		float bg_color = 1f;

		while (bg_color > 0.25f)
		{
			bg_color -= 0.1f;
			bg_1_SpriteRenderer.color = new Color(bg_color, bg_color, bg_color, 1);
			bg_2_SpriteRenderer.color = new Color(bg_color, bg_color, bg_color, 1);
			yield return new WaitForSeconds(0.1f);
		}
	}
}
