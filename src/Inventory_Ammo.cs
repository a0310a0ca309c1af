/*
 * Defines the craftable bullet ammo item with ID 170, a stackable entry that is neither consumable
 * nor degradable and is listed under the Weaponry crafting tab.
 */
using UnityEngine;

public class Inventory_Ammo : Inventory_Item
{
    public Inventory_Ammo()
    {
        ItemID = 170;
        ItemName = "Ammo";
        PluralName = "Ammo";
        ItemDescription = "Ammo for guns.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/ammo", typeof(Texture2D));
        ItemIsStackable = true;
        ItemAmount = 1;
        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
        InventoryItemTypeObject = InventoryItemType.None;
        ItemAmmoType = InventoryAmmoType.Bullet;
        ItemCraftable = true;
        // One craft yields 10 rounds from 10 coal, 5 steel ingots and 10 potassium. Each
        // requirement is a new item instance whose ItemAmount holds the quantity needed.
        AmountCrafted = 10;
        CraftingTabType = "Weaponry";
        Inventory_Coal neededCoal = new Inventory_Coal();
        neededCoal.ItemAmount = 10;
        Inventory_SteelIngot neededSteel = new Inventory_SteelIngot();
        neededSteel.ItemAmount = 5;
        Inventory_Potassium neededPotassium = new Inventory_Potassium();
        neededPotassium.ItemAmount = 10;
        ItemsNeededToCraft.Add(neededCoal);
        ItemsNeededToCraft.Add(neededSteel);
        ItemsNeededToCraft.Add(neededPotassium);
    }
}
