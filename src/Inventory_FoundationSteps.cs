/*
 * Defines foundation steps as a stackable, consumable deployable item, crafted from wood alone.
 */
using UnityEngine;

public class Inventory_FoundationSteps : Inventory_Item
{
		public Inventory_FoundationSteps ()
		{
			ItemID = 83;
			ItemName = "Foundation steps";
			PluralName = "Foundation steps";
			ItemDescription = "A set of steps for foundations";
			ItemMainUsageButton = string.Empty;
			ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/Building/foundationSteps", typeof(Texture2D));	
			// Stackable, unlike the single-instance deployables such as the anvil and forge.
			ItemIsStackable = true;					
			ItemAmount = 1;
			ExperienceGainAmount = 30;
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
			// The recipe is a single ingredient, 10 wood logs. isTakeable is not set here, so it
			// keeps the base class value.
			Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
			neededWood.ItemAmount = 10;
			ItemsNeededToCraft.Add (neededWood);
			fireTime = .5f;
		}
}
