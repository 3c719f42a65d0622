using UnityEngine;

public class archive_script : MonoBehaviour
{
	public static int combo_max;
	public static int upgrade_count;
	public static int blacksmith_make_count;
	public static int dungeon_count;
	public static int heal_count;
	public static int magic_count;
	public static int monster_kill_count;
	public static int monster_kill_count_2;

	public void archive_set()
	{
	}

	public void new_archive_chk()
	{
	}
}
