/*
 * Defines the wooden window wall as a stackable, consumable building deployable, crafted from
 * wood.
 */
using UnityEngine;

public class Inventory_WoodenWindowWall : Inventory_Item {

		public Inventory_WoodenWindowWall ()
		{
			ItemID = 36;
			ItemName = "Wooden window wall";
			PluralName = "Wooden window walls";
			ItemDescription = "A wooden wall with a window.";
			ItemMainUsageButton = string.Empty;
			// Uses the same woodenWall image as the other wall pieces.
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/woodenWall", typeof(Texture2D));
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
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			// Needs only 3 wood logs, fewer than the 10 required by the plain, low and door walls.
			neededWood.ItemAmount = 3;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;
		}
}
