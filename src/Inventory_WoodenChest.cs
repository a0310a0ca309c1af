/*
 * Defines the wooden chest as a non-stackable deployable item, crafted from wood and flagged
 * takeable.
 */
using UnityEngine;

public class Inventory_WoodenChest : Inventory_Item {

	public Inventory_WoodenChest ()
	{
		ItemID = 40;
		ItemName = "Wooden chest";
		PluralName = "Wooden chests";
		ItemDescription = "Storage for your items.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/woodenChest", typeof(Texture2D));	
		ItemIsStackable = false;					
		ItemAmount = 1;
		ExperienceGainAmount = 20;
		ItemConsumable = false;	
		ItemDegradable = false;	
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemWornOn = string.Empty;

		// Among these items, only the chest sets CanStoreItems to true.
		CanStoreItems = true;
		InventoryItemTypeObject = InventoryItemType.Deployable;

		// Crafting
		ItemCraftable = true;
		CraftingTabType = "Miscellaneous";
		// The recipe is just 5 wood logs, one ingredient instance with its count in ItemAmount.
		Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
		neededWood.ItemAmount = 5;
		ItemsNeededToCraft.Add (neededWood);
		isTakeable = true;
		fireTime = .5f;
	}
}
