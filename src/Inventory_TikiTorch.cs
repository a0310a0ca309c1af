/*
 * Defines the tiki torch as a stackable, consumable deployable item, crafted from coal and wood.
 */
using UnityEngine;

public class Inventory_TikiTorch : Inventory_Item {

	public Inventory_TikiTorch ()
	{
		ItemID = 165;
		ItemName = "Tiki torch";
		PluralName = "Tiki torches";
		ItemDescription = "A deployable torch."; 
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/tikiTorch", typeof(Texture2D));	
		ItemIsStackable = true;					
		ItemAmount = 1;
		ExperienceGainAmount = 27;
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemWornOn = string.Empty;
		// These two flags are assigned again after the recipe, and the later values are the ones
		// that remain.
		IsDestroyableInsteadOfTaking = true;
		isTakeable = false;
		
		InventoryItemTypeObject = InventoryItemType.Deployable;
		// Crafting
		ItemCraftable = true;
		CraftingTabType = "Miscellaneous";
		// The recipe is 5 coal and 3 wood logs, each an item instance with its count in
		// ItemAmount.
		Inventory_Coal neededCoal= new Inventory_Coal ();
		neededCoal.ItemAmount = 5;
		Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
		neededWood.ItemAmount = 3;
		ItemsNeededToCraft.Add (neededCoal);
		ItemsNeededToCraft.Add (neededWood);
		// Overrides the flags set above, so the finished torch is takeable and not destroyable
		// instead of taken.
		IsDestroyableInsteadOfTaking = false;
		isTakeable = true;
		fireTime = .5f;
	}
}
