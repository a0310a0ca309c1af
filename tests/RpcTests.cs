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

    RpcHandler World(out GameHost game)
    {
        game = started = TestGame.Start();
        game.Do("tap StartGame");
        return GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>();
    }

    static GameObject[] Chests()
    {
        return GameObject.FindGameObjectsWithTag("Interactive").Where(g => g.GetComponent<InworldItem>().ItemName == "Wooden chest").OrderBy(g => g.transform.position.x).ToArray();
    }

    static string Contents(GameObject container)
    {
        var items = InventoryItemFunctions.ParseInventoryItemsFromString((string)container.GetComponent<PhotonView>().instantiationData[0]);
        return string.Join(",", items.Where(i => i.ItemName != "empty").Select(i => i.ItemName + " x" + i.ItemAmount));
    }

    [Fact]
    public void AStoredItemIsInTheChestItWasPutInAndShowsThereWhenTheWorldComesBack()
    {
        var rpc = World(out var game);
        rpc.DeployObj(PhotonTargets.MasterClient, "Wooden chest", new Vector3(2, 0, 0), Quaternion.identity, true);
        rpc.DeployObj(PhotonTargets.MasterClient, "Wooden chest", new Vector3(4, 0, 0), Quaternion.identity, true);
        var chests = Chests();
        Assert.Equal(2, chests.Select(c => c.name).Distinct().Count());

        var logs = InventoryItemList.getItemClass("Log");
        MultiplayerMemory.instance.PlayerInventory = logs.ItemID + ";5;0,0,0,0,0,0,0,0,0,0,0,0,0,0,0,0";
        ClientMemory.Set("CurrentSelectedObjectName", chests[1].name);
        InventoryItemFunctions.TakeItemFromPlayerToItemInventory(chests[1].name, 0);
        Assert.Equal("", Contents(chests[0]));
        Assert.Equal("Log x5", Contents(chests[1]));

        Application.LoadLevel("WORLD_MP");
        game.Do("wait 0.1");
        var loaded = Chests();
        Assert.Equal(new[] { "", "Log x5" }, loaded.Select(Contents));
        game.Do("near " + loaded[1].name);
        game.Do("tap ActionButtonImage_Interact");
        Assert.Contains("ItemInventory_CellText0: 5", game.Do("look"));
    }

    [Fact]
    public void ADroppedBoxHoldsTheDroppedItemsAndIsNotSaved()
    {
        var rpc = World(out var game);
        var logs = InventoryItemList.getItemClass("Log");
        rpc.DeployBoxItems(PhotonTargets.MasterClient, new Vector3(0, 1, 0), Quaternion.identity, logs.ItemID + ";3;0,0,0");
        var box = GameObject.FindGameObjectsWithTag("Interactive").Single(g => g.GetComponent<InworldItem>().ItemName == "Box");
        Assert.Equal("Log x3", Contents(box));
        Assert.Empty(PlayerPrefsX.GetStringArray("DeployableNames"));
    }

    [Fact]
    public void ADestroyedDeployIsGoneAndUnsaved()
    {
        var rpc = World(out var game);
        rpc.DeployObj(PhotonTargets.MasterClient, "Wooden chest", new Vector3(2, 0, 0), Quaternion.identity, true);
        Assert.Equal(new[] { "Wooden chest" }, PlayerPrefsX.GetStringArray("DeployableNames"));
        rpc.DestroyObject(PhotonTargets.MasterClient, Chests()[0].name);
        game.Do("wait 0.1");
        Assert.Empty(Chests());
        Assert.Empty(PlayerPrefsX.GetStringArray("DeployableNames"));
    }

    [Fact]
    public void FireShowsOnTheNamedPlayerOnlyAndBurnsOnce()
    {
        var rpc = World(out var game);
        var me = GameObject.FindWithTag("Player");
        var other = (GameObject)Object.Instantiate(Resources.Load("Multiplayer/Characters/PlayerFemale"));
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
