/*
 * Defines the Steel hatchet head, a stackable Steel-tab material whose recipe needs two steel
 * ingots. The Steel Hatchet recipe consumes one of these heads.
 */
using UnityEngine;

public class Inventory_SteelHatchetHead : Inventory_Item
{
	
	public Inventory_SteelHatchetHead()
	{
		
		ItemID = 61;
		
		ItemName = "Steel hatchet head";
		
		PluralName = "Steel hatchet heads";
		
		ItemDescription = "Used for making hatchets.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelHatchetHead", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 80;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		ItemCraftable = true;
		
		CraftingTabType = "Steel";
		Inventory_SteelIngot tempItem = new Inventory_SteelIngot();
		
		// ItemAmount on the ingredient is the required count, here 2.
		tempItem.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
