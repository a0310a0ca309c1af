using UnityEngine;

/// <summary>
/// Stacking crafting material from animals, with no durability and no recipe of its own.
/// </summary>
public class Inventory_AnimalFur : Inventory_Item
{
	
	public Inventory_AnimalFur()
	{
		
		ItemID = 190;
		
		ItemName = "Animal fur";
		
		PluralName = "Animal fur";
		
		ItemDescription = "Material used for crafting";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/animalFur", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
