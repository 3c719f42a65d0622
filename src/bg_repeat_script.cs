using UnityEngine;

public class bg_repeat_script : MonoBehaviour
{
	public static int bg_name;

	public void bg_set()
	{
	}

	public void bg_reset_position()
	{
	}

	public void command_reset()
	{
	}

	public void bg_dark()
	{
	}
}
