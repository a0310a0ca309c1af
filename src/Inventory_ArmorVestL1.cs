using UnityEngine;

/// <summary>
/// Level 1 vest, worn in the Vest slot. It is crafted from 10 steel ingots, 10 iron ingots, 5 cloth
/// and 3 string.
/// </summary>
public class Inventory_ArmorVestL1 : Inventory_Item
{
    public Inventory_ArmorVestL1()
    {
        ItemID = 161;
        ItemName = "Armor vest L1";
        PluralName = "Armor vest L1";
        ItemDescription = "Light body protection.";
        ItemMainUsageButton = string.Empty;
        // The texture path differs from the item name; it is loaded exactly as given.
        ItemTexture = (Texture2D)Resources.Load("Images/Clothing/radiationJacketM", typeof(Texture2D));
        ItemAmount = 1;
        InventoryItemTypeObject = InventoryItemType.Clothing;
        CurrentHealth = 0;
        InventoryClothingItemType = InventoryClothingType.Female;
        InventoryClothingItemSlot = InventoryClothingSlot.Vest;
        ItemCraftable = true;
        CraftingTabType = "Clothing";
        Inventory_SteelIngot inventory_SteelIngot = new Inventory_SteelIngot();
        inventory_SteelIngot.ItemAmount = 10;
        Inventory_IronIngot inventory_IronIngot = new Inventory_IronIngot();
        inventory_IronIngot.ItemAmount = 10;
        Inventory_Cloth inventory_Cloth = new Inventory_Cloth();
        inventory_Cloth.ItemAmount = 5;
        Inventory_String inventory_String = new Inventory_String();
        inventory_String.ItemAmount = 3;
        ItemsNeededToCraft.Add(inventory_SteelIngot);
        ItemsNeededToCraft.Add(inventory_IronIngot);
        ItemsNeededToCraft.Add(inventory_Cloth);
        ItemsNeededToCraft.Add(inventory_String);
    }
}
