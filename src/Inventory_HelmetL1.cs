using UnityEngine;

/// <summary>
/// Level 1 helmet for the Head slot. It costs 5 steel ingots, 5 iron ingots, 2 cloth and 3 string,
/// about half the cost of the vest.
/// </summary>
public class Inventory_HelmetL1 : Inventory_Item
{
    public Inventory_HelmetL1()
    {
        ItemID = 176;
        ItemName = "Helmet L1";
        PluralName = "Helmet L1";
        ItemDescription = "Light protection helmet";
        ItemMainUsageButton = string.Empty;
        // The texture path is used exactly as given, even though it does not follow the item name.
        ItemTexture = (Texture2D)Resources.Load("Images/Clothing/heavyHelmetM", typeof(Texture2D));
        ItemAmount = 1;
        CurrentHealth = 0;
        InventoryItemTypeObject = InventoryItemType.Clothing;
        InventoryClothingItemType = InventoryClothingType.Female;
        InventoryClothingItemSlot = InventoryClothingSlot.Head;
        ItemCraftable = true;
        CraftingTabType = "Clothing";
        Inventory_SteelIngot inventory_SteelIngot = new Inventory_SteelIngot();
        inventory_SteelIngot.ItemAmount = 5;
        Inventory_IronIngot inventory_IronIngot = new Inventory_IronIngot();
        inventory_IronIngot.ItemAmount = 5;
        Inventory_Cloth inventory_Cloth = new Inventory_Cloth();
        inventory_Cloth.ItemAmount = 2;
        Inventory_String inventory_String = new Inventory_String();
        inventory_String.ItemAmount = 3;
        ItemsNeededToCraft.Add(inventory_SteelIngot);
        ItemsNeededToCraft.Add(inventory_IronIngot);
        ItemsNeededToCraft.Add(inventory_Cloth);
        ItemsNeededToCraft.Add(inventory_String);
    }
}
