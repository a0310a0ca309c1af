/*
 * Defines the wooden panel as a stackable, consumable building deployable, crafted from wood.
 */
using UnityEngine;

public class Inventory_WoodenPanel : Inventory_Item {

		public Inventory_WoodenPanel ()
		{
			ItemID = 20;
			ItemName = "Wooden panel";
			PluralName = "Wooden panels";
			ItemDescription = "Handy for building.";
			ItemMainUsageButton = string.Empty;
			// Loads the buildingFoundation image, so the panel and the foundation share an icon.
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/buildingFoundation", typeof(Texture2D));	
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
			// The recipe is 15 wood logs, the same as the foundation, held as one ingredient
			// instance.
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			neededWood.ItemAmount = 15;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;

		}
}
