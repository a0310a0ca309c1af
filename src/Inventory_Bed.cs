/*
 * Defines the bed as a non-stackable deployable item, craftable from four animal and textile
 * materials and flagged takeable.
 */
using UnityEngine;

public class Inventory_Bed : Inventory_Item {

	public Inventory_Bed ()
	{
		ItemID = 188;
		ItemName = "Bed";
		PluralName = "Beds";
		ItemDescription = "Used for sleeping.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load ("Images/Deployables/bed", typeof(Texture2D));	
		ItemIsStackable = false;					
		ItemAmount = 1;
		ExperienceGainAmount = 80;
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
		// Four ingredients at 5 each (fur, hide, string and cloth), added in that order. That
		// makes 20 items in total, each held as its own instance with the count in ItemAmount.
		Inventory_AnimalFur neededAnimalFur = new Inventory_AnimalFur ();
		neededAnimalFur.ItemAmount = 5;
		Inventory_AnimalHide neededAnimalHide = new Inventory_AnimalHide ();
		neededAnimalHide.ItemAmount = 5;
		Inventory_String neededString = new Inventory_String ();
		neededString.ItemAmount = 5;
		Inventory_Cloth neededCloth = new Inventory_Cloth ();
		neededCloth.ItemAmount = 5;

		ItemsNeededToCraft.Add (neededAnimalFur);
		ItemsNeededToCraft.Add (neededAnimalHide);
		ItemsNeededToCraft.Add (neededString);
		ItemsNeededToCraft.Add (neededCloth);
		//Takeable
		isTakeable = true; 
		fireTime = .5f;
	}
}
