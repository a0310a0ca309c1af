/*
 * Checks the item catalogue and the inventory string format. Every item class found by reflection
 * must be looked up again by name and by ID, and a saved inventory must parse and write back
 * unchanged. Adding an item must stack before it uses a free slot, and the crafting and smithing
 * lists must count how many of each thing the inventory can make.
 */
using System;
using System.Linq;
using Xunit;

public class ItemTests
{
    [Fact]
    public void EveryItemIsFoundAgainByItsNameAndIdAsANewInstance()
    {
        TestGame.Start();
        // Counts the subclasses of Inventory_Item in its assembly, so adding or removing an item
        // class changes the expected 94.
        var types = typeof(Inventory_Item).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Inventory_Item))).ToList();
        Assert.Equal(94, types.Count);
        foreach (var t in types)
        {
            var item = (Inventory_Item)Activator.CreateInstance(t);
            var byName = InventoryItemList.getItemClass(item.ItemName);
            Assert.IsType(t, byName);
            Assert.IsType(t, InventoryItemList.getItemNameFromId(item.ItemID));
            // Two lookups by the same name give different objects, so changing one item's amount
            // never touches another's.
            Assert.NotSame(byName, InventoryItemList.getItemClass(item.ItemName));
        }
        // An unknown name, such as the world's water, and an unknown ID both give the empty item.
        Assert.IsType<Inventory_Empty>(InventoryItemList.getItemClass("Daylight Water"));
        Assert.IsType<Inventory_Empty>(InventoryItemList.getItemNameFromId(999));
    }

    // Sets the player's 16 slots: the given ones first, the rest empty.
    static void Inventory(params string[] slots)
    {
        MultiplayerMemory.instance.PlayerInventory = string.Join(",", slots.Concat(Enumerable.Repeat("0", 16 - slots.Length)));
    }

    [Fact]
    public void AnInventoryOfOldAndNewItemsIsWrittenBackAsItWasRead()
    {
        TestGame.Start();
        const string saved = "199;3;0,204;1;12000,0;1;0,7;5;0,209;1;3,210;1;0,130;1;0,193;2;0";
        var items = InventoryItemFunctions.ParseInventoryItemsFromString(saved);
        Assert.Equal(new[] { "Iron ore", "Steel pickaxe", "empty", "Log", "Waterskin", "Wooden bucket", "Empty waterskin", "Coal" }, items.Select(i => i.ItemName));
        // The saved string has 8 entries, not 16, and writes its empty slot as "0;1;0", so the
        // output keeps both the length and that form.
        Assert.Equal(saved, InventoryItemFunctions.ParseInventoryItemsToString(items));
    }

    [Fact]
    public void AStackableItemStacksAndAFullInventoryTakesOnlyWhatStacks()
    {
        TestGame.Start();
        Inventory("0", "199;2;0");
        // The 3 ore join the 2 already in slot 1 instead of filling empty slot 0, and a non-null
        // result means the item was taken.
        Assert.NotNull(InventoryItemFunctions.AddItemToInventory(new Inventory_IronOre { ItemAmount = 3 }, false));
        Assert.StartsWith("0;1;0,199;5;0,0;1;0", MultiplayerMemory.instance.PlayerInventory);

        Inventory(Enumerable.Repeat("208;1;2000", 15).Append("193;1;0").ToArray());
        // With no free slot the torch is refused with null, while the coal can stack on the coal
        // already held.
        Assert.Null(InventoryItemFunctions.AddItemToInventory(new Inventory_Torch(), false));
        Assert.NotNull(InventoryItemFunctions.AddItemToInventory(new Inventory_Coal(), false));
        Assert.EndsWith("208;1;2000,193;2;0", MultiplayerMemory.instance.PlayerInventory);
    }

    static int CanMake(string category, string name)
    {
        // In these lists ItemAmount holds how many the inventory can make, not a stack size.
        return CraftingRecipes.GetCraftableItems(category).Single(i => i.ItemName == name).ItemAmount;
    }

    [Fact]
    public void CraftingCountsWhatAnInventoryCanMake()
    {
        TestGame.Start();
        Inventory("11;10;0", "7;5;0", "72;4;0", "193;1;0");
        Assert.Equal(2, CanMake("tools", "Stone hatchet"));
        Assert.Equal(0, CanMake("tools", "Steel pickaxe"));
        Assert.Equal(1, CanMake("misc", "Torch"));
    }

    [Fact]
    public void SmithingCountsTheIngotsOfEveryStack()
    {
        TestGame.Start();
        Inventory("197;4;0", "197;2;0");
        var parts = SmithingRecipes.GetSmithableItems("iron").ToDictionary(i => i.ItemName, i => i.ItemAmount);
        // The stacks of 4 and 2 are counted together, 6 in all, to give the 3 expected.
        Assert.Equal(3, parts["Iron hatchet head"]);
    }
}
