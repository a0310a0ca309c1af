/*
 * Defines Wheat, a stackable, non-degradable material configured only through inherited fields,
 * with no recipe, tags or cooking result.
 */
using UnityEngine;

public class Inventory_Wheat : Inventory_Item
{
	
	public Inventory_Wheat()
	{
		
		ItemID = 8;
		
		ItemName = "Wheat";
		
		PluralName = "Wheat";
		
		ItemDescription = "Handy for making some food.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/wheat", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
