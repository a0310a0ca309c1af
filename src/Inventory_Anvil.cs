/*
 * Defines the anvil as a non-stackable deployable item, craftable from iron and wood and flagged
 * takeable.
 */
using UnityEngine;

public class Inventory_Anvil : Inventory_Item {

	public Inventory_Anvil ()
	{
		ItemID = 26;
		ItemName = "Anvil";
		PluralName = "Anvils";
		ItemDescription = "Used for metal smithing.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/anvil", typeof(Texture2D));	
		ItemIsStackable = false;					
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemWornOn = string.Empty;
		InventoryItemTypeObject = InventoryItemType.Deployable;

		// Crafting
		ItemCraftable = true;
		CraftingTabType = "Miscellaneous";
		// The recipe is 2 iron ingots and 1 wood log. Each is a separate item instance whose
		// ItemAmount is the count needed, added to ItemsNeededToCraft in that order.
		Inventory_IronIngot neededIron = new Inventory_IronIngot ();
		neededIron.ItemAmount = 2;
		Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
		neededWood.ItemAmount = 1;
		ItemsNeededToCraft.Add (neededIron);
		ItemsNeededToCraft.Add (neededWood);

		// Takeable
		isTakeable = true; 
		fireTime = .5f;
	}
}
