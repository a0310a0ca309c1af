using UnityEngine;

/// <summary>
/// Iron ingot is produced by smelting iron ore in a forge and spent by every iron part recipe.
/// </summary>
public class Inventory_IronIngot : Inventory_Item
{
	
	public Inventory_IronIngot()
	{
		
		ItemID = 197;
		
		ItemName = "Iron ingot";
		
		PluralName = "Iron ingots";
		
		ItemDescription = "Can be used for crafting.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironIngot", typeof(Texture2D));
		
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
