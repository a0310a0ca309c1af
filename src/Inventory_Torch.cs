using UnityEngine;

/// <summary>
/// Handheld torch that burns down while held: 20 health every 6 seconds of its 2000.
/// </summary>
public class Inventory_Torch : Inventory_Item
{
	
	public Inventory_Torch()
	{
		
		ItemID = 208;
		
		ItemName = "Torch";
		
		PluralName = "Torches";
		
		ItemDescription = "A handheld torch.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/torch", typeof(Texture2D));
		
		ExperienceGainAmount = 10;
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		fireStaminaCost = -10;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 2000;
		
		CurrentHealth = 2000;
		
		// One damage tick every 6 seconds; if each tick takes 20, a full 2000 lasts 100 ticks,
		// which is 600 seconds.
		ItemDegradableSecsPerDamage = 6;
		
		DamageAmount = 5;
		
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
		
		// Crafted on the Miscellaneous tab, not Tools, though its item type is Tool.
		CraftingTabType = "Miscellaneous";
		// Two wooden sticks and one coal per torch.
		Inventory_WoodenStick tempItem = new Inventory_WoodenStick();
		
		tempItem.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_Coal tempItem2 = new Inventory_Coal();
		
		tempItem2.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem2);
	}
	
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
