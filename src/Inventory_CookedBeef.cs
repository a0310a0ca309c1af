/*
 * Defines cooked beef as stackable consumable food.
 */
using UnityEngine;

public class Inventory_CookedBeef : Inventory_Item {

	public Inventory_CookedBeef ()
	{
		ItemID = 57;
		ItemName = "Cooked beef";
		PluralName = "Cooked beef";
		ItemDescription = "Juicy cooked steak."; 
		ItemMainUsageButton = string.Empty;
		// Loads the cooked bear meat image, so beef and bear meat show the same icon.
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedBearMeat", typeof(Texture2D));	
		ItemIsStackable = true;		
		ItemAmount = 1;
		ExperienceGainAmount = 50;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemConsumable = true;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.ConsumableFood; 
		ItemConsumable = true;
		// 25 sits between bear meat (30) and boar meat (20).
		HungerHealAmount = 25;
    }
}
