// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): a banner that loads nothing and
// only keeps whether it is shown.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		/// <summary>True while the banner is on screen.</summary>
		public bool shown;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd(AdRequest request) { }
		public void Show() { shown = true; }
		public void Hide() { shown = false; }
	}
}
