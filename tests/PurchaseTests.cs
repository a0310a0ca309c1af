using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests
{
    static Purchaser Purchases()
    {
        return GameObject.Find("PURCHASES").GetComponent<Purchaser>();
    }

    static int StatusLines(GameHost game, string text)
    {
        return game.Do("look").Split('\n').Count(l => l == "StatusBarTextLine: " + text);
    }

    [Fact]
    public void TheStoreStartsWithEveryPriceEmpty()
    {
        TestGame.Start();
        var p = Purchases();
        p.GetPrices();
        Assert.All(new[] { p.fullChargePrice, p.unlimitedChargePrice, p.donate1Price, p.donate2Price, p.donate3Price, p.donate4Price }, Assert.Empty);
    }

    [Fact]
    public void ADonationTapEndsUnpaid()
    {
        var game = TestGame.Start();
        new GameObject("donate2Text").AddComponent<GUIText>().text = "?";
        var button = new GameObject("Donate2");
        button.AddComponent<DonateButton>().donateProductName = "donate2";
        EngineLoop.Frame();
        Assert.Equal("", GameObject.Find("donate2Text").GetComponent<GUIText>().text);
        button.SendMessage("ButtonAction");
        EngineLoop.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("RemovedAds"));
        Assert.Equal(0, PlayerPrefs.GetInt("PurchasedGold"));
        Assert.DoesNotContain("StatusBarTextLine", game.Do("look"));
    }

    [Fact]
    public void AnApprovedPurchaseFailsItsReceiptCheckAndGivesNoCoins()
    {
        var game = TestGame.Start();
        StandInStore.ApproveNextPurchase();
        Purchases().BuyFullCharge();
        Purchases().BuyUnlimitedCharge();
        EngineLoop.Frame();
        Assert.Equal(1, StatusLines(game, "Error purchasing content."));
        Assert.Equal(0, PlayerPrefs.GetInt("GameCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("PurchasedGreen"));
        Assert.Equal(0, PlayerPrefs.GetInt("RemovedAds"));
    }
}
