using UnityEngine;

/// <summary>
/// Lead ore is mined from lead rocks and smelted in a forge into one lead bar.
/// </summary>
public class Inventory_LeadOre : Inventory_Item
{
	
	public Inventory_LeadOre()
	{
		
		ItemID = 202;
		
		ItemName = "Lead ore";
		
		PluralName = "Lead ores";
		
		ItemDescription = "Used for smelting metals.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/leadOre", typeof(Texture2D));
		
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
		
		ItemAfterCooked = new Inventory_LeadBar();
		
		ItemAfterCooked.ItemAmount = 1;
	}
}
