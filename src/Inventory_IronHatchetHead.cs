using UnityEngine;

/// <summary>
/// Smithed part on the Iron tab costing two iron ingots; it is consumed when crafting the iron tool.
/// </summary>
public class Inventory_IronHatchetHead : Inventory_Item
{
	
	public Inventory_IronHatchetHead()
	{
		
		ItemID = 196;
		
		ItemName = "Iron hatchet head";
		
		PluralName = "Iron hatchet heads";
		
		ItemDescription = "Used for making hatchets.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironHatchetHead", typeof(Texture2D));
		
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
		
		tempItem.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
