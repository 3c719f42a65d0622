using UnityEngine;

public class admob_script : MonoBehaviour
{
	public void admob_show()
	{
	}

	public void admob_hide()
	{
	}
}
