/*
 * Defines the Wooden stick, a stackable Materials-tab item crafted from one log, with
 * AmountCrafted 5 and ExperienceGainAmount 5.
 */
using UnityEngine;

public class Inventory_WoodenStick : Inventory_Item
{
	
	public Inventory_WoodenStick()
	{
		
		ItemID = 72;
		
		ItemName = "Wooden stick";
		
		PluralName = "Wooden sticks";
		
		ItemDescription = "Useful for crafting.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/woodenStick", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 5;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.None;
		
		ItemCraftable = true;
		
		CraftingTabType = "Materials";
		// Constructing this log ingredient also constructs the log's cooked result, an
		// Inventory_Coal.
		Inventory_WoodLogs tempItem = new Inventory_WoodLogs();
		
		tempItem.ItemAmount = 1;
		ItemsNeededToCraft.Add(tempItem);
		
		// This sets an AmountCrafted of 5 against a single log in the recipe.
		AmountCrafted = 5;
	}
}
