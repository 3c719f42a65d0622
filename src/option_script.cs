using UnityEngine;

/// <summary>
/// The option popup's Google Play buttons. google_login_chk, saved as GOOGLE_LOGIN_CHK, is what
/// title_script reads: 0 (also a save without the key) signs in at every start, 1 does not.
/// </summary>
public class option_script : MonoBehaviour
{
	public static int google_login_chk;

	/// <summary>
	/// Signs in now and at every start from now on.
	/// </summary>
	public void google_login()
	{
		Social.localUser.Authenticate((bool success) => { });

		google_login_chk = 0;
		PlayerPrefs.SetInt("GOOGLE_LOGIN_CHK", google_login_chk);
	}

	/// <summary>
	/// Stops signing in at start.
	/// </summary>
	public void google_logout()
	{
		google_login_chk = 1;
		PlayerPrefs.SetInt("GOOGLE_LOGIN_CHK", google_login_chk);
	}
}
