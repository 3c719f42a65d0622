using UnityEngine;

public class blacksmith_script : MonoBehaviour
{
	public static int new_sword_get_num;
	public static bool new_sword_get_bool;
	public static bool black_make_end_use_autoplay_bool;

	public void blacksmith_first_set()
	{
	}

	public void blacksmith_make_end()
	{
	}

	public void btn_blacksmith_show_weapon_pop()
	{
	}

	public void end_pop_close_chk()
	{
	}

	public void new_home_blacksmith_icon_chk()
	{
	}
}
