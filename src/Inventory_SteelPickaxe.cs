using UnityEngine;

/// <summary>
/// Steel pickaxe mines every rock, obsidian included; made from one steel pickaxe head and two logs.
/// </summary>
public class Inventory_SteelPickaxe : Inventory_Item
{
	
	public Inventory_SteelPickaxe()
	{
		
		ItemID = 204;
		
		ItemName = "Steel pickaxe";
		
		PluralName = "Steel pickaxes";
		
		ItemDescription = "Stronger, hand made pickaxe.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/steelPickaxe", typeof(Texture2D));
		
		ExperienceGainAmount = 80;
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		fireStaminaCost = -5;
		
		ItemDegradable = true;
		
		// 13000 health against 3000 on the stone tools, with DamageAmount 20 against 5.
		ItemMaxHealth = 13000;
		
		CurrentHealth = 13000;
		
		DamageAmount = 20;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		fireTime = 0.2F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
		
		// Same tags as the stone pickaxe: rock, but no tree or cactus.
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("rock");
		
		TagsUsableWith.Add("BuildingFoundation");
		
		TagsUsableWith.Add("BuildingWood");
		
		TagsUsableWith.Add("Interactive");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// One steel pickaxe head and two wood logs per pickaxe.
		Inventory_SteelPickaxeHead tempItem = new Inventory_SteelPickaxeHead();
		
		tempItem.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_WoodLogs tempItem2 = new Inventory_WoodLogs();
		
		tempItem2.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem2);
	}
	
	/// <summary>
	/// Puts animParam back to 1, the constructor's value.
	/// </summary>
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
