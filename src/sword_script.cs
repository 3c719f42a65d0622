using UnityEngine;

public class sword_script : MonoBehaviour
{
	public static int sword_get_total_int;
	public static int auto_play_hit;

	public void damage_total_set()
	{
	}

	public void item_total_set()
	{
	}

	public void player_hp_total_set()
	{
	}

	public void weapon_all_set()
	{
	}

	public void get_sword_total_count()
	{
	}

	public void new_home_sword_icon_chk()
	{
	}

	public void sword_now_set()
	{
	}
}
