/*
 * Defines cooked chicken as stackable consumable food with its own texture.
 */
using UnityEngine;

public class Inventory_CookedChicken : Inventory_Item {

	public Inventory_CookedChicken ()
	{
		ItemID = 53;
		ItemName = "Cooked chicken";
		PluralName = "Cooked chicken";
		ItemDescription = "Delicious chicken.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedChicken", typeof(Texture2D));	
		ItemIsStackable = true;				
		ItemAmount = 1;
		ExperienceGainAmount = 30;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemConsumable = true;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.ConsumableFood;
		ItemConsumable = true;
		// 15 is the lowest hunger value among the four cooked meats, paired with the lowest
		// experience gain (30).
		HungerHealAmount = 15;
    }
}
