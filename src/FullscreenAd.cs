using UnityEngine;
using UInput = UnityEngine.Input;
using GoogleMobileAds.Api;

public class FullscreenAd : MonoBehaviour
{
	InterstitialAd interstitial;

    void Start()
    {
        // Kept across scene loads so a loaded interstitial is still there when ShowAd is called.
        DontDestroyOnLoad(gameObject);
        //Return if test mode
        if (PlayerPrefs.GetInt("IsTestMode") == 1)
        {
            return;
        }
    }

	/// <summary>
	/// Only loads the ad; ShowAd displays it. Skipped in test mode, after ad removal, or while a
	/// game is being played.
	/// </summary>
	public void RequestShowInterstitial()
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
        //Return if is playing game
        if (PlayerPrefs.GetInt("IsPlayingGame") == 1)
        {
            return;
        }

        Debug.Log("SHOW ADMOB AD");

        //Destroy current ad
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
        // Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd(adUnitId);
		// Create an empty ad request.
	    AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

    public void ShowAd()
    {
        // Does nothing if no request was made or loading has not finished.
        if (this.interstitial != null && this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
    }
}
