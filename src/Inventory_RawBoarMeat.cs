/*
 * Defines Raw boar meat, a stackable cookable item tagged for fire, whose ItemAfterCooked is one
 * Inventory_CookedBoarMeat and whose TimeToCook is 6.
 */
using UnityEngine;

public class Inventory_RawBoarMeat : Inventory_Item
{
	
	public Inventory_RawBoarMeat()
	{
		
		ItemID = 15;
		
		ItemName = "Raw boar meat";
		
		PluralName = "Raw boar meat";
		
		ItemDescription = "Not very filling.";
		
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
		
		TimeToCook = 6.0F;
		
		ItemAfterCooked = new Inventory_CookedBoarMeat();
		
		// This is written after the cooked item exists, since it sets that instance's amount.
		ItemAfterCooked.ItemAmount = 1;
	}
}
