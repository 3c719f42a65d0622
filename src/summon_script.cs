using UnityEngine;

public class summon_script : MonoBehaviour
{
	public static int get_summon_num;
	public static int summon_atk;
	public static int summon_show_combo;
	public static float summon_speed;

	public void summon_get_set()
	{
	}

	public void summon_now_set()
	{
	}

	public void summon_pos_up()
	{
	}

	public void summon_pos_reset()
	{
	}
}
