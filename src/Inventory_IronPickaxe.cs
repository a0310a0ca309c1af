/*
 * Defines the Iron pickaxe, a degradable wearable tool at full 8000 health, crafted in the Tools
 * tab from one pickaxe head and two logs. It is usable on the rock, building, Interactive, enemy
 * and OtherPlayer tags.
 */
using UnityEngine;

public class Inventory_IronPickaxe : Inventory_Item
{
	
	public Inventory_IronPickaxe()
	{
		
		ItemID = 23;
		
		ItemName = "Iron pickaxe";
		
		PluralName = "Iron pickaxes";
		
		ItemDescription = "Strong, hand made pickaxe.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironPickaxe", typeof(Texture2D));
		
		ExperienceGainAmount = 60;
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 8000;
		
		CurrentHealth = 8000;
		
		DamageAmount = 10;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		fireTime = 0.2F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("rock");
		
		TagsUsableWith.Add("BuildingFoundation");
		
		TagsUsableWith.Add("BuildingWood");
		
		TagsUsableWith.Add("Interactive");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// Each ingredient is a new instance holding its required count in ItemAmount, and its
		// constructor runs as part of this one.
		Inventory_IronPickaxeHead tempItem = new Inventory_IronPickaxeHead();
		
		tempItem.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_WoodLogs tempItem2 = new Inventory_WoodLogs();
		
		tempItem2.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem2);
		
		// This is set last, but every statement here is a plain assignment, so the order does not
		// change the result.
		fireStaminaCost = -10;
	}
	
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
