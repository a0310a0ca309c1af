/*
 * Defines the light helmet with ID 176, a Head-slot clothing item with the Female clothing type,
 * crafted under the Clothing tab.
 */
using UnityEngine;

public class Inventory_HelmetL1 : Inventory_Item
{
    public Inventory_HelmetL1()
    {
        ItemID = 176;
        ItemName = "Helmet L1";
        PluralName = "Helmet L1";
        ItemDescription = "Light protection helmet";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Clothing/heavyHelmetM", typeof(Texture2D));
        ItemAmount = 1;
        CurrentHealth = 0;
        InventoryItemTypeObject = InventoryItemType.Clothing;
        InventoryClothingItemType = InventoryClothingType.Female;
        InventoryClothingItemSlot = InventoryClothingSlot.Head;
        ItemCraftable = true;
        CraftingTabType = "Clothing";
        // The recipe asks for 5 steel ingots, 5 iron ingots, 2 cloth and 3 string, which is half
        // the metal of the L1 vest.
        Inventory_SteelIngot neededSteel = new Inventory_SteelIngot();
        neededSteel.ItemAmount = 5;
        Inventory_IronIngot neededIron = new Inventory_IronIngot();
        neededIron.ItemAmount = 5;
        Inventory_Cloth neededCloth = new Inventory_Cloth();
        neededCloth.ItemAmount = 2;
        Inventory_String neededString = new Inventory_String();
        neededString.ItemAmount = 3;
        ItemsNeededToCraft.Add(neededSteel);
        ItemsNeededToCraft.Add(neededIron);
        ItemsNeededToCraft.Add(neededCloth);
        ItemsNeededToCraft.Add(neededString);
    }
}
