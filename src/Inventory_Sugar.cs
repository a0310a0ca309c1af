/*
 * Defines sugar cane as a stackable material that is not consumable and not craftable.
 */
using UnityEngine;

public class Inventory_Sugar : Inventory_Item
	{	
		public Inventory_Sugar()
		{
			ItemID= 135;
			ItemName= "Sugar cane";
			PluralName = "Sugar canes";
			ItemDescription= "Useful crafting resource."; 
			ItemMainUsageButton = string.Empty;
			ItemTexture= (Texture2D)Resources.Load("Images/Materials/sugarcane", typeof(Texture2D));	
			ItemIsStackable = true;					
			ItemAmount = 1;
			ItemConsumable = false;
			// A hunger value of 3 is set even though ItemConsumable is false. No
			// InventoryItemTypeObject is assigned, so that field keeps the base class value.
			HungerHealAmount = 3;
			ItemDegradable = false;
			ItemMaxHealth = 0;
			CurrentHealth = 0;
			ItemWearable = false;

			fireTime = .75f;

			// Crafting
			ItemCraftable = false;

        }
	}
