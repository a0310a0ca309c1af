using UnityEngine;

/// <summary>
/// Stacking crafting material from animals, spent on beds, waterskins and machetes.
/// </summary>
public class Inventory_AnimalHide : Inventory_Item
{
	
	public Inventory_AnimalHide()
	{
		
		ItemID = 191;
		
		ItemName = "Animal hide";
		
		PluralName = "Animal hides";
		
		ItemDescription = "Material used for crafting";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/animalHide", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
	}
}
