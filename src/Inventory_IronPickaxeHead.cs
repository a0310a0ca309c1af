using UnityEngine;

/// <summary>
/// Smithed part on the Iron tab costing three iron ingots; it is consumed when crafting the iron tool.
/// </summary>
public class Inventory_IronPickaxeHead : Inventory_Item
{
	
	public Inventory_IronPickaxeHead()
	{
		
		ItemID = 200;
		
		ItemName = "Iron pickaxe head";
		
		PluralName = "Iron pickaxe heads";
		
		ItemDescription = "Used for making pickaxes";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironPickaxeHead", typeof(Texture2D));
		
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
		
		tempItem.ItemAmount = 3;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
