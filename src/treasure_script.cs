using UnityEngine;

public class treasure_script : MonoBehaviour
{
	public static string treasure_save_string;

	public void treasure_get_set()
	{
	}

	public void new_icon_hide()
	{
	}
}
