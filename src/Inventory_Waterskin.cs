using UnityEngine;

/// <summary>
/// A filled waterskin gives five sips of 20 thirst each, then turns back into an empty waterskin.
/// </summary>
public class Inventory_Waterskin : Inventory_Item
{
	
	public Inventory_Waterskin()
	{
		
		ItemID = 209;
		
		ItemName = "Waterskin";
		
		PluralName = "Waterskins";
		
		ItemDescription = "Good for carrying liquids.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Tools/waterskin", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.ConsumableDrink;
		
		ItemConsumable = true;
		
		HungerHealAmount = 20;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 5;
		
		CurrentHealth = 5;
		
		isReusable = new Inventory_EmptyWaterskin();
		
		ItemWearable = false;
		
		fireTime = 1F;
	}
}
