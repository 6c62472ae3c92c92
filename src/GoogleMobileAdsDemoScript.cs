using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Sits on the "ads" object beside admobadsid and drives the banner and the interstitial with the
/// unit ids that admobadsid fetched.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	BannerView bannerView;
	InterstitialAd interstitial;

	public void Bannerview()
	{
		// A bottom banner shows as soon as it is loaded.
		bannerView = new BannerView(GetComponent<admobadsid>().Banner, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	public void showbanner()
	{
		if (bannerView != null)
		{
			bannerView.Show();
		}
	}

	public void hidebanner()
	{
		if (bannerView != null)
		{
			bannerView.Hide();
		}
	}

	public void requestinterstitial()
	{
		interstitial = new InterstitialAd(GetComponent<admobadsid>().fullbanner);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public void showinterstitial()
	{
		// loading calls this with no earlier request, so the interstitial is requested here first.
		if (interstitial == null)
		{
			requestinterstitial();
		}
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
}
