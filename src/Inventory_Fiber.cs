/*
 * A stacking material with no durability, which InventoryItemList builds anew on each lookup by
 * the name Fiber or the ID 194; each new one starts as a stack of one.
 */
using UnityEngine;

/// <summary>
/// Raw plant fiber; three of them craft string.
/// </summary>
public class Inventory_Fiber : Inventory_Item
{
	
	public Inventory_Fiber()
	{
		
		ItemID = 194;
		
		ItemName = "Fiber";
		
		PluralName = "Fibers";
		
		ItemDescription = "Can be used for crafting.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/fiber", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
