/*
 * Plays single-player sessions through the host, saves by exiting, sleeping or dying, then boots a
 * new host on the same PlayerPrefs file to check what a restart brings back: inventory, health,
 * position, sky hour and cave state. Sky, Player and Carried read the live scene, Carried as "Name
 * xAmount" pairs without empty slots.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Single-player saving: exit and come back, sleep in a bed, die and respawn.</summary>
public class SavingTests
{
    static Transform Player()
    {
        return GameObject.FindWithTag("Player").transform;
    }

    static TOD_Sky Sky()
    {
        return GameObject.Find("Sky Dome").GetComponent<TOD_Sky>();
    }

    static string Carried()
    {
        return string.Join(",", InventoryItemFunctions.GetInventoryItems().Where(i => i.ItemName != "empty").Select(i => i.ItemName + " x" + i.ItemAmount));
    }

    [Fact]
    public void ExitingThroughTheConfirmWindowSavesAndTheNextGameHasItBackInTheCave()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        game.Do("near Crate");
        game.Do("tap ActionButtonImage_Interact");
        PlayerFunctions.SetPlayerHealth(40);
        game.Do("near Cave entrance");
        // Set just before exiting, so the restored hour can be checked within the 20.5 to 20.6
        // window.
        Sky().Cycle.Hour = 20.5f;
        game.Do("tap ExitButton");
        Assert.Contains("MainText: Back", game.Do("look"));
        // The confirm loads LoadingScreen, which returns to Titlescreen inside the 2.5 s wait.
        Assert.Contains("Scene: LoadingScreen", game.Do("tap OverlapConfirmButton"));
        game.Do("wait 2.5");
        Assert.Equal("Titlescreen", Application.loadedLevelName);

        // A new host on the same prefs file sees only what was saved.
        game = GameHost.Boot(PlayerPrefs.FilePath);
        game.Do("tap StartGame");
        Assert.Equal("Apple x2", Carried());
        Assert.Equal(40, PlayerFunctions.GetPlayerHealth());
        Assert.Equal(new Vector3(500f, -40f, 500f), Player().position);
        Assert.InRange(Sky().Cycle.Hour, 20.5f, 20.6f);
        // No Tree and the exit chat line show the world reopened in the cave.
        Assert.Null(GameObject.Find("Tree"));
        Assert.Contains("Chat: Exiting cave.", game.Do("near Cave exit"));
    }

    [Fact]
    public void ABedSleptInAtNightWakesThePlayerThereAtSeven()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().DeployObj(PhotonTargets.MasterClient, "Bed", new Vector3(6f, 0f, 2f), Quaternion.identity, false);
        var bed = GameObject.FindGameObjectsWithTag("Interactive").Single(g => g.GetComponent<InworldItem>().ItemName == "Bed");
        Player().position = new Vector3(6f, 0f, 1f);
        game.Do("near " + bed.name);
        // Before night the bed only refuses.
        Assert.Contains("It must be night to sleep.", game.Do("tap ActionButtonImage_Interact"));

        // From noon, six hours of 30 s bring the night.
        game.Do("wait 181");
        game.Do("tap ActionButtonImage_Interact");
        Assert.Contains("You fall asleep...", game.Do("look"));
        // Waking reloads WORLD_MP at hour 7, with the player left where they stood beside the bed
        // rather than moved onto it.
        Assert.Contains("Scene: WORLD_MP", game.Do("wait 3.5"));
        Assert.InRange(Sky().Cycle.Hour, 7f, 7.2f);
        Assert.Equal(new Vector3(6f, 0f, 1f), Player().position);
    }

    [Fact]
    public void ARespawnAfterDeathStartsAfreshAndTheDeathOutlivesARestart()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        game.Do("near Crate");
        game.Do("tap ActionButtonImage_Interact");
        Player().position = new Vector3(5f, 0f, 3f);
        // A save holding the crate loot at (5, 0, 3); the death and respawn below are checked
        // against it.
        GameObject.Find("SINGLE SAVING").GetComponent<SinglePlayerSaving>().SaveEverything();
        PlayerFunctions.AddPlayerHunger(-30);
        PlayerFunctions.AddPlayerHealth(-100, "a boar");
        game.Do("wait 0.1");
        Assert.Contains("Scene: WORLD_MP", game.Do("tap RespawnButton"));
        // Respawn clears the inventory, refills health and hunger, moves the player to the origin
        // and resets JustDied to 0.
        Assert.Equal("", Carried());
        Assert.Equal(100, PlayerFunctions.GetPlayerHealth());
        Assert.Equal(100, PlayerFunctions.GetPlayerHunger());
        Assert.Equal(Vector3.zero, Player().position);
        Assert.Equal(0, PlayerPrefs.GetInt("JustDied"));

        game = GameHost.Boot(PlayerPrefs.FilePath);
        game.Do("tap StartGame");
        // The restart still shows no loot, so the earlier save does not come back after the death.
        Assert.Equal("", Carried());
    }
}
