using UnityEngine;

public class option_script : MonoBehaviour
{
	public static int google_login_chk;
}
