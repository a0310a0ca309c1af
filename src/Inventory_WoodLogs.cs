/*
 * Defines the Log, a stackable material that is also cookable. Tagged for fire with a TimeToCook
 * of 3, its ItemAfterCooked is one Inventory_Coal.
 */
using UnityEngine;

public class Inventory_WoodLogs : Inventory_Item
{
	
	public Inventory_WoodLogs()
	{
		
		ItemID = 7;
		
		ItemName = "Log";
		
		PluralName = "Wooden Logs";
		
		ItemDescription = "Material used for crafting";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/woodlog", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		isCookable = true;
		
		TagsUsableWith.Add("fire");
		
		TimeToCook = 3.0F;
		
		// The hammers, hatchets and pickaxe each build two logs per recipe, and each of those logs
		// builds a coal here.
		ItemAfterCooked = new Inventory_Coal();
		
		ItemAfterCooked.ItemAmount = 1;
	}
}
