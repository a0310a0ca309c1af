/*
 * Defines the wooden low wall as a stackable, consumable building deployable, crafted from wood.
 */
using UnityEngine;

public class Inventory_WoodenLowWall : Inventory_Item {

		public Inventory_WoodenLowWall ()
		{
			ItemID = 37;
			ItemName = "Wooden low wall";
			PluralName = "Wooden low walls";
			ItemDescription = "A small wooden wall for building.";
			ItemMainUsageButton = string.Empty;
			// Uses the same woodenWall image as the full wall, door wall and window wall.
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/woodenWall", typeof(Texture2D));	
			ItemIsStackable = true;
			ItemAmount = 1;
			ExperienceGainAmount = 22;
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
			// The recipe is 10 wood logs, the same count as the full wall, held as one ingredient
			// instance.
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			neededWood.ItemAmount = 10;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;

		}
}
