/*
 * Defines the heavy helmet with ID 177, a Head-slot clothing item with the Female clothing type,
 * crafted under the Clothing tab.
 */
using UnityEngine;

public class Inventory_HelmetL2 : Inventory_Item
{
    public Inventory_HelmetL2()
    {
        ItemID = 177;
        ItemName = "Helmet L2";
        PluralName = "Helmet L2";
        ItemDescription = "Heavy protection helmet";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Clothing/lightHelmetM", typeof(Texture2D));
        ItemAmount = 1;
        CurrentHealth = 0;
        InventoryItemTypeObject = InventoryItemType.Clothing;
        InventoryClothingItemType = InventoryClothingType.Female;
        InventoryClothingItemSlot = InventoryClothingSlot.Head;
        ItemCraftable = true;
        CraftingTabType = "Clothing";
        // The recipe asks for 5 steel ingots, 5 lead bars, 2 cloth and 3 string. This is the L1
        // helmet's recipe with lead in place of iron.
        Inventory_SteelIngot neededSteel = new Inventory_SteelIngot();
        neededSteel.ItemAmount = 5;
        Inventory_LeadBar neededLead = new Inventory_LeadBar();
        neededLead.ItemAmount = 5;
        Inventory_Cloth neededCloth = new Inventory_Cloth();
        neededCloth.ItemAmount = 2;
        Inventory_String neededString = new Inventory_String();
        neededString.ItemAmount = 3;
        ItemsNeededToCraft.Add(neededSteel);
        ItemsNeededToCraft.Add(neededLead);
        ItemsNeededToCraft.Add(neededCloth);
        ItemsNeededToCraft.Add(neededString);
    }
}
