/*
 * Checks Translate against the CurrentLanguage pref, and checks the title's language panel. Each
 * flag in the panel shows its language's texture, and a chosen language is stored and applied at
 * once.
 */
using UnityEngine;
using Xunit;

public class LanguagesTests
{
    [Fact]
    public void TranslateGivesThePhraseBackForEnglishAndForAPhraseWithNoEntry()
    {
        TestGame.Start();
        // A first start defaults to English, where Translate returns the phrase as given.
        Assert.Equal("English", PlayerPrefs.GetString("CurrentLanguage"));
        Assert.Equal("Start Game", Languages.instance.Translate("Start Game"));
        PlayerPrefs.SetString("CurrentLanguage", "German");
        Assert.Equal("Hier gibt es nichts mehr zu holen!", Languages.instance.Translate("There is nothing left to take here!"));
        // A phrase with no German entry comes back unchanged.
        Assert.Equal("A simple club.", Languages.instance.Translate("A simple club."));
    }

    [Fact]
    public void ChoosingALanguageInThePanelStoresItAndRetranslatesTheTitle()
    {
        var game = TestGame.Start();
        game.Do("tap MainLanguageFlag");
        Assert.Equal("Images/Flags/German", GameObject.Find("Flag 1").GetComponent<GUITexture>().texture.name);
        game.Do("tap Flag 1");
        Assert.Equal("German", PlayerPrefs.GetString("CurrentLanguage"));
        Assert.Contains("StartText: Spiel starten", game.Do("look"));
        Assert.Equal("Images/Flags/German", GameObject.Find("MainLanguageFlag").GetComponent<GUITexture>().texture.name);
        // Choosing a flag also closes the panel, and reopening it lists English as Flag 0.
        Assert.Null(GameObject.FindWithTag("LanguagePanel"));
        game.Do("tap MainLanguageFlag");
        Assert.Equal("Images/Flags/English", GameObject.Find("Flag 0").GetComponent<GUITexture>().texture.name);
    }
}
