/*
 * Defines the blueberry item with ID 14, stackable food with a HungerHealAmount of 5 and a
 * fireTime of 0.75. It can be fed to animals, has no durability and cannot be crafted.
 */
using UnityEngine;

public class Inventory_Blueberry : Inventory_Item
{
    public Inventory_Blueberry()
    {
        ItemID = 14;
        ItemName = "Blueberry";
        PluralName = "Blueberries";
        ItemDescription = "Not very filling, but taste nice.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/blueberry", typeof(Texture2D));
        ItemIsStackable = true;
        ItemAmount = 1;
        ItemConsumable = false;
        HungerHealAmount = 5;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
        fireTime = 0.75f;
        IsFeedableToAnimals = true;
        ItemCraftable = false;
        InventoryItemTypeObject = InventoryItemType.ConsumableFood;
    }
}
