using UnityEngine;
using Xunit;

public class AdsTests
{
    // Titlescreen instantiates the ADS view as AdsObject and names it ADS.
    static GameObject Ads()
    {
        var ads = (GameObject)Object.Instantiate(Resources.Load<GameObject>("Prefabs/ADS"), Vector3.zero, Quaternion.identity);
        ads.transform.name = "ADS";
        EngineLoop.Frame();
        return ads;
    }

    [Fact]
    public void TheLobbyGetsABannerThatTheWorldDrops()
    {
        var game = TestGame.Start();
        Ads();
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
        var ad = Ads().GetComponent<FullscreenAd>();
        ad.RequestShowInterstitial();
        ad.ShowAd();
        ad.ShowAd();
        Assert.Single(game.Log, l => l.StartsWith("Interstitial ad shown"));

        PlayerPrefs.SetInt("RemovedAds", 1);
        ad.RequestShowInterstitial();
        ad.ShowAd();
        Assert.Single(game.Log, l => l.StartsWith("Interstitial ad shown"));
        Assert.Single(game.Log, l => l == "SHOW ADMOB AD");
    }
}
