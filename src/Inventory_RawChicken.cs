/*
 * Defines Raw chicken, a stackable cookable item tagged for fire. Its TimeToCook of 4 is the
 * lowest among the raw meats here, and it produces one Inventory_CookedChicken.
 */
using UnityEngine;

public class Inventory_RawChicken : Inventory_Item
{
	
	public Inventory_RawChicken()
	{
		
		ItemID = 55;
		
		ItemName = "Raw chicken";
		
		PluralName = "Raw chickens";
		
		ItemDescription = "Tasty when cooked.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/rawChicken", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		isCookable = true;
		
		TagsUsableWith.Add("fire");
		
		TimeToCook = 4.0F;
		
		// A new cooked instance is created for every raw chicken constructed.
		ItemAfterCooked = new Inventory_CookedChicken();
		
		ItemAfterCooked.ItemAmount = 1;
	}
}
