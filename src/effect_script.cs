using UnityEngine;

public class effect_script : MonoBehaviour
{
	public static bool fever_bool;

	public void FX_hit()
	{
	}

	public void FX_item_get_play()
	{
	}

	public void FX_command_failed_play()
	{
	}

	public void bg_white_on_void()
	{
	}

	public void effect_show_first()
	{
	}

	public void fever_text_show()
	{
	}

	public void kill_effect_show()
	{
	}

	public void level_up_effect_show()
	{
	}

	public void level_up_effect_show_no_text()
	{
	}

	public void lightning_effect_show()
	{
	}

	public void player_damage_FX_show()
	{
	}

	public void summon_effect_show()
	{
	}

	public void sword_effect_1_show()
	{
	}

	public void sword_effect_2_show()
	{
	}

	public void sword_effect_3_show()
	{
	}

	public void sword_effect_4_show()
	{
	}
}
