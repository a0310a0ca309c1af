/*
 * Defines the light armor vest with ID 161, a clothing item for the Vest slot with the Female
 * clothing type, crafted under the Clothing tab.
 */
using UnityEngine;

public class Inventory_ArmorVestL1 : Inventory_Item
{
    public Inventory_ArmorVestL1()
    {
        ItemID = 161;
        ItemName = "Armor vest L1";
        PluralName = "Armor vest L1";
        ItemDescription = "Light body protection.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Clothing/radiationJacketM", typeof(Texture2D));
        ItemAmount = 1;
        InventoryItemTypeObject = InventoryItemType.Clothing;
        CurrentHealth = 0;
        InventoryClothingItemType = InventoryClothingType.Female;
        InventoryClothingItemSlot = InventoryClothingSlot.Vest;
        ItemCraftable = true;
        CraftingTabType = "Clothing";
        // The recipe asks for 10 steel ingots, 10 iron ingots, 5 cloth and 3 string, added in that
        // order. The L2 vest uses the same recipe with lead bars in place of the iron.
        Inventory_SteelIngot neededSteel = new Inventory_SteelIngot();
        neededSteel.ItemAmount = 10;
        Inventory_IronIngot neededIron = new Inventory_IronIngot();
        neededIron.ItemAmount = 10;
        Inventory_Cloth neededCloth = new Inventory_Cloth();
        neededCloth.ItemAmount = 5;
        Inventory_String neededString = new Inventory_String();
        neededString.ItemAmount = 3;
        ItemsNeededToCraft.Add(neededSteel);
        ItemsNeededToCraft.Add(neededIron);
        ItemsNeededToCraft.Add(neededCloth);
        ItemsNeededToCraft.Add(neededString);
    }
}
