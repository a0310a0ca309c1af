/*
 * Defines the firepit as a non-stackable deployable item, craftable from stone and wood. It is
 * flagged to be destroyed rather than taken back.
 */
using UnityEngine;

public class Inventory_Firepit : Inventory_Item {

	public Inventory_Firepit ()
	{
           ItemID = 17;
           ItemName = "Firepit";
           PluralName = "Firepits";
		   ItemDescription = "A temporary stone pit for fire.";
			ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/firepit", typeof(Texture2D));	
		ItemIsStackable = false;					
		ItemAmount = 1;
		ExperienceGainAmount = 27;
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemWornOn = string.Empty;
		// These two flags are the reverse of the anvil, bed and forge, which set isTakeable to
		// true and leave IsDestroyableInsteadOfTaking alone.
		IsDestroyableInsteadOfTaking = true;
		isTakeable = false;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Deployable;

		// Crafting
		ItemCraftable = true;
		CraftingTabType = "Miscellaneous";
		// The recipe is 8 stones and 2 wood logs, each an item instance with its count in
		// ItemAmount.
		Inventory_Stone neededStone = new Inventory_Stone ();
		neededStone.ItemAmount = 8;
		Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
		neededWood.ItemAmount = 2;
		ItemsNeededToCraft.Add (neededStone);
		ItemsNeededToCraft.Add (neededWood);
		fireTime = .5f;

	}
}
