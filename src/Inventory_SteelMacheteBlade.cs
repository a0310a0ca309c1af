/*
 * Defines the Steel machete blade, a stackable Steel-tab part. Its recipe of five steel ingots is
 * the largest ingot count among the steel parts here.
 */
using UnityEngine;

public class Inventory_SteelMacheteBlade : Inventory_Item
{
	
	public Inventory_SteelMacheteBlade()
	{
		
		ItemID = 66;
		
		ItemName = "Steel machete blade";
		
		PluralName = "Steel machete blades";
		
		ItemDescription = "Used for making machetes.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelMacheteBlade", typeof(Texture2D));
		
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
		
		// The quantity lives in the ingredient's ItemAmount, so this entry means 5 ingots.
		tempItem.ItemAmount = 5;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
