/*
 * Defines Raw beef, a stackable cookable item tagged for fire, with a TimeToCook of 6 and an
 * ExperienceGainAmount of 50, yielding one Inventory_CookedBeef.
 */
using UnityEngine;

public class Inventory_RawBeef : Inventory_Item
{
	
	public Inventory_RawBeef()
	{
		
		ItemID = 56;
		
		ItemName = "Raw beef";
		
		PluralName = "Raw beef";
		
		ItemDescription = "A juicy beef steak.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/rawBearMeat", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 50;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		isCookable = true;
		
		TagsUsableWith.Add("fire");
		
		TimeToCook = 6.0F;
		
		// The cooked result is built here, so each raw beef holds its own Inventory_CookedBeef
		// instance.
		ItemAfterCooked = new Inventory_CookedBeef();
		
		ItemAfterCooked.ItemAmount = 1;
	}
}
