using UnityEngine;

/// <summary>
/// Level 2 vest, in the same slot as L1. Lead bars take the place of iron ingots; the other costs
/// match L1.
/// </summary>
public class Inventory_ArmorVestL2 : Inventory_Item
{
    public Inventory_ArmorVestL2()
    {
        ItemID = 175;
        ItemName = "Armor vest L2";
        PluralName = "Armor vest L2";
        ItemDescription = "Heavy body protection.";
        ItemMainUsageButton = string.Empty;
        // Resources.Load returns null if no asset exists at this path.
        ItemTexture = (Texture2D)Resources.Load("Images/Clothing/armorVestM", typeof(Texture2D));
        ItemAmount = 1;
        InventoryItemTypeObject = InventoryItemType.Clothing;
        CurrentHealth = 0;
        InventoryClothingItemType = InventoryClothingType.Female;
        InventoryClothingItemSlot = InventoryClothingSlot.Vest;
        ItemCraftable = true;
        CraftingTabType = "Clothing";
        Inventory_SteelIngot inventory_SteelIngot = new Inventory_SteelIngot();
        inventory_SteelIngot.ItemAmount = 10;
        Inventory_LeadBar inventory_LeadBar = new Inventory_LeadBar();
        inventory_LeadBar.ItemAmount = 10;
        Inventory_Cloth inventory_Cloth = new Inventory_Cloth();
        inventory_Cloth.ItemAmount = 5;
        Inventory_String inventory_String = new Inventory_String();
        inventory_String.ItemAmount = 3;
        ItemsNeededToCraft.Add(inventory_SteelIngot);
        ItemsNeededToCraft.Add(inventory_LeadBar);
        ItemsNeededToCraft.Add(inventory_Cloth);
        ItemsNeededToCraft.Add(inventory_String);
    }
}
