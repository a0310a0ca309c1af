using UnityEngine;

/// <summary>
/// Crafted part on the Steel tab costing one steel ingot; it is consumed when crafting the steel
/// hammer.
/// </summary>
public class Inventory_SteelHammerHead : Inventory_Item
{
	
	public Inventory_SteelHammerHead()
	{
		
		ItemID = 59;
		
		ItemName = "Steel hammer head";
		
		PluralName = "Steel hammer heads";
		
		ItemDescription = "Used for making hammers.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelHammerHead", typeof(Texture2D));
		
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
		// A fresh ingot instance is built only to describe the recipe cost, not taken from any
		// inventory here.
		Inventory_SteelIngot tempItem = new Inventory_SteelIngot();
		
		tempItem.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
