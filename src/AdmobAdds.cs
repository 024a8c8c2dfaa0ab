using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;



public class AdmobAdds : MonoBehaviour {

	public bool MainMenu_Banner;
	public bool GameOver_Interstitial;
	public string BannerID;
	public string InterstitialID;



	/// <summary>
	/// Static so the static Load/Hide helpers can reach the ads without an instance; a second
	/// AdmobAdds destroys and replaces both ads in its Start.
	/// </summary>
	private static BannerView bannerView;
	private static InterstitialAd interstitial;

	void _LoadBanner()
	{
		if (bannerView != null)
			bannerView.Destroy ();
		bannerView = new BannerView(BannerID, AdSize.Banner, AdPosition.Top);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	void _LoadInterstitial()
	{
		if (interstitial != null)
			interstitial.Destroy ();
		interstitial = new InterstitialAd(InterstitialID);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}

	// Use this for initialization
	void Start () {
		_LoadBanner ();
		_LoadInterstitial ();


	}
	
	// Update is called once per frame
	void Update () {
		if (MainMenu_Banner) {

			Load_Banner ();
			MainMenu_Banner = false;
		}


		// Each flag is cleared once its ad is shown, so a set flag shows its ad once and a
		// later Hide_Banner sticks.
		if (GameOver_Interstitial && interstitial.IsLoaded()) {

			Load_Interstitial ();
			GameOver_Interstitial = false;
		}
	}




	/// <summary>
	/// Callers must run after some instance's Start, or interstitial is still null.
	/// </summary>
	public static void Load_Interstitial()
	{
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		interstitial.Show ();

	}

	public static void Load_Banner()
	{
		bannerView.Show ();

	}
	public static void Hide_Banner()
	{

		bannerView.Hide ();

	}
	public static void Hide_Interstitial()
	{

		interstitial.Destroy ();

	}

		
}
