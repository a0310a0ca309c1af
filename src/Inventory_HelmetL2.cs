using UnityEngine;

/// <summary>
/// Level 2 helmet. Lead bars take the place of the L1 iron ingots, in the same amount.
/// </summary>
public class Inventory_HelmetL2 : Inventory_Item
{
    public Inventory_HelmetL2()
    {
        ItemID = 177;
        ItemName = "Helmet L2";
        PluralName = "Helmet L2";
        ItemDescription = "Heavy protection helmet";
        ItemMainUsageButton = string.Empty;
        // The texture path is used exactly as given, even though it does not follow the item name.
        ItemTexture = (Texture2D)Resources.Load("Images/Clothing/lightHelmetM", typeof(Texture2D));
        ItemAmount = 1;
        CurrentHealth = 0;
        InventoryItemTypeObject = InventoryItemType.Clothing;
        InventoryClothingItemType = InventoryClothingType.Female;
        InventoryClothingItemSlot = InventoryClothingSlot.Head;
        ItemCraftable = true;
        CraftingTabType = "Clothing";
        Inventory_SteelIngot inventory_SteelIngot = new Inventory_SteelIngot();
        inventory_SteelIngot.ItemAmount = 5;
        Inventory_LeadBar inventory_LeadBar = new Inventory_LeadBar();
        inventory_LeadBar.ItemAmount = 5;
        Inventory_Cloth inventory_Cloth = new Inventory_Cloth();
        inventory_Cloth.ItemAmount = 2;
        Inventory_String inventory_String = new Inventory_String();
        inventory_String.ItemAmount = 3;
        ItemsNeededToCraft.Add(inventory_SteelIngot);
        ItemsNeededToCraft.Add(inventory_LeadBar);
        ItemsNeededToCraft.Add(inventory_Cloth);
        ItemsNeededToCraft.Add(inventory_String);
    }
}
