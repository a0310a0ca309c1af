using UnityEngine;
using Xunit;

public class LanguagesTests
{
    [Fact]
    public void TranslateGivesThePhraseBackForEnglishAndForAPhraseWithNoEntry()
    {
        TestGame.Start();
        Assert.Equal("English", PlayerPrefs.GetString("CurrentLanguage"));
        Assert.Equal("Start Game", Languages.instance.Translate("Start Game"));
        PlayerPrefs.SetString("CurrentLanguage", "German");
        Assert.Equal("Hier gibt es nichts mehr zu holen!", Languages.instance.Translate("There is nothing left to take here!"));
        Assert.Equal("Hier gibt es nichts mehr zu holen.", Languages.instance.Translate("There is nothing left to take here."));
        Assert.Equal("A simple club.", Languages.instance.Translate("A simple club."));
    }
}
