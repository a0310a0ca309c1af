using UnityEngine;

/// <summary>
/// A filled bucket gives five sips of 25 thirst each, then turns back into an empty wooden bucket.
/// </summary>
public class Inventory_WoodenBucketWater : Inventory_Item
{
	
	public Inventory_WoodenBucketWater()
	{
		
		ItemID = 211;
		
		ItemName = "Wooden bucket of water";
		
		PluralName = "Wooden buckets of water";
		
		ItemDescription = "Good for carrying liquids.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Tools/woodenBucketWater", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.ConsumableDrink;
		
		ItemConsumable = true;
		
		HungerHealAmount = 25;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 5;
		
		CurrentHealth = 5;
		
		isReusable = new Inventory_WoodenBucket();
		
		ItemWearable = false;
		
		fireTime = 1F;
	}
}
