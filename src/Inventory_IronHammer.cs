/*
 * Defines the Iron hammer, a degradable wearable tool that starts at its full 8000 health and is
 * crafted in the Tools tab from one iron hammer head and two logs.
 */
using UnityEngine;

public class Inventory_IronHammer : Inventory_Item
{
	
	public Inventory_IronHammer()
	{
		
		ItemID = 31;
		
		ItemName = "Iron hammer";
		
		PluralName = "Iron hammers";
		
		ItemDescription = "A tool used on anvils.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironHammer", typeof(Texture2D));
		
		ExperienceGainAmount = 60;
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		fireStaminaCost = -10;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 8000;
		
		CurrentHealth = 8000;
		
		DamageAmount = 10;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		fireTime = 1F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// Each ingredient is a new instance carrying its required quantity in ItemAmount. Building
		// it runs that item's own constructor too, so a recipe that led back to this type would
		// recurse without end.
		Inventory_IronHammerHead tempItem = new Inventory_IronHammerHead();
		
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
