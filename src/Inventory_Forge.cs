/*
 * Defines the forge as a non-stackable deployable item, craftable from coal and stone and flagged
 * takeable.
 */
using UnityEngine;

public class Inventory_Forge : Inventory_Item {

	public Inventory_Forge ()
	{
		ItemID = 25;
		ItemName = "Forge";
		PluralName = "Forges"; 
		ItemDescription = "Used for smelting metals.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/forge", typeof(Texture2D));	
		ItemIsStackable = false;					
		ItemAmount = 1;
		ExperienceGainAmount = 60;
		// Marked consumable, unlike the anvil, which sets ItemConsumable to false.
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemWornOn = string.Empty;
		InventoryItemTypeObject = InventoryItemType.Deployable;

		// Crafting
		ItemCraftable = true;
		CraftingTabType = "Miscellaneous";
		// The recipe is 3 coal and 5 stones, each a separate item instance whose ItemAmount holds
		// the count.
		Inventory_Coal neededCoal = new Inventory_Coal ();
		neededCoal.ItemAmount = 3;
		Inventory_Stone neededStone = new Inventory_Stone ();
		neededStone.ItemAmount = 5;
		ItemsNeededToCraft.Add (neededCoal);
		ItemsNeededToCraft.Add (neededStone);

		// Take-able
		isTakeable = true;
		fireTime = .5f;

	}
}
