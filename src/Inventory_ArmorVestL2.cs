/*
 * Defines the heavy armor vest with ID 175, a clothing item for the Vest slot with the Female
 * clothing type, crafted under the Clothing tab.
 */
using UnityEngine;

public class Inventory_ArmorVestL2 : Inventory_Item
{
    public Inventory_ArmorVestL2()
    {
        ItemID = 175;
        ItemName = "Armor vest L2";
        PluralName = "Armor vest L2";
        ItemDescription = "Heavy body protection.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Clothing/armorVestM", typeof(Texture2D));
        ItemAmount = 1;
        InventoryItemTypeObject = InventoryItemType.Clothing;
        CurrentHealth = 0;
        InventoryClothingItemType = InventoryClothingType.Female;
        InventoryClothingItemSlot = InventoryClothingSlot.Vest;
        ItemCraftable = true;
        CraftingTabType = "Clothing";
        // The recipe asks for 10 steel ingots, 10 lead bars, 5 cloth and 3 string. It matches the
        // L1 vest's recipe except that lead replaces iron.
        Inventory_SteelIngot neededSteel = new Inventory_SteelIngot();
        neededSteel.ItemAmount = 10;
        Inventory_LeadBar neededLead = new Inventory_LeadBar();
        neededLead.ItemAmount = 10;
        Inventory_Cloth neededCloth = new Inventory_Cloth();
        neededCloth.ItemAmount = 5;
        Inventory_String neededString = new Inventory_String();
        neededString.ItemAmount = 3;
        ItemsNeededToCraft.Add(neededSteel);
        ItemsNeededToCraft.Add(neededLead);
        ItemsNeededToCraft.Add(neededCloth);
        ItemsNeededToCraft.Add(neededString);
    }
}
