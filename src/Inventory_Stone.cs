/*
 * Defines Stone, a plain stackable material. The constructor only sets inherited fields, with no
 * recipe, tags, cooking result or ExperienceGainAmount.
 */
using UnityEngine;

public class Inventory_Stone : Inventory_Item
{
	
	public Inventory_Stone()
	{
		
		ItemID = 11;
		
		ItemName = "Stone";
		
		PluralName = "Stone";
		
		ItemDescription = "Small rocks from the earth.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/stone", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
