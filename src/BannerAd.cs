using GoogleMobileAds.Api;
using UnityEngine;

public class BannerAd : MonoBehaviour
{
    BannerView bannerView;

    /// <summary>
    /// Runs after every scene load. Only the lobby gets a banner; every other scene hides and
    /// destroys any existing one.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        if (Application.loadedLevelName == "WORLD_MP")
        {
            if (bannerView != null)
            {
                bannerView.Hide();
                bannerView.Destroy();
            }
        }
        else if (Application.loadedLevelName == "LOBBY")
        {
            if (bannerView != null)
            {
                // Destroy the previous view before requesting again, so re-entering the lobby
                // never leaves two banners.
                bannerView.Destroy();
            }
            RequestBanner();
        }
        else
        {
            if (bannerView != null)
            {
                bannerView.Hide();
                bannerView.Destroy();
            }
        }
    }

	/// <summary>
	/// Creates no banner in test mode or after ad removal.
	/// </summary>
	void RequestBanner()
	{
        //Return if test mode
        if (PlayerPrefs.GetInt("IsTestMode") == 1)
        {
            return;
        }
        //Return if removed ads
        if (PlayerPrefs.GetInt("RemovedAds") == 1)
        {
            return;
        }
		string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";

	    // Create a banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
	    // Create an empty ad request.
	    AdRequest request = new AdRequest.Builder().Build();
	    // Load the banner with the request.
	    bannerView.LoadAd(request);
	}
}
