/*
 * Defines wooden stairs as a stackable, consumable building deployable, crafted from wood.
 */
using UnityEngine;

public class Inventory_WoodenStairs : Inventory_Item {

		public Inventory_WoodenStairs ()
		{
			ItemID = 84;
			ItemName = "Wooden stairs";
			PluralName = "Wooden stairs";
			ItemDescription = "Used for upper level builing.";
			ItemMainUsageButton = string.Empty;
			// Uses the same buildingSlopes image as the wooden slopes, along with matching
			// experience and recipe values.
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/buildingSlopes", typeof(Texture2D));	
			ItemIsStackable = true;					
			ItemAmount = 1;
			ExperienceGainAmount = 32;
			ItemConsumable = true;
			ItemDegradable = false;
			ItemMaxHealth = 0;
			CurrentHealth = 0;
			ItemWearable = false;
			ItemWornOn = string.Empty;
			InventoryItemTypeObject = InventoryItemType.Deployable;
			// Crafting
			ItemCraftable = true;
			CraftingTabType = "Building";
			// The recipe is 15 wood logs, held as a single ingredient instance whose ItemAmount is
			// the count.
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			neededWood.ItemAmount = 15;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;

		}
}
