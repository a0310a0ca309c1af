/*
 * Checks timed title behaviour with the engine loop stepped by hand, and, in HostOutputTests, what
 * the host's Do returns for a misspelt name and for chat lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void WebsiteButtonOpensItsUrlOnceThePressEffectEnds()
    {
        var game = TestGame.Start();
        Input.Press(GameObject.Find("WebsiteButton").GetComponent<GUITexture>().GetScreenRect().center);
        EngineLoop.Frame();
        Input.Release();
        EngineLoop.Run(0.2f);
        Assert.DoesNotContain(game.Log, l => l.StartsWith("Opened URL"));
        // The URL opens between 0.2 and 0.3 s after release, once the press effect ends.
        EngineLoop.Run(0.1f);
        Assert.Contains("Opened URL: http://website.example", game.Log);
    }

    [Fact]
    public void LoadingScreenBringsTitlescreenBackAfterTwoSeconds()
    {
        TestGame.Start();
        Application.LoadLevel("LoadingScreen");
        EngineLoop.Frame();
        Assert.Equal("LoadingScreen", Application.loadedLevelName);
        EngineLoop.Run(1.9f);
        Assert.Equal("LoadingScreen", Application.loadedLevelName);
        // The return happens between 1.9 and 2.1 s after the load.
        EngineLoop.Run(0.2f);
        Assert.Equal("Titlescreen", Application.loadedLevelName);
    }
}

public class HostOutputTests
{
    [Fact]
    public void AMisspeltNameIsReportedAndEveryChatLineIsPrintedAcrossAReload()
    {
        var game = TestGame.Start();
        Assert.Equal("No active object named StartGme", game.Do("tap StartGme"));
        game.Do("tap StartGame");
        game.Do("near Carcass");
        string looted = "";
        // Each tap's output is collected, with one-second waits between the taps.
        for (int i = 0; i < 5; i++) { looted += game.Do("tap ActionButtonImage_Interact") + "\n"; game.Do("wait 1"); }
        Assert.Contains("Chat: You got 2 Raw boar meat.", looted);
        // At least two empty replies show the carcass was emptied before the five taps ran out.
        Assert.True(looted.Split('\n').Count(l => l == "Chat: There is nothing here.") >= 2);

        PlayerFunctions.AddPlayerHealth(-100, "a boar");
        game.Do("wait 0.1");
        Assert.Contains("Scene: WORLD_MP", game.Do("tap RespawnButton"));
        game.Do("near Carcass");
        // After the respawn reload the carcass gives meat again, and its chat line still comes
        // back from Do.
        Assert.Contains("Chat: You got 2 Raw boar meat.", game.Do("tap ActionButtonImage_Interact"));
    }
}
