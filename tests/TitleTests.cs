/*
 * Drives the title screen through the host: customizing and buying outfits with coins, the shop
 * and donate toggle, the contact links, key redeeming and the exit prompt. Outfits are stored per
 * gender as three comma-separated indexes, and restarts boot a new host on the same prefs file to
 * see what was kept.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void ASwitchedGenderAndShirtAreSavedAndWornOnTheNextStart()
    {
        var game = TestGame.Start();
        game.Do("tap GenderButton");
        game.Do("tap ClothesIcon");
        // The gender button is hidden while the customizer is open and comes back after saving.
        Assert.Null(GameObject.Find("GenderButton"));
        game.Do("tap ShirtRight");
        game.Do("tap SaveButton");
        Assert.Equal("female", PlayerPrefs.GetString("CurrentGameGender"));
        // ShirtRight moved the middle index to 1; PantsRight moves the last one, as the later
        // "0,1,1" shows.
        Assert.Equal("0,1,0", PlayerPrefs.GetString("FemaleOutfit"));
        Assert.NotNull(GameObject.Find("GenderButton"));
        Assert.Null(GameObject.Find("Customizer"));

        GameHost.Boot(PlayerPrefs.FilePath);
        Assert.Null(GameObject.Find("Male"));
        Assert.NotNull(GameObject.Find("FemaleShirt"));
        // The saved female model wears the shirt, and no FemaleArms object is found with it.
        Assert.Null(GameObject.Find("FemaleArms"));

        // Changing only the pants on the next start keeps the saved shirt.
        game = GameHost.Boot(PlayerPrefs.FilePath);
        game.Do("tap ClothesIcon");
        game.Do("tap PantsRight");
        game.Do("tap SaveButton");
        Assert.Equal("0,1,1", PlayerPrefs.GetString("FemaleOutfit"));
    }

    [Fact]
    public void APieceIsBoughtWithEnoughCoinsAndRefusedWithout()
    {
        var game = TestGame.Start();
        game.Do("tap WatchAdButton");
        game.Do("tap ClothesIcon");
        game.Do("tap ShirtRight");
        game.Do("tap ShirtRight");
        // Two ShirtRight taps reach a 100-coin shirt; the one ad watched leaves exactly enough, so
        // the purchase drops the coins to 0.
        Assert.Contains("BuyShirtText: 100", game.Do("look"));
        game.Do("tap BuyShirtHolder");
        Assert.Equal(0, PlayerPrefs.GetInt("GameCoins"));
        Assert.Contains("Coins: 0", game.Do("look"));
        Assert.Equal(1, PlayerPrefs.GetInt("MaleCamoShirt_Owned"));
        // Once the piece is owned, its buy holder is gone.
        Assert.Null(GameObject.Find("BuyShirtHolder"));

        game.Do("tap MaskRight");
        game.Do("tap BuyMaskHolder");
        Assert.Contains("StatusBarTextLine: Not enough coins for this item.", game.Do("look"));
        Assert.Equal(0, PlayerPrefs.GetInt("MaleGasMask_Owned"));
        // The locked mask is only previewed: saving keeps the bought shirt and no mask.
        game.Do("tap SaveButton");
        Assert.Equal("0,2,0", PlayerPrefs.GetString("MaleOutfit"));
        Assert.Null(GameObject.Find("MaleGasMask"));
    }

    [Fact]
    public void APieceBoughtForOneGenderLeavesTheOtherLoadable()
    {
        var game = TestGame.Start();
        game.Do("tap WatchAdButton");
        game.Do("tap GenderButton");
        game.Do("tap ClothesIcon");
        game.Do("tap PantsRight");
        game.Do("tap PantsRight");
        game.Do("tap BuyPantsHolder");
        game.Do("tap SaveButton");
        // Pants index 2 was bought while female; the male outfit is then saved unchanged.
        Assert.Equal("0,0,2", PlayerPrefs.GetString("FemaleOutfit"));
        game.Do("tap GenderButton");
        game.Do("tap ClothesIcon");
        game.Do("tap SaveButton");

        var restarted = GameHost.Boot(PlayerPrefs.FilePath);
        // Loading the male outfit while a piece is owned only for the female raises no exception.
        Assert.DoesNotContain(restarted.Log, l => l.StartsWith("Exception"));
        Assert.NotNull(GameObject.Find("Male"));
    }

    [Fact]
    public void TheShopTogglesToDonationsAndBack()
    {
        var game = TestGame.Start();
        game.Do("tap BuyButton");
        Assert.Contains("ToggleText: Donate.", game.Do("look"));
        // The donate entries and the coins tab never show together; DonateToggle swaps them along
        // with the toggle text.
        Assert.Null(GameObject.Find("Donate3"));
        game.Do("tap DonateToggle");
        Assert.Contains("ToggleText: Buy coins.", game.Do("look"));
        Assert.NotNull(GameObject.Find("Donate3"));
        Assert.Null(GameObject.Find("CoinsTab"));
        game.Do("tap DonateToggle");
        Assert.Contains("ToggleText: Donate.", game.Do("look"));
        Assert.NotNull(GameObject.Find("CoinsTab"));
        Assert.Null(GameObject.Find("Donate3"));
    }

    [Fact]
    public void RatingFromTheContactPanelOpensTheStoreAndAsksNoMore()
    {
        var game = TestGame.Start();
        game.Do("tap ContactButton");
        Assert.Contains("Label: Rate!", game.Do("look"));
        Assert.Contains("Opened URL: market://details?id=", game.Do("tap Button_Rate"));
        // Rating sets NeverRateAgain to 1; the email button still opens a mail link afterwards.
        Assert.Equal(1, PlayerPrefs.GetInt("NeverRateAgain"));
        Assert.Contains("Opened URL: mailto:contact@mail.example?subject=Ingame%20Contact&body=", game.Do("tap Button_Email"));
    }

    /// <summary>
    /// Opens the redeem window, types the code, submits it, and returns the FinishMessage text read
    /// before the window is closed again.
    /// </summary>
    static string Redeem(GameHost game, string code)
    {
        game.Do("tap RedeemButton");
        game.Do("type CodeField " + code);
        game.Do("tap RedeemKeyButton");
        string shown = GameObject.Find("FinishMessage").GetComponent<GUIText>().text;
        game.Do("tap CloseRedeem");
        return shown;
    }

    [Fact]
    public void WithoutTheOnlineTimeEveryKeyIsRefused()
    {
        var game = TestGame.Start();
        Assert.Equal("Failed.  No internet access.", Redeem(game, "alpha1"));
        // Even an empty key gets the no-internet reply, and unlimited play time stays off.
        Assert.Equal("Failed.  No internet access.", Redeem(game, ""));
        Assert.Equal(0, PlayerPrefs.GetInt("UnlimitedPlayTime"));
    }

    [Fact]
    public void ExitFromTheTitleAsksFirstNoClosesAndYesQuits()
    {
        var game = TestGame.Start();
        game.Do("tap ExitButton");
        string shown = game.Do("look");
        Assert.Contains("MainText: Exit Game", shown);
        Assert.Contains("Text: Are you sure you would like to exit the game?", shown);
        game.Do("tap OverlapDeclineButton");
        // Declining closes every window and removes the confirm button; the confirm of a second
        // prompt quits.
        Assert.False(GameObject.Find("_Manager").GetComponent<MainMenuManager>().anyWindowOpen);
        Assert.Null(GameObject.Find("OverlapConfirmButton"));
        game.Do("tap ExitButton");
        Assert.Contains("Application quit", game.Do("tap OverlapConfirmButton"));
    }
}
