using System;
using System.Linq;
using Xunit;

public class ItemTests
{
    [Fact]
    public void EveryItemIsFoundAgainByItsNameAndIdAsANewInstance()
    {
        TestGame.Start();
        var types = typeof(Inventory_Item).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Inventory_Item))).ToList();
        Assert.Equal(94, types.Count);
        foreach (var t in types)
        {
            var item = (Inventory_Item)Activator.CreateInstance(t);
            var byName = InventoryItemList.getItemClass(item.ItemName);
            Assert.IsType(t, byName);
            Assert.IsType(t, InventoryItemList.getItemNameFromId(item.ItemID));
            Assert.NotSame(byName, InventoryItemList.getItemClass(item.ItemName));
        }
        Assert.IsType<Inventory_Empty>(InventoryItemList.getItemClass("Daylight Water"));
        Assert.IsType<Inventory_Empty>(InventoryItemList.getItemNameFromId(999));
    }
}
