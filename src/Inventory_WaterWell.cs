/*
 * Defines the water well as a non-stackable deployable item, crafted from four ingredients and
 * flagged takeable.
 */
using UnityEngine;

public class Inventory_WaterWell : Inventory_Item {

		public Inventory_WaterWell ()
		{
			ItemID = 167;
			ItemName = "Water well";
			PluralName = "Water well";
			ItemDescription = "Used for collecting water.";
			ItemMainUsageButton = string.Empty;
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/waterWell", typeof(Texture2D));	
			ItemIsStackable = false;					
			ItemAmount = 1;
			ExperienceGainAmount = 60;
			ItemConsumable = false;
			ItemDegradable = false;	
			ItemMaxHealth = 0;
			CurrentHealth = 0;
			ItemWearable = false;
			ItemWornOn = string.Empty;
			InventoryItemTypeObject = InventoryItemType.Deployable;

			// Crafting
			ItemCraftable = true;
			CraftingTabType = "Miscellaneous";
			// The recipe needs 50 stones, 30 wood logs, 20 iron ingots and 10 wooden buckets,
			// added in that order. Its 110 items in total make it the largest recipe among these
			// items.
			Inventory_Stone neededStone = new Inventory_Stone ();
			neededStone.ItemAmount = 50;
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			neededWood.ItemAmount = 30;
			Inventory_IronIngot neededIron = new Inventory_IronIngot ();
			neededIron.ItemAmount = 20;
			// Even another crafted item, the wooden bucket, is listed the same way, as an instance
			// whose ItemAmount is the count.
			Inventory_WoodenBucket neededBucket = new Inventory_WoodenBucket ();
			neededBucket.ItemAmount = 10;
			ItemsNeededToCraft.Add (neededStone);
			ItemsNeededToCraft.Add (neededWood);
			ItemsNeededToCraft.Add (neededIron);
			ItemsNeededToCraft.Add (neededBucket);

			// Takeable
			isTakeable = true;
			fireTime = .5f;
		}
}
