/*
 * Defines cooked boar meat as stackable consumable food.
 */
using UnityEngine;

public class Inventory_CookedBoarMeat : Inventory_Item {

	public Inventory_CookedBoarMeat ()
	{
		ItemID = 16;
		ItemName = "Cooked boar meat";
		PluralName = "Cooked boar meat";
		ItemDescription = "Looks tasty, but not filling."; 
		ItemMainUsageButton = string.Empty;
		// Reuses the cooked bear meat image, as cooked beef also does.
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedBearMeat", typeof(Texture2D));	
		ItemIsStackable = true;		
		ItemAmount = 1;
		ExperienceGainAmount = 38;
		// ItemConsumable starts false here but is set to true twice below, so the item ends
		// consumable.
		ItemConsumable = false;	
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemConsumable = true;
		InventoryItemTypeObject = InventoryItemType.ConsumableFood; 
		ItemConsumable = true;
		// 20 is below bear meat and beef but above chicken.
		HungerHealAmount = 20;
    }
}
