/*
 * Defines Raw bear meat, a stackable cookable item tagged for fire, whose ItemAfterCooked is one
 * Inventory_CookedBearMeat with a TimeToCook of 10.
 */
using UnityEngine;

public class Inventory_RawBearMeat : Inventory_Item
{
	
	public Inventory_RawBearMeat()
	{
		
		ItemID = 12;
		
		ItemName = "Raw bear meat";
		
		PluralName = "Raw bear meat";
		
		ItemDescription = "Looks tasty but needs cooking.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/rawBearMeat", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		isCookable = true;
		
		TagsUsableWith.Add("fire");
		
		TimeToCook = 10.0F;
		
		ItemAfterCooked = new Inventory_CookedBearMeat();
		
		// This must follow the assignment above, because it sets the amount on the newly created
		// cooked item.
		ItemAfterCooked.ItemAmount = 1;
	}
}
