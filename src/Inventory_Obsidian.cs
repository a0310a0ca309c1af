using UnityEngine;

/// <summary>
/// Plain material mined from obsidian rocks with a steel pickaxe; it simply stacks.
/// </summary>
public class Inventory_Obsidian : Inventory_Item
{
	
	public Inventory_Obsidian()
	{
		
		ItemID = 203;
		
		ItemName = "Obsidian";
		
		PluralName = "Obsidian";
		
		ItemDescription = "Material used for crafting";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/obsidian", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
