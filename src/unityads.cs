using UnityEngine;

public class unityads : MonoBehaviour
{
	public static string ad_name;

	public void ShowRewardedVideo()
	{
	}
}
