using UnityEngine;

/// <summary>
/// Iron ore is mined from iron rocks and smelted in a forge into one iron ingot.
/// </summary>
public class Inventory_IronOre : Inventory_Item
{
	
	public Inventory_IronOre()
	{
		
		ItemID = 199;
		
		ItemName = "Iron ore";
		
		PluralName = "Iron ores";
		
		ItemDescription = "Used for smelting metals.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironOre", typeof(Texture2D));
		
		ItemIsStackable = true;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 10;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Smeltable;
		
		TagsUsableWith.Add("forge");
		
		TimeToCook = 10.0F;
		
		ItemAfterCooked = new Inventory_IronIngot();
		
		ItemAfterCooked.ItemAmount = 1;
	}
}
