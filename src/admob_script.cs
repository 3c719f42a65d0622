using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The banner ad at the bottom of the screen. It is loaded hidden and shown only while a caller
/// asks for it (auto play).
/// </summary>
public class admob_script : MonoBehaviour
{
	public BannerView banner_view;

	void Awake()
	{
		banner_view = new BannerView("banner", AdSize.Banner, AdPosition.Bottom);
		banner_view.LoadAd(new AdRequest.Builder().Build());
	}

	public void admob_show()
	{
		banner_view.Show();
	}

	public void admob_hide()
	{
		banner_view.Hide();
	}
}
