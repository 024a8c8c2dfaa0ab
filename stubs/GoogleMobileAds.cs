// Stand-in for the Google Mobile Ads plug-in: no network; each ad keeps the state its calls give it.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top }

	public class BannerView
	{
		public readonly string adUnitId;
		public bool isLoaded, isShowing;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { isLoaded = true; }
		public void Show() { isShowing = true; }
		public void Hide() { isShowing = false; }
		public void Destroy() { isLoaded = isShowing = false; }
	}

	public class InterstitialAd
	{
		public readonly string adUnitId;
		public bool isLoaded, isDestroyed;
		public int timesShown;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { isLoaded = !isDestroyed; }
		public bool IsLoaded() { return isLoaded; }

		/// <summary>Shows a loaded ad once, which uses it up.</summary>
		public void Show()
		{
			if (!isLoaded) return;
			isLoaded = false;
			timesShown++;
		}

		public void Destroy() { isDestroyed = true; isLoaded = false; }
	}
}
