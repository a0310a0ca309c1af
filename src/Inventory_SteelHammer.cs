/*
 * Defines the Steel hammer, the steel counterpart of the iron hammer. It has 13000 health instead
 * of 8000, DamageAmount 20 instead of 10 and fireStaminaCost -5 instead of -10, and is crafted
 * from one Inventory_SteelHammerHead and two logs.
 */
using UnityEngine;

public class Inventory_SteelHammer : Inventory_Item
{
	
	public Inventory_SteelHammer()
	{
		
		ItemID = 60;
		
		ItemName = "Steel hammer";
		
		PluralName = "Steel hammers";
		
		ItemDescription = "A tool used on anvils.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/steelHammer", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 80;
		
		ItemConsumable = false;
		
		fireStaminaCost = -5;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 13000;
		
		CurrentHealth = 13000;
		
		DamageAmount = 20;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		// fireTime is 0.2F, where the iron hammer uses 1F.
		fireTime = 0.2F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// Building the head runs its constructor, which in turn builds an Inventory_SteelIngot, so
		// one hammer constructs a chain of recipe instances.
		Inventory_SteelHammerHead tempItem = new Inventory_SteelHammerHead();
		
		tempItem.ItemAmount = 1;
		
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
