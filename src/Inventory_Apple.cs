/*
 * Defines the apple item with ID 1, a stackable food consumable with a HungerHealAmount of 3, a
 * fireTime of 0.75, no durability and no crafting recipe.
 */
using UnityEngine;

public class Inventory_Apple : Inventory_Item
{
    public Inventory_Apple()
    {
        ItemID = 1;
        ItemName = "Apple";
        PluralName = "Apples";
        ItemDescription = "A fresh picked juicy apple.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/apple", typeof(Texture2D));
        ItemIsStackable = true;
        ItemAmount = 1;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
        fireTime = 0.75f;
        InventoryItemTypeObject = InventoryItemType.ConsumableFood;
        ItemConsumable = true;
        HungerHealAmount = 3;
    }
}
