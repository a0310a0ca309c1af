using UnityEngine;

/// <summary>
/// Smithed part on the Iron tab costing five iron ingots; it is consumed when crafting the iron tool.
/// </summary>
public class Inventory_IronMacheteBlade : Inventory_Item
{
	
	public Inventory_IronMacheteBlade()
	{
		
		ItemID = 198;
		
		ItemName = "Iron machete blade";
		
		PluralName = "Iron machete blades";
		
		ItemDescription = "Used for making machetes.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironMacheteBlade", typeof(Texture2D));
		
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
		
		tempItem.ItemAmount = 5;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
