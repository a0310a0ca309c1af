/*
 * Enters the offline world with a chosen 16-slot inventory string and checks item actions through
 * taps, the "look" text and the inventory read back. Slots are written as "ID;amount;health"
 * entries, and results are compared as short strings of names and amounts. The menu manager's four
 * panel names show which windows are open.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The inventory, hotbar, item details, consuming, dropping and wearing, in the offline world.</summary>
public class InventoryTests
{
    /// <summary>The single-player world, entered from the title with these items carried.</summary>
    static GameHost World(params string[] items)
    {
        var game = TestGame.Start();
        // Pads the list to 16 entries with "0" for empty slots, and more than 16 items makes
        // Repeat's count negative, which throws.
        MultiplayerMemory.instance.PlayerInventory = string.Join(",", items.Concat(Enumerable.Repeat("0", 16 - items.Length)));
        game.Do("tap StartGame");
        return game;
    }

    static string Item(string name, int amount = 1, int health = 0)
    {
        // For example, Item("Apple", 5) gives the apple's ID followed by ";5;0".
        return InventoryItemList.getItemClass(name).ItemID + ";" + amount + ";" + health;
    }

    /// <summary>The carried items in slot order, empty slots as "-", trailing ones left out.</summary>
    static string Carried()
    {
        // For example, Apple x3 in slot 0, an empty slot 1 and Log x2 in slot 2 read "Apple
        // x3,-,Log x2", while trailing empties shrink to nothing.
        return string.Join(",", InventoryItemFunctions.GetInventoryItems().Select(i => i.ItemName == "empty" ? "-" : i.ItemName + " x" + i.ItemAmount)).TrimEnd(',', '-');
    }

    static string Worn()
    {
        return string.Join(",", InventoryItemFunctions.GetEquipItems().Select(i => i.ItemName == "empty" ? "-" : i.ItemName));
    }

    static string[] Windows()
    {
        var m = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
        // Left panel, right panel, main window and overlapping window, in that order, with ""
        // where none is open.
        return new[] { m.LeftPanelString, m.RightPanelString, m.WindowString, m.OverlapWindowString };
    }

    [Fact]
    public void ACellTappedInTheInventoryShowsItsDetailsAndATapAgainClosesThem()
    {
        var game = World(Item("Log", 2), Item("Apple", 5));
        game.Do("tap InventoryButton");
        game.Do("tap Cell 1");
        var shown = game.Do("look");
        Assert.Contains("ItemDetailsNameText: Apple", shown);
        Assert.Contains("ItemDetailsAmountText: 5", shown);
        Assert.Contains("UsageButtonText0: Move", shown);
        Assert.Contains("UsageButtonText1: Drop", shown);
        // The details open on the left beside the inventory on the right.
        Assert.Equal(new[] { "ItemDetails", "Inventory", "", "" }, Windows());

        game.Do("tap Cell 0");
        Assert.Contains("ItemDetailsNameText: Log", game.Do("look"));
        game.Do("tap Cell 0");
        // Tapping the open cell again clears only the left panel.
        Assert.Equal(new[] { "", "Inventory", "", "" }, Windows());
    }

    [Fact]
    public void MovedOntoAnotherItemAnItemSwapsAndOntoItsOwnKindItStacks()
    {
        var game = World(Item("Apple", 3), Item("Log", 2), Item("Apple", 2));
        game.Do("tap InventoryButton");
        game.Do("tap Cell 0");
        game.Do("tap UsageButton 0");
        game.Do("tap Cell 1");
        // The apple moved onto the log swaps places with it.
        Assert.Equal("Log x2,Apple x3,Apple x2", Carried());

        game.Do("tap Cell 2");
        game.Do("tap UsageButton 0");
        game.Do("tap Cell 1");
        // Apple x2 moved onto Apple x3 joins into one stack of 5 and empties slot 2, which Carried
        // trims away.
        Assert.Equal("Log x2,Apple x5", Carried());
        // The hotbar cell for slot 1 shows the new total.
        Assert.Contains("ConstantCellText1: 5", game.Do("look"));
    }

    [Fact]
    public void TheHotbarCellTappedIsTheItemHeld()
    {
        var game = World(Item("Apple", 3), Item("Log", 2), Item("Stone hatchet", 1, 50));
        // Before any hotbar cell is tapped, the first slot's item is the one held.
        Assert.Equal("Apple", WeaponController.instance.CurrentItem.ItemName);
        game.Do("tap ConstantCell 2");
        Assert.Equal("Stone hatchet", WeaponController.instance.CurrentItem.ItemName);
        // The chosen hotbar cell is also stored in client memory.
        Assert.Equal(2, ClientMemory.GetInt("SelectedConstantInventoryCellNum"));
        Assert.Contains("MainSelectedItemNameText: Stone hatchet", game.Do("look"));
    }

    [Fact]
    public void AnAppleIsEatenAtOnceAndABandageHealsOnceItsUseRunsOutUnlessCancelled()
    {
        var game = World(Item("Apple", 3), Item("Bandage", 1, 1));
        PlayerFunctions.SetPlayerHunger(50);
        PlayerFunctions.SetPlayerHealth(50);
        game.Do("tap ActionButtonImage_Use");
        // An apple adds 3 hunger at once, taking it from 50 to 53, and uses one of the stack.
        Assert.Equal(53, PlayerFunctions.GetPlayerHunger());
        Assert.Equal("Apple x2,Bandage x1", Carried());

        game.Do("tap ConstantCell 1");
        game.Do("wait 1");
        game.Do("tap ActionButtonImage_Use");
        Assert.True(GameObject.Find("ConsumeHolder") != null);
        game.Do("tap ConsumeCancelButton");
        // After the cancel the whole use time passes with no healing.
        game.Do("wait 5");
        Assert.Null(GameObject.Find("ConsumeHolder"));
        Assert.Equal(50, PlayerFunctions.GetPlayerHealth());

        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 5");
        // A finished bandage heals 40, from 50 to 90, and its single use leaves the inventory.
        Assert.Equal(90, PlayerFunctions.GetPlayerHealth());
        Assert.Equal("Apple x2", Carried());
    }

    [Fact]
    public void ADropDeclinedKeepsTheItemAndAConfirmedOneLeavesItInABox()
    {
        var game = World(Item("Apple", 3), Item("Log", 2));
        game.Do("tap InventoryButton");
        game.Do("tap Cell 1");
        game.Do("tap UsageButton 1");
        // A drop first asks in the overlapping window, naming the amount and the item.
        Assert.Contains("OverlapDescriptionText: Are you sure you would like to drop 2 x Log", game.Do("look"));
        game.Do("tap OverlapDeclineButton");
        Assert.Equal(new[] { "ItemDetails", "Inventory", "", "" }, Windows());
        Assert.Equal("Apple x3,Log x2", Carried());

        game.Do("tap UsageButton 1");
        game.Do("tap OverlapConfirmButton");
        Assert.Equal("Apple x3", Carried());
        Assert.Equal("", Windows()[3]);
        // The dropped items come back as one Interactive object named Box, whose instantiation
        // data holds its contents in the same inventory string format.
        var box = GameObject.FindGameObjectsWithTag("Interactive").Single(g => g.GetComponent<InworldItem>().ItemName == "Box");
        var inBox = InventoryItemFunctions.ParseInventoryItemsFromString((string)box.GetComponent<PhotonView>().instantiationData[0]);
        Assert.Equal(new[] { "Log x2" }, inBox.Where(i => i.ItemName != "empty").Select(i => i.ItemName + " x" + i.ItemAmount));
        Assert.Contains("You dropped 2 Wooden Logs.", game.Do("look"));
    }

    [Fact]
    public void AHelmetWornFromTheInventoryIsTakenOffFromTheEquipSlots()
    {
        var game = World(Item("Log", 2), Item("Helmet L1"));
        // The helmet model sits on the player and is switched on when the helmet is worn.
        var helmet = GameObject.FindWithTag("Player").transform.Find("PlayerVisuals/ClothingHolder/Helmet L1").gameObject;
        game.Do("tap InventoryButton");
        game.Do("tap Cell 1");
        Assert.Contains("UsageButtonText2: Wear", game.Do("look"));
        game.Do("tap UsageButton 2");
        // The worn helmet takes equip slot 0 of 6 and leaves its inventory slot.
        Assert.Equal("Helmet L1,-,-,-,-,-", Worn());
        Assert.Equal("Log x2", Carried());
        Assert.True(helmet.activeSelf);

        game.Do("tap CraftingButton");
        game.Do("tap EquipPanelBtn");
        game.Do("tap EquipCell 0");
        Assert.Contains("EquipDetailsNameText: Helmet L1", game.Do("look"));
        game.Do("tap TakeOffButton");
        Assert.Equal("-,-,-,-,-,-", Worn());
        // Taken off, it goes to the first free slot after the log.
        Assert.Equal("Log x2,Helmet L1 x1", Carried());
        Assert.False(helmet.activeSelf);
        // Taking it off returns to the crafting window, the one the equip slots were opened from.
        Assert.Equal(new[] { "", "Crafting", "", "" }, Windows());
    }

    [Fact]
    public void AWornItemStaysOnWhenTheInventoryHasNoRoomForIt()
    {
        // All 16 slots are full, so the inventory has no room for the helmet.
        World(Enumerable.Repeat(Item("Stone hatchet", 1, 50), 16).ToArray());
        // Writing the equip string directly puts the helmet on without going through Wear.
        MultiplayerMemory.instance.PlayerEquip = Item("Helmet L2") + ",0,0,0,0,0";
        InventoryItemFunctions.UnwearItem(0);
        Assert.Equal("Helmet L2,-,-,-,-,-", Worn());
    }

    [Fact]
    public void APartUsedWaterskinIsFilledAtTheWater()
    {
        var game = World(Item("Waterskin", 1, 2));
        game.Do("near Daylight Water");
        game.Do("tap ActionButtonImage_Interact");
        var skin = InventoryItemFunctions.GetInventoryItems()[0];
        Assert.Equal("Waterskin", skin.ItemName);
        // Interacting near the water refills the skin's health from 2 to 5.
        Assert.Equal(5, skin.CurrentHealth);
        Assert.Contains("You collected water.", game.Do("look"));
    }
}
