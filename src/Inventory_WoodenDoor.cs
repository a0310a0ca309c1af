/*
 * Defines the wooden door as a stackable, consumable building deployable, crafted from wood.
 */
using UnityEngine;

public class Inventory_WoodenDoor : Inventory_Item {

		public Inventory_WoodenDoor ()
		{
			ItemID = 39;
			ItemName = "Wooden door";
			PluralName = "Wooden doors"; 
			ItemDescription = "A wooden door.";
			ItemMainUsageButton = string.Empty;
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/woodenDoor", typeof(Texture2D));	
			ExperienceGainAmount = 25;
			ItemIsStackable = true;					
			ItemAmount = 1;
			ItemConsumable = true;
			// This second assignment replaces the 25 set above, so a door ends with an
			// ExperienceGainAmount of 80.
			ExperienceGainAmount = 80;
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
			neededWood.ItemAmount = 10;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;
			// Among the Building-tab items, only the door sets isTakeable; the others leave it at
			// the base class value.
			isTakeable = true; 


		}
}
