using UnityEngine;

/// <summary>
/// Lead bar is produced by smelting lead ore in a forge and spent on heavy armour.
/// </summary>
public class Inventory_LeadBar : Inventory_Item
{
	
	public Inventory_LeadBar()
	{
		
		ItemID = 201;
		
		ItemName = "Lead bar";
		
		PluralName = "Lead bars";
		
		ItemDescription = "Can be used for crafting.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/leadBar", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 60;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
