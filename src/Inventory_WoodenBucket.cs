using UnityEngine;

/// <summary>
/// Non-stacking container crafted from three logs; holding it at water fills it.
/// </summary>
public class Inventory_WoodenBucket : Inventory_Item
{
	
	public Inventory_WoodenBucket()
	{
		
		ItemID = 210;
		
		ItemName = "Wooden bucket";
		
		PluralName = "Wooden buckets";
		
		ItemDescription = "Used for collecting water.";
		
		ItemMainUsageButton = string.Empty;
		
		// Texture sits under Images/Tools, not Images/Equippables/Tools like the handheld tools.
		ItemTexture = (Texture2D)Resources.Load("Images/Tools/woodenBucket", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		CurrentHealth = 0;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		// Health 0 of a maximum of 5, with degradation off.
		ItemMaxHealth = 5;
		
		ItemWearable = false;
		
		ExperienceGainAmount = 15;
		
		ItemCraftable = true;
		
		CraftingTabType = "Miscellaneous";
		// Three wood logs per bucket.
		Inventory_WoodLogs tempItem = new Inventory_WoodLogs();
		
		tempItem.ItemAmount = 3;
		
		ItemsNeededToCraft.Add(tempItem);
	}
}
