using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartsInTitlescreen()
    {
        var game = TestGame.Start();
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal("Titlescreen", Application.loadedLevelName);
        Assert.Contains("Scene: Titlescreen", game.Log);
    }

    [Fact]
    public void WebsiteButtonOpensItsUrlOnceThePressEffectEnds()
    {
        var game = TestGame.Start();
        Input.Press(GameObject.Find("WebsiteButton").GetComponent<GUITexture>().GetScreenRect().center);
        EngineLoop.Frame();
        Input.Release();
        EngineLoop.Run(0.2f);
        Assert.DoesNotContain(game.Log, l => l.StartsWith("Opened URL"));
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
        EngineLoop.Run(0.2f);
        Assert.Equal("Titlescreen", Application.loadedLevelName);
    }
}

public class HostOutputTests
{
    [Fact]
    public void HostPrintsEachStatusBarLineOnce()
    {
        var game = TestGame.Start();
        UIFunctions.DoStatusBarWarning("Inventory full.");
        game.Do("wait 1");
        Assert.Single(game.Log, "Status: Inventory full.");
    }
}
