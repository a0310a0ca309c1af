/*
 * Defines String, a stackable Materials-tab item crafted from three Inventory_Fiber, with
 * AmountCrafted set to 5 and an ExperienceGainAmount of 30.
 */
using System;
using UnityEngine;

public class Inventory_String : Inventory_Item
{
	
	public Inventory_String()
	{
		
		ItemID = 189;
		
		ItemName = "String";
		
		PluralName = "String";
		
		ItemDescription = "Useful for crafting.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/string", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.None;
		
		ItemCraftable = true;
		
		CraftingTabType = "Materials";
		
		ExperienceGainAmount = 30;
		Inventory_Fiber tempItem = new Inventory_Fiber();
		
		tempItem.ItemAmount = 3;
		ItemsNeededToCraft.Add(tempItem);
		
		// This pairs 3 fiber in the recipe with an AmountCrafted of 5. The assignments are
		// independent, so setting it after the recipe has no effect on the result.
		AmountCrafted = 5;
	}
}
