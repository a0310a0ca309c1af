/*
 * Shows Unity Ads videos. ShowRewardAd plays the "rewardedVideo" zone with a callback that grants
 * 100 coins, while ShowAd plays the "video" zone with the default callback. Both do nothing when
 * IsTestMode is 1, and ShowAd also does nothing when RemovedAds is 1. ShowVideoAd initializes the
 * Advertisement SDK on demand and shows the ad only if the zone is ready; otherwise the call
 * quietly does nothing. Coins are added through the CoinsManager on the Coins object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class RewardAds : MonoBehaviour
{
    string gameID = "YOUR_UNITY_ADS_GAME_ID";

    public void ShowRewardAd()
    {
        //Return if test mode
        if (PlayerPrefs.GetInt("IsTestMode") == 1)
        {
            return;
        }
        ShowVideoAd(FuelRewardCallBack, "rewardedVideo");
    }

    public void ShowAd()
    {
        //Return if test mode
        if (PlayerPrefs.GetInt("IsTestMode") == 1)
        {
            return;
        }
        //Return if removed ads
        if (PlayerPrefs.GetInt("RemovedAds") == 1) {
            return;
        }
        ShowVideoAd(null, "video");
    }

    public void ShowVideoAd(System.Action<ShowResult> adCallBackAction = null, string zone = "")
    {
        // An empty zone becomes null, which Unity Ads reads as the default placement.
        if (string.IsNullOrEmpty(zone))
        {
            zone = null;
        }

        ShowOptions options = new ShowOptions();
        // A null callback falls back to DefaultAdCallBackHandler, so every shown ad reports a
        // result somewhere.
        if (adCallBackAction == null)
        {
            options.resultCallback = DefaultAdCallBackHandler;
        }
        else
        {
            options.resultCallback = adCallBackAction;
        }

        if (!Advertisement.isInitialized)
        {
            // Initialization runs asynchronously, so on a first call IsReady below is usually
            // false and nothing shows until a later call.
            Advertisement.Initialize(gameID, true);
        }

        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }else
        {

        }
    }

    /// <summary>
    /// Every result restores Time.timeScale to 1, whether the ad finished, was skipped or failed.
    /// </summary>
    void DefaultAdCallBackHandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Time.timeScale = 1f;
                break;
            case ShowResult.Skipped:
                Time.timeScale = 1f;
                break;
            case ShowResult.Failed:
                Time.timeScale = 1f;
                break;
        }
    }

    /// <summary>
    /// Pauses time and audio while an ad shows. The first yield waits one frame before polling
    /// isShowing.
    /// </summary>
    IEnumerator WaitForAdEditor(){
        //Stop game audio
        float currentTimescale = Time.timeScale;
        Time.timeScale = 0;
        AudioListener.pause = true;
        
        //Wait for editor ad to finish
        yield return null;
        while (Advertisement.isShowing)
            yield return null;

        //Start time again
        AudioListener.pause = false;
        // A saved scale of 0 is not restored; for example, a game already paused at 0 resumes at
        // 1.
        if (currentTimescale > 0) {
            Time.timeScale = currentTimescale;
        } 
        else {
            Time.timeScale = 1;  
        }
    }

    /// <summary>
    /// The test-mode check repeats here, so no coins are granted in test mode even if a rewarded ad
    /// completes.
    /// </summary>
    private void FuelRewardCallBack(ShowResult showResult)
    {
        //Return if Testmode
        if (PlayerPrefs.GetInt("IsTestMode") == 1)
        {
            return;
        }
        switch (showResult){
        // Only a finished ad pays out 100 coins; skipped or failed ads grant nothing.
        case ShowResult.Finished:
            UIFunctions.DoStatusBarWarning("You have been rewarded 100 coins.");
            GameObject.Find("Coins").GetComponent<CoinsManager>().AddRemoveCoins(100);
            break;
        case ShowResult.Skipped:
            break;
        case ShowResult.Failed:
            break;
        }
    }
}
