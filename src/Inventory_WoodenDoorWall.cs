/*
 * Defines the wooden door wall as a stackable, consumable building deployable, crafted from wood.
 */
using UnityEngine;

public class Inventory_WoodenDoorWall : Inventory_Item {

		public Inventory_WoodenDoorWall ()
		{
			ItemID = 33;
			ItemName = "Wooden door wall";
			PluralName = "Wooden door walls";
			ItemDescription = "A wooden wall and door.";
			ItemMainUsageButton = string.Empty;
			// Shares the woodenWall image with the low wall, wall and window wall, so all four
			// show the same icon.
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/woodenWall", typeof(Texture2D));	
			ItemIsStackable = true;	
			ItemAmount = 1;
			ExperienceGainAmount = 20;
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
			// The recipe is 10 wood logs, held as a single ingredient instance with its count in
			// ItemAmount.
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			neededWood.ItemAmount = 10;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;
		}
}
