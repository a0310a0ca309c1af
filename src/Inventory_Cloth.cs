/*
 * A stacking material with no durability, which InventoryItemList builds anew on each lookup by
 * the name Cloth or the ID 192, carrying an ExperienceGainAmount of 20.
 */
using UnityEngine;

/// <summary>
/// Three string craft one cloth on the Materials tab.
/// </summary>
public class Inventory_Cloth : Inventory_Item
{
	
	public Inventory_Cloth()
	{
		
		ItemID = 192;
		
		ItemName = "Cloth";
		
		PluralName = "Cloth";
		
		ItemDescription = "Useful for crafting.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/cloth", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 20;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.None;
		
		ItemCraftable = true;
		
		CraftingTabType = "Materials";
		// The ingredient is a new string item whose ItemAmount of 3 sets how many are needed; it
		// is the recipe's only entry.
		Inventory_String tempItem = new Inventory_String();
		
		tempItem.ItemAmount = 3;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
