using UnityEngine;

/// <summary>
/// Mined from coal rocks or cooked from a log; fuel for forges, torches and ammo.
/// </summary>
public class Inventory_Coal : Inventory_Item
{
	
	public Inventory_Coal()
	{
		
		ItemID = 193;
		
		ItemName = "Coal";
		
		PluralName = "Coal";
		
		ItemDescription = "Material used for crafting";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/coal", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
