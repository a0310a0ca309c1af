using UnityEngine;

/// <summary>
/// Smithed part on the Iron tab costing one iron ingot; it is consumed when crafting the iron tool.
/// </summary>
public class Inventory_IronHammerHead : Inventory_Item
{
	
	public Inventory_IronHammerHead()
	{
		
		ItemID = 195;
		
		ItemName = "Iron hammer head";
		
		PluralName = "Iron hammer heads";
		
		ItemDescription = "Used for making hammers.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironHammerHead", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 60;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		ItemCraftable = true;
		
		CraftingTabType = "Iron";
		Inventory_IronIngot tempItem = new Inventory_IronIngot();
		
		tempItem.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
