/*
 * Defines Steel ore, which is both a recipe output and a smeltable input. It is crafted in the
 * Materials tab from three iron ore and two coal. Tagged for the forge with a TimeToCook of 10,
 * its ItemAfterCooked is one steel ingot.
 */
using UnityEngine;

public class Inventory_SteelOre : Inventory_Item
{
	
	public Inventory_SteelOre()
	{
		
		ItemID = 69;
		
		ItemName = "Steel ore";
		
		PluralName = "Steel ores";
		
		ItemDescription = "60% success smelt rate.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironOre", typeof(Texture2D));
		
		ExperienceGainAmount = 20;
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Smeltable;
		
		TagsUsableWith.Add("forge");
		
		TimeToCook = 10.0F;
		
		// Building the ingot here means each ore carries its own result instance.
		ItemAfterCooked = new Inventory_SteelIngot();
		
		ItemAfterCooked.ItemAmount = 1;
		
		ItemCraftable = true;
		
		CraftingTabType = "Materials";
		Inventory_IronOre tempItem = new Inventory_IronOre();
		
		tempItem.ItemAmount = 3;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_Coal tempItem2 = new Inventory_Coal();
		
		tempItem2.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem2);
	}
}
