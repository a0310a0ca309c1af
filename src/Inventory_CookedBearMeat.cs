/*
 * Defines cooked bear meat as stackable consumable food.
 */
using UnityEngine;

public class Inventory_CookedBearMeat : Inventory_Item {

	public Inventory_CookedBearMeat ()
	{
		ItemID = 13;
		ItemName = "Cooked bear meat";
		PluralName = "Cooked bear meat";
		ItemDescription = "Looks tasty."; 
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedBearMeat", typeof(Texture2D));	
		ItemIsStackable = true;		
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		ItemConsumable = false;	
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		// ItemConsumable is assigned three times in this constructor; the last assignment, true,
		// is what remains.
		ItemConsumable = true;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.ConsumableFood; 
		ItemConsumable = true;
		// 30 is the highest hunger value among the four cooked meats.
		HungerHealAmount = 30;
    }
}
