/*
 * Drives RpcHandler calls directly in a single-player world and checks what they leave behind: a
 * deployed box's stored contents and which player shows fire. World starts the game, enters the
 * world and fetches the handler, keeping the host in a field so Dispose can scan that host's log
 * for exception or error lines after each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>RpcHandler in the offline world: PUN's offline mode runs every call here.</summary>
public class RpcTests : System.IDisposable
{
    GameHost started;

    // No call leaves an error behind.
    public void Dispose()
    {
        Assert.DoesNotContain(started.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
    }

    /// <summary>
    /// Assigns both the out parameter and the field that Dispose reads.
    /// </summary>
    RpcHandler World(out GameHost game)
    {
        game = started = TestGame.Start();
        game.Do("tap StartGame");
        return GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>();
    }

    static string Contents(GameObject container)
    {
        // The container's first instantiation datum is its contents string; empty slots are
        // dropped, so a box holding three logs reads "Log x3".
        var items = InventoryItemFunctions.ParseInventoryItemsFromString((string)container.GetComponent<PhotonView>().instantiationData[0]);
        return string.Join(",", items.Where(i => i.ItemName != "empty").Select(i => i.ItemName + " x" + i.ItemAmount));
    }

    [Fact]
    public void ADroppedBoxHoldsTheDroppedItemsAndIsNotSaved()
    {
        var rpc = World(out var game);
        var logs = InventoryItemList.getItemClass("Log");
        rpc.DeployBoxItems(PhotonTargets.MasterClient, new Vector3(0, 1, 0), Quaternion.identity, logs.ItemID + ";3;0,0,0");
        var box = GameObject.FindGameObjectsWithTag("Interactive").Single(g => g.GetComponent<InworldItem>().ItemName == "Box");
        Assert.Equal("Log x3", Contents(box));
        // An empty DeployableNames shows the box was not added to the saved deployables.
        Assert.Empty(PlayerPrefsX.GetStringArray("DeployableNames"));
    }

    [Fact]
    public void FireShowsOnTheNamedPlayerOnlyAndBurnsOnce()
    {
        var rpc = World(out var game);
        var me = GameObject.FindWithTag("Player");
        var other = (GameObject)Object.Instantiate(Resources.Load("Multiplayer/Characters/PlayerFemale"));
        // Renamed so SetFireStatus can pick this player out by name; only its fire child should
        // light.
        other.name = "Player2001";
        rpc.SetFireStatus(PhotonTargets.All, other.name, true);
        Assert.True(other.transform.Find("FireF").gameObject.activeSelf);
        Assert.False(me.transform.Find("FireM").gameObject.activeSelf);

        int health = PlayerFunctions.GetPlayerHealth();
        me.GetComponent<PlayerFire>().SetOnFire();
        Assert.True(me.transform.Find("FireM").gameObject.activeSelf);
        game.Do("wait 6");
        Assert.False(me.transform.Find("FireM").gameObject.activeSelf);
        Assert.Equal(health - 20, PlayerFunctions.GetPlayerHealth()); // a hit of 5 each second of the 5-second burn, the last cut by its end
    }
}
