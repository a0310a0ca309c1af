/*
 * Defines Potassium, a stackable, non-degradable crafting material configured only through
 * inherited fields, with no recipe, tags or cooking result.
 */
using UnityEngine;

public class Inventory_Potassium : Inventory_Item
{
	
	public Inventory_Potassium()
	{
		
		ItemID = 49;
		
		ItemName = "Potassium";
		
		PluralName = "Potassium";
		
		ItemDescription = "Can be used for crafting.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/salts", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
