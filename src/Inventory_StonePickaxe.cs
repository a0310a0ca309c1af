using UnityEngine;

/// <summary>
/// Stone pickaxe mines rocks and damages buildings; made from five stones and two logs.
/// </summary>
public class Inventory_StonePickaxe : Inventory_Item
{
	
	public Inventory_StonePickaxe()
	{
		
		ItemID = 207;
		
		ItemName = "Stone pickaxe";
		
		PluralName = "Stone pickaxes";
		
		ItemDescription = "Simple, hand made pickaxe.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/stonePickaxe", typeof(Texture2D));
		
		ExperienceGainAmount = 40;
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		// Stamina cost -15, three times the steel pickaxe's -5.
		fireStaminaCost = -15;
		
		ItemDegradable = true;
		
		// 3000 health and DamageAmount 5, against 13000 and 20 on the steel pickaxe.
		ItemMaxHealth = 3000;
		
		CurrentHealth = 3000;
		
		DamageAmount = 5;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		fireTime = 0.2F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		// Same tag list as the steel pickaxe, so the two differ in stats, names and recipe.
		TagsUsableWith.Add("rock");
		
		TagsUsableWith.Add("BuildingFoundation");
		
		TagsUsableWith.Add("BuildingWood");
		
		TagsUsableWith.Add("Interactive");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// Five stones and two wood logs per pickaxe.
		Inventory_Stone tempItem = new Inventory_Stone();
		
		tempItem.ItemAmount = 5;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_WoodLogs tempItem2 = new Inventory_WoodLogs();
		
		tempItem2.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem2);
	}
	
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
