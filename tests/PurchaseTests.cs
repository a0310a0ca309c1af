/*
 * Drives the Purchaser on the PURCHASES object and the shop buttons, reading store lines from each
 * tap's output and status lines from "look". No purchase may give coins, green or ad removal.
 */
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
        // Counts whole "look" lines equal to the status line, so a repeated message counts more
        // than once.
        return game.Do("look").Split('\n').Count(l => l == "StatusBarTextLine: " + text);
    }

    [Fact]
    public void TheShopsCoinPacksAndDonationsReachTheStoreAndEndUnpaid()
    {
        var game = TestGame.Start();
        game.Do("tap BuyButton");
        // Each tap's output names the product ID sent to the store.
        Assert.Contains("Store: payment declined (1000_coins)", game.Do("tap FullChargeButton"));
        Assert.Contains("Store: payment declined (11000_coins)", game.Do("tap UnlimitedChargeButton"));
        game.Do("tap DonateToggle");
        Assert.Contains("Store: payment declined (donate2)", game.Do("tap Donate2"));
        Assert.Equal(0, PlayerPrefs.GetInt("GameCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("RemovedAds"));
        Assert.DoesNotContain("StatusBarTextLine", game.Do("look"));
    }

    [Fact]
    public void AnApprovedPurchaseFailsItsReceiptCheckAndGivesNoCoins()
    {
        var game = TestGame.Start();
        // ApproveNextPurchase comes before two buys, yet only one error line is expected below.
        StandInStore.ApproveNextPurchase();
        Purchases().BuyFullCharge();
        Purchases().BuyUnlimitedCharge();
        EngineLoop.Frame();
        // The frame handles both buys, and exactly one error line results.
        Assert.Equal(1, StatusLines(game, "Error purchasing content."));
        Assert.Equal(0, PlayerPrefs.GetInt("GameCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("PurchasedGreen"));
        Assert.Equal(0, PlayerPrefs.GetInt("RemovedAds"));
    }
}
