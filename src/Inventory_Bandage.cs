/*
 * Defines the bandage with ID 179, a stackable first-aid consumable with a TimeToUse of 4, crafted
 * under the Misc tab.
 */
using UnityEngine;

public class Inventory_Bandage : Inventory_Item
{
    public Inventory_Bandage()
    {
        ItemID = 179;
        ItemName = "Bandage";
        PluralName = "Bandage";
        ItemDescription = "Healing health pack.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/bandages", typeof(Texture2D));
        ItemIsStackable = true;
        ItemAmount = 1;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
        InventoryItemTypeObject = InventoryItemType.FirstAid;
        ItemConsumable = true;
        // This first-aid item carries its value of 10 in HungerHealAmount. Its recipe takes 1
        // cloth and 2 string.
        HungerHealAmount = 10;
        TimeToUse = 4f;
        ItemCraftable = true;
        CraftingTabType = "Misc";
        Inventory_Cloth neededCloth = new Inventory_Cloth();
        neededCloth.ItemAmount = 1;
        ItemsNeededToCraft.Add(neededCloth);
        Inventory_String neededString = new Inventory_String();
        neededString.ItemAmount = 2;
        ItemsNeededToCraft.Add(neededString);
    }
}
