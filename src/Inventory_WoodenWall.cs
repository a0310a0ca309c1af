/*
 * Defines the wooden wall as a stackable, consumable building deployable, crafted from wood.
 */
using UnityEngine;

public class Inventory_WoodenWall : Inventory_Item {

		public Inventory_WoodenWall ()
		{
			ItemID = 27;
			ItemName = "Wooden wall";
			PluralName = "Wooden walls";
			ItemDescription = "A wooden wall for building.";
			ItemMainUsageButton = string.Empty;
			// Shares the woodenWall image with the low wall, door wall and window wall.
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/woodenWall", typeof(Texture2D));
			ItemIsStackable = true;
			ItemAmount = 1;
			ExperienceGainAmount = 38;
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
			// The recipe is 10 wood logs, held as a single ingredient instance whose ItemAmount is
			// the count.
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			neededWood.ItemAmount = 10;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;

		}
}
