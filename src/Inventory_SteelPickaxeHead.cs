/*
 * Defines the Steel pickaxe head, a stackable Steel-tab material crafted from three steel ingots.
 * That sits between the hatchet head's two and the blade's five.
 */
using UnityEngine;

public class Inventory_SteelPickaxeHead : Inventory_Item
{
	
	public Inventory_SteelPickaxeHead()
	{
		
		ItemID = 62;
		
		ItemName = "Steel pickaxe head";
		
		PluralName = "Steel pickaxe heads";
		
		ItemDescription = "Used for making pickaxes";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelPickaxeHead", typeof(Texture2D));
		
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
		
		// ItemAmount on the new ingot instance holds the required count of 3.
		tempItem.ItemAmount = 3;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
