/*
 * Defines the Iron machete, a degradable wearable weapon in the Weaponry tab with full 8000 health
 * and DamageAmount 20. Its only usable tags are enemy and OtherPlayer.
 */
using UnityEngine;

public class Inventory_IronMachete : Inventory_Item
{
	
	public Inventory_IronMachete()
	{
		
		ItemID = 67;
		
		ItemName = "Iron machete";
		
		PluralName = "Iron machetes";
		
		ItemDescription = "Strong, hand made machete.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/ironMachete", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 60;
		
		ItemConsumable = false;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 8000;
		
		CurrentHealth = 8000;
		
		DamageAmount = 20;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		// fireTime is 0.5F, against 0.2F on the iron hatchet and pickaxe.
		fireTime = 0.5F;
		
		secondaryFireTime = 1F;
		
		fireStaminaCost = -10;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Weaponry";
		// Unlike the hammers and hatchets, this recipe pairs the blade with one
		// Inventory_AnimalHide instead of logs. Each ItemAmount is the required quantity.
		Inventory_IronMacheteBlade tempItem = new Inventory_IronMacheteBlade();
		
		tempItem.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_AnimalHide tempItem2 = new Inventory_AnimalHide();
		
		tempItem2.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem2);
	}
	
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
