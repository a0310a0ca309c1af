/*
 * Defines the Iron Hatchet, a degradable wearable tool at full 8000 health, crafted in the Tools
 * tab from one hatchet head and two logs. Its primary animation state is AttackingSword with
 * fireTime 0.2F, and its secondary is Kicking with secondaryFireTime 1F.
 */
using UnityEngine;

public class Inventory_IronHatchet : Inventory_Item
{
	
	public Inventory_IronHatchet()
	{
		
		ItemID = 5;
		
		ItemName = "Iron Hatchet";
		
		PluralName = "Iron Hatchets";
		
		ItemDescription = "Strong and gets the job done.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironHatchet", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 60;
		
		ItemConsumable = false;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 8000;
		
		CurrentHealth = 8000;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// Ingredients are new instances whose ItemAmount is the quantity needed.
		Inventory_IronHatchetHead tempItem = new Inventory_IronHatchetHead();
		
		tempItem.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_WoodLogs tempItem2 = new Inventory_WoodLogs();
		
		tempItem2.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem2);
		
		WeaponAnimationState = "AttackingSword";
		
		WeaponSecondaryAnimationState = "Kicking";
		
		fireTime = 0.2F;
		
		secondaryFireTime = 1F;
		
		fireStaminaCost = -10;
		
		DamageAmount = 10;
		
		animParam = 1F;
		
		// Seven tags are added here, the same set the Steel Hatchet adds in a different order.
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("tree");
		
		TagsUsableWith.Add("cactus");
		
		TagsUsableWith.Add("BuildingFoundation");
		
		TagsUsableWith.Add("BuildingWood");
		
		TagsUsableWith.Add("Interactive");
		
		TagsUsableWith.Add("OtherPlayer");
	}
	
	/// <summary>
	/// Keeps animParam at 1F.
	/// </summary>
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
