/*
 * Defines the Steel ingot, a stackable material without its own recipe. Steel ore's
 * ItemAfterCooked is one ingot, and the steel parts need 1, 2, 3 or 5 ingots.
 */
using UnityEngine;

public class Inventory_SteelIngot : Inventory_Item
{
	
	public Inventory_SteelIngot()
	{
		
		ItemID = 47;
		
		ItemName = "Steel ingot";
		
		PluralName = "Steel ingots";
		
		ItemDescription = "Can be used for crafting.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelIngot", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 110;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
