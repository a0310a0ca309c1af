/*
 * Checks the ad component through the log it writes. Loading LOBBY shows a banner at the bottom,
 * and loading WORLD_MP removes it. An interstitial request is shown by at most one ShowAd call,
 * and by none once the RemovedAds pref is set.
 */
using UnityEngine;
using Xunit;

public class AdsTests
{
    [Fact]
    public void TheLobbyGetsABannerThatTheWorldDrops()
    {
        var game = TestGame.Start();
        Application.LoadLevel("LOBBY");
        EngineLoop.Frame();
        Assert.Contains(game.Log, l => l.StartsWith("Banner ad shown at Bottom"));
        Application.LoadLevel("WORLD_MP");
        EngineLoop.Frame();
        Assert.Contains(game.Log, l => l.StartsWith("Banner ad removed"));
    }

    [Fact]
    public void AnInterstitialIsLoadedThenShownOnceUnlessAdsWereRemoved()
    {
        var game = TestGame.Start();
        var ad = GameObject.Find("ADS").GetComponent<FullscreenAd>();
        ad.RequestShowInterstitial();
        ad.ShowAd();
        // This second ShowAd has no new request behind it, so the log still holds only one shown
        // line.
        ad.ShowAd();
        Assert.Single(game.Log, l => l.StartsWith("Interstitial ad shown"));

        PlayerPrefs.SetInt("RemovedAds", 1);
        ad.RequestShowInterstitial();
        ad.ShowAd();
        Assert.Single(game.Log, l => l.StartsWith("Interstitial ad shown"));
        Assert.Single(game.Log, l => l == "SHOW ADMOB AD");
    }
}
