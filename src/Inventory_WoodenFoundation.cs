/*
 * Defines the wooden foundation as a stackable, consumable building deployable, crafted from wood.
 */
using UnityEngine;

public class Inventory_WoodenFoundation : Inventory_Item {

		public Inventory_WoodenFoundation ()
		{
			ItemID = 19;
			ItemName = "Wooden foundation";
			PluralName = "Wooden foundations";
			ItemDescription = "A foundation for any building.";
			ItemMainUsageButton = string.Empty;
			// Shares the buildingFoundation image with the wooden panel.
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/buildingFoundation", typeof(Texture2D));	
			ItemIsStackable = true;					
			ItemAmount = 1;
			// 60 is the highest experience gain among the building pieces, apart from the door's
			// final 80.
			ExperienceGainAmount = 60;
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
			// The recipe is 15 wood logs, held as a single ingredient instance with its count in
			// ItemAmount.
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			neededWood.ItemAmount = 15;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;

		}
}
