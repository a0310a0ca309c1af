/*
 * Defines painkillers as a stackable consumable of the Painkillers type.
 */
using UnityEngine;

public class Inventory_Painkillers : Inventory_Item {

	public Inventory_Painkillers()
	{
		ItemID= 180;
		ItemName= "Painkillers";
		PluralName = "Painkillers";
		ItemDescription= "Auto regen health over time.";  
		ItemMainUsageButton = string.Empty;
		ItemTexture= (Texture2D)Resources.Load("Images/Consumables/painkillers", typeof(Texture2D));	
		ItemIsStackable = true;					
		ItemAmount = 1;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Painkillers;
		ItemConsumable = true;
		// Explicitly set to 0, in contrast to the first aid kit's 70. TimeToUse is 3, below the
		// kit's 7.
		HungerHealAmount = 0;
		TimeToUse = 3;
	}

}
