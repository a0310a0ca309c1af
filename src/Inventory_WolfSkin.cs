/*
 * Defines Wolf skin, a stackable crafting material that sets only inherited item fields and has no
 * recipe, tags or cooking result of its own.
 */
using UnityEngine;

public class Inventory_WolfSkin : Inventory_Item
{
	
	public Inventory_WolfSkin()
	{
		
		ItemID = 50;
		
		ItemName = "Wolf skin";
		
		PluralName = "Wolf skins";
		
		ItemDescription = "Material used for crafting";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/wolfSkin", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
