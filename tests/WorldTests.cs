/*
 * Plays the single-player world through the host: gathering with tools, looting crates and
 * carcasses, water, cooking and smelting, chests that keep their contents across a world reload,
 * placing and taking deployables, the cave, supply crates, wall snapping, and online radiation
 * fog. World seeds the inventory before the first tap, Place uses the held deployable and returns
 * the placed object's name, and Count sums stack amounts by name. The game field lets Dispose
 * check the log of each started host for exception and error lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : System.IDisposable
{
    /// <summary>
    /// Set by World and by the tests that start the game themselves; Dispose skips a null game.
    /// </summary>
    GameHost game;

    // No job leaves an error behind.
    public void Dispose()
    {
        if (game != null) Assert.DoesNotContain(game.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
    }

    // Single player from the title, holding the first of these items ("name;amount").
    GameHost World(params string[] items)
    {
        var game = this.game = TestGame.Start();
        game.Do("tap StartGame");
        game.Do("wait 1");
        // Slots are overwritten from index 0 in the given order and written back in one
        // SetInventoryItems call, then slot 0 is selected.
        var slots = InventoryItemFunctions.GetInventoryItems(0);
        for (int i = 0; i < items.Length; i++)
        {
            var s = items[i].Split(';');
            slots[i] = InventoryItemList.getItemClass(s[0]);
            // For "Apple;3" the slot gets the Apple item class with amount 3.
            slots[i].ItemAmount = int.Parse(s[1]);
        }
        InventoryItemFunctions.SetInventoryItems(slots);
        game.Do("tap ConstantCell 0");
        return game;
    }

    static int Count(string name)
    {
        // Sums amounts across slots, so two stacks of 2 count as 4.
        return InventoryItemFunctions.GetInventoryItems(0).Where(i => i.ItemName == name).Sum(i => i.ItemAmount);
    }

    static string Shown(GameHost game) { return game.Do("look"); }

    // Places the held deployable in front of the player and gives the placed object's name.
    static string Place(GameHost game, string item)
    {
        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 2");
        // The two-second wait covers the placement before the Deployed_ object is looked up.
        return EngineLoop.AllObjects(true).Last(g => g.name.StartsWith("Deployed_" + item)).name;
    }

    [Fact]
    public void AFreshGameGetsItsFirstToolsFromTheCrateThenLogsAndStone()
    {
        var game = this.game = TestGame.Start();
        game.Do("tap StartGame");
        game.Do("wait 1");
        Assert.Equal(0, Count("Stone hatchet"));
        game.Do("near Crate");
        // Four interacts take the crate's entries; slot 2 is then held for the tree and slot 3 for
        // the rock.
        for (int i = 0; i < 4; i++) { game.Do("tap ActionButtonImage_Interact"); game.Do("wait 1"); }
        game.Do("tap ConstantCell 2");
        game.Do("near Tree");
        // Up to 20 swings, stopping as soon as a log arrives.
        for (int i = 0; i < 20 && Count("Log") == 0; i++) { game.Do("tap ActionButtonImage_Use"); game.Do("wait 1"); }
        game.Do("leave Tree");
        game.Do("tap ConstantCell 3");
        game.Do("near Rock");
        for (int i = 0; i < 20 && Count("Stone") == 0; i++) { game.Do("tap ActionButtonImage_Use"); game.Do("wait 1"); }
        Assert.True(Count("Log") > 0);
        Assert.True(Count("Stone") > 0);
        // No resource reported itself exhausted while gathering.
        Assert.DoesNotContain(game.Log, l => l.Contains("nothing left to take"));
    }

    [Fact]
    public void AHatchetChopsLogsFromATreeAndWearsDown()
    {
        var game = World("Stone hatchet;1");
        game.Do("near Tree");
        for (int i = 0; i < 20 && Count("Log") == 0; i++) { game.Do("tap ActionButtonImage_Use"); game.Do("wait 1"); }
        Assert.True(Count("Log") > 0);
        // Chopping wears the hatchet below a new hatchet's ItemMaxHealth.
        Assert.True(InventoryItemFunctions.GetInventoryItems(0)[0].CurrentHealth < new Inventory_StoneHatchet().ItemMaxHealth);
        Assert.Contains("wood!", Shown(game));
    }

    [Fact]
    public void APickaxeMinesOreAndAHatchetMinesNothing()
    {
        var game = World("Stone hatchet;1", "Stone pickaxe;1");
        game.Do("near Iron rock");
        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 1");
        // The hatchet gets no ore from the iron rock; the pickaxe in slot 1 does.
        Assert.Equal(0, Count("Iron ore"));

        game.Do("tap ConstantCell 1");
        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 1");
        Assert.True(Count("Iron ore") > 0);

        // Once the rock says nothing is left, it gives nothing more.
        for (int i = 0; i < 25 && !game.Log.Exists(l => l.Contains("nothing left to take")); i++) { game.Do("tap ActionButtonImage_Use"); game.Do("wait 1"); }
        int mined = Count("Iron ore");
        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 1");
        Assert.Equal(mined, Count("Iron ore"));
    }

    [Fact]
    public void ACrateAndACarcassAreLootedOneEntryATime()
    {
        var game = World();
        game.Do("near Crate");
        for (int i = 0; i < 4; i++) { game.Do("tap ActionButtonImage_Interact"); game.Do("wait 1"); }
        // After four interacts the crate is emptied into 2 apples, a bandage and a stone pickaxe,
        // and the crate object is removed.
        Assert.Equal(2, Count("Apple"));
        Assert.Equal(1, Count("Bandage"));
        Assert.Equal(1, Count("Stone pickaxe"));
        Assert.Null(GameObject.Find("Crate"));

        game.Do("near Carcass");
        game.Do("tap ActionButtonImage_Interact");
        game.Do("wait 1");
        Assert.Equal(2, Count("Raw boar meat"));
    }

    [Fact]
    public void ABucketFillsAtTheWater()
    {
        var game = World("Wooden bucket;1");
        game.Do("near Daylight Water");
        game.Do("tap ActionButtonImage_Interact");
        // Interacting at the water swaps the empty bucket for a filled one.
        Assert.Equal(1, Count("Wooden bucket of water"));
        Assert.Equal(0, Count("Wooden bucket"));
    }

    [Fact]
    public void AFireCooksRawBeefAndIsBusyMeanwhile()
    {
        var game = World("Firepit;1", "Raw beef;2");
        var fire = Place(game, "Firepit");
        game.Do("tap ConstantCell 1");
        game.Do("near " + fire);
        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 1");
        // Using raw beef near the fire takes one piece to cook.
        Assert.Equal(1, Count("Raw beef"));

        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 1");
        game.Do("tap SecondaryActionButtonImage_Interact");
        // While cooking, a second use takes no beef, and the take action is refused with a
        // message.
        Assert.Equal(1, Count("Raw beef"));
        Assert.NotNull(GameObject.Find(fire));
        Assert.Contains("Cannot destroy this whilst cooking", Shown(game));

        game.Do("wait 6");
        // The six-second wait finishes the first piece.
        Assert.Equal(1, Count("Cooked beef"));
    }

    [Fact]
    public void AForgeSmeltsIronOreAndCannotBeTakenMeanwhile()
    {
        var game = World("Forge;1", "Iron ore;1");
        var forge = Place(game, "Forge");
        game.Do("tap ConstantCell 1");
        game.Do("near " + forge);
        game.Do("tap ActionButtonImage_Interact");
        // Interacting takes the ore into the forge at once.
        Assert.Equal(0, Count("Iron ore"));
        game.Do("wait 1");
        game.Do("tap SecondaryActionButtonImage_Interact");
        // The take action leaves no forge in the inventory while it smelts; ten seconds later the
        // ingot arrives.
        Assert.Equal(0, Count("Forge"));

        game.Do("wait 10");
        Assert.Equal(1, Count("Iron ingot"));
    }

    [Fact]
    public void AChestStoresAnItemKeepsItWhenTheWorldComesBackAndGivesItBack()
    {
        var game = World("Wooden chest;1", "Apple;3", "Stone;1");
        var chest = Place(game, "Wooden chest");
        game.Do("near " + chest);
        game.Do("tap ActionButtonImage_Interact");
        Assert.Equal("ItemInventory", GameObject.Find("_Manager").GetComponent<MainMenuManager>().WindowString);

        game.Do("tap ItemInventory(Clone)/PlayerInventory/LeftSidePanel/Cell 1");
        // Cell 1 holds the apples; UsageButton 1 stores the whole stack of 3 in the chest, whose
        // contents string then starts with the apple ID and amount 3.
        game.Do("tap UsageButton 1");
        Assert.Equal(0, Count("Apple"));
        Assert.StartsWith(new Inventory_Apple().ItemID + ";3;", (string)GameObject.Find(chest).GetComponent<PhotonView>().instantiationData[0]);

        game.Do("tap CloseContainerButton");
        // The take action on a non-empty chest is refused, so the chest stays.
        game.Do("tap SecondaryActionButtonImage_Interact");
        Assert.NotNull(GameObject.Find(chest));
        Assert.Contains("Cannot take this item whilst it is holding items", Shown(game));

        // The world comes back (a sleep reloads it) with the chest holding what it held.
        Application.LoadLevel("WORLD_MP");
        game.Do("wait 1");
        // After the reload the chest is found under its restored name with a _0 suffix.
        game.Do("near Deployed_Wooden chest(Clone)_0");
        game.Do("tap ActionButtonImage_Interact");
        // The container's first cell shows the 3 apples.
        Assert.Contains("ItemInventory_CellText0: 3", Shown(game));
        // A player's item viewed after a container's is offered for storing, not taking.
        game.Do("tap ItemInventory(Clone)/RightSidePanel/Cell 0");
        game.Do("tap ItemInventory(Clone)/PlayerInventory/LeftSidePanel/Cell 2");
        Assert.Contains("UsageButtonText1: Store", Shown(game));
        game.Do("tap ItemInventory(Clone)/RightSidePanel/Cell 0");
        game.Do("tap UsageButton 1");
        // With container cell 0 selected again, UsageButton 1 takes the apples back.
        Assert.Equal(3, Count("Apple"));
    }

    [Fact]
    public void AFoundationIsPlacedAndSavedAndAnEmptyChestIsTakenBack()
    {
        var game = World("Wooden foundation;1", "Wooden chest;1");
        var foundation = Place(game, "Wooden foundation");
        Assert.Equal(0, Count("Wooden foundation"));
        // The placed foundation is recorded in DeployableNames.
        Assert.Equal(new[] { "Wooden foundation" }, PlayerPrefsX.GetStringArray("DeployableNames"));

        game.Do("tap ConstantCell 1");
        var chest = Place(game, "Wooden chest");
        game.Do("near " + chest);
        game.Do("tap SecondaryActionButtonImage_Interact");
        game.Do("wait 1");
        Assert.Equal(1, Count("Wooden chest"));
        Assert.Null(GameObject.Find(chest));
        Assert.NotNull(GameObject.Find(foundation));
        // Taking the empty chest returns it to the inventory, removes it from the world and leaves
        // DeployableNames unchanged.
        Assert.Equal(new[] { "Wooden foundation" }, PlayerPrefsX.GetStringArray("DeployableNames"));
    }

    [Fact]
    public void TheCaveDrainsRadiationUntilThePlayerComesOut()
    {
        var game = World();
        game.Do("near Cave entrance");
        Assert.True(MultiplayerMemory.instance.IsInCave);
        // Entering the cave sets IsInCave and removes the Tree from the scene.
        Assert.Null(GameObject.Find("Tree"));
        game.Do("wait 12");
        int radiation = PlayerFunctions.GetPlayerRadiation();
        Assert.True(radiation < 100);

        game.Do("near Cave exit");
        Assert.False(MultiplayerMemory.instance.IsInCave);
        Assert.NotNull(GameObject.Find("Tree"));
        game.Do("wait 12");
        // Outside, radiation climbs back above the reading taken in the cave.
        Assert.True(PlayerFunctions.GetPlayerRadiation() > radiation);
    }

    [Fact]
    public void ASupplyCrateIsFilledOnceWithRandomLoot()
    {
        var game = World();
        game.Do("near Supply crate");
        game.Do("tap ActionButtonImage_Interact");
        var contents = (string)GameObject.Find("Supply crate").GetComponent<PhotonView>().instantiationData[0];
        var items = InventoryItemFunctions.ParseInventoryItemsFromString(contents);
        // The first interact fills the crate with 16 slots, some holding items, and opens the
        // container window.
        Assert.Equal(16, items.Count);
        Assert.True(InventoryItemFunctions.DoesInventoryContainAnyItems(items));
        Assert.Equal("ItemInventory", GameObject.Find("_Manager").GetComponent<MainMenuManager>().WindowString);

        game.Do("tap CloseContainerButton");
        game.Do("wait 1");
        game.Do("tap ActionButtonImage_Interact");
        // Reopening leaves the contents string unchanged, so the loot is drawn only once.
        Assert.Equal(contents, (string)GameObject.Find("Supply crate").GetComponent<PhotonView>().instantiationData[0]);
    }

    [Fact]
    public void AHeldWallSnapsToTheWallBoxOfAPlacedFoundation()
    {
        var game = World("Wooden foundation;1", "Wooden wall;1");
        var foundation = GameObject.Find(Place(game, "Wooden foundation"));
        game.Do("tap ConstantCell 1");
        var box = foundation.transform.Find("FoundationWallBox").GetComponent<Collider>();
        // Holding a wall while a foundation is placed enables the foundation's wall box.
        Assert.True(box.enabled);

        // Overlapping the tree and the rock, then leaving only the tree, still blocks the wall.
        var preview = GameObject.Find("Deployable_Wooden wall(Clone)");
        preview.SendMessage("OnTriggerEnter", GameObject.Find("Tree").GetComponent<Collider>());
        preview.SendMessage("OnTriggerEnter", GameObject.Find("Rock").GetComponent<Collider>());
        preview.SendMessage("OnTriggerExit", GameObject.Find("Tree").GetComponent<Collider>());
        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 2");
        // With the rock still overlapped, the use places no wall.
        Assert.DoesNotContain(EngineLoop.AllObjects(true), g => g.name.StartsWith("Deployed_Wooden wall"));
        preview.SendMessage("OnTriggerExit", GameObject.Find("Rock").GetComponent<Collider>());

        preview.SendMessage("OnTriggerEnter", box);
        var wall = GameObject.Find(Place(game, "Wooden wall"));
        // Entering the wall box snaps the placed wall to the box's position.
        Assert.Equal(box.transform.position, wall.transform.position);
    }

    [Fact]
    public void OnlineTheRadiationFogDrainsRadiationThenHealth()
    {
        var game = this.game = TestGame.Start();
        // StartMultiplayer, the game mode and Ready lead into the online world.
        game.Do("tap StartMultiplayer");
        game.Do("tap GameModeButton");
        game.Do("tap ReadyButton");
        // At the fog's edge: 1495 from the map's centre while the fog starts 1500 out.
        GameObject.FindWithTag("Player").transform.position = new Vector3(1024 - 1495, 0, 1024);
        game.Do("wait 3");
        Assert.InRange(PlayerFunctions.GetPlayerRadiation(), 1, 99);
        Assert.Equal(100, PlayerFunctions.GetPlayerHealth());
        // After 3 s radiation has dropped part way, while health is untouched.
        Assert.True(GameObject.Find("_PlayerManager").GetComponent<Player>().IsInRadiation);

        game.Do("wait 20");
        Assert.Equal(0, PlayerFunctions.GetPlayerRadiation());
        // After 20 more seconds radiation reaches 0 and health starts falling.
        Assert.True(PlayerFunctions.GetPlayerHealth() < 100);
    }
}
