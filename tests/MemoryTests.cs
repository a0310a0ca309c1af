/*
 * Checks the memory object that persists across scenes and the player values it holds. The first
 * start seeds defaults, and a scene reload keeps the one memory and the saved settings. Damage
 * records a single cause of death, a reward ad adds coins, and the countdown formatter pads
 * seconds.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MemoryTests
{
    [Fact]
    public void TheFirstStartMakesOneMemoryThatOutlivesSceneLoadsAndSeedsTheSettingsOnce()
    {
        var game = TestGame.Start();
        var memory = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>();
        Assert.Same(memory, MultiplayerMemory.instance);
        Assert.Equal(16, memory.PlayerInventory.Split(',').Length);
        Assert.Equal(100, PlayerFunctions.GetPlayerHealth());
        Assert.Equal("Off", ClientMemory.GetString("FogSetting"));
        Assert.Equal(.2f, ClientMemory.GetFloat("AimSensitivity"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("LastGameVersionRun"));
        Assert.Contains("VersionText: v1.0 Alpha", game.Do("look"));

        ClientMemory.Set("FogSetting", "On");
        Application.LoadLevel("LoadingScreen");
        // LoadingScreen moves on to Titlescreen by itself during this wait.
        game.Do("wait 2.5");
        Assert.Equal("Titlescreen", Application.loadedLevelName);
        Assert.Same(memory, GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>());
        // Of every object EngineLoop.AllObjects(true) returns, exactly one holds a
        // MultiplayerMemory, so the reload made no copy.
        Assert.Single(EngineLoop.AllObjects(true), g => g.GetComponent<MultiplayerMemory>() != null);
        // The setting changed before the reload stays On, so the defaults were not written again.
        Assert.Equal("On", ClientMemory.GetString("FogSetting"));
    }

    [Fact]
    public void ADeathRecordsItsCauseOnceAndOpensTheDeathWindowAndTheDeadStayDead()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        game.Do("wait 1");
        Assert.Equal("WORLD_MP", Application.loadedLevelName);
        PlayerFunctions.SetPlayerHealth(15);
        // 15 less 10 leaves 5, so the player is alive and no cause is recorded yet.
        Assert.Equal(5, PlayerFunctions.AddPlayerHealth(-10, "starvation"));
        Assert.Equal("", PlayerPrefs.GetString("KilledByName"));
        Assert.Equal(0, PlayerFunctions.AddPlayerHealth(-10, "radiation"));
        Assert.Equal(0, PlayerFunctions.AddPlayerHealth(-10, "fire"));
        // Health stops at 0, and the later hit by fire leaves the first cause, radiation, in
        // place.
        Assert.Equal("radiation", PlayerPrefs.GetString("KilledByName"));
        Assert.Equal("Death", GameObject.Find("_Manager").GetComponent<MainMenuManager>().WindowString);
        Assert.Contains("PositionKilledText: You was killed by radiation", game.Do("look"));

        GameController.instance.PlayerDead = true;
        // Once PlayerDead is set, even healing returns 0.
        Assert.Equal(0, PlayerFunctions.AddPlayerHealth(50, string.Empty));
    }

    [Fact]
    public void AWatchedRewardAdAddsAHundredCoinsToTheShownBalance()
    {
        var game = TestGame.Start();
        Assert.Contains("Coins: 0", game.Do("look"));
        game.Do("tap WatchAdButton");
        Assert.Equal(100, PlayerPrefs.GetInt("GameCoins"));
        Assert.Contains("Coins: 100", game.Do("look"));
        Assert.Null(GameObject.Find("WatchAdButton"));
    }

    [Fact]
    public void CountdownsShowMinutesAndPaddedSecondsAndARunOutOneShowsZero()
    {
        // 3725 s is 62 min 5 s, and minutes are not folded into hours while seconds get two
        // digits.
        Assert.Equal("62:05", TimeFunctions.GetMinsAndSecsFromSecs(3725));
        // A negative count shows as zero.
        Assert.Equal("0:00", TimeFunctions.GetMinsAndSecsFromSecs(-7));
    }
}
