using UnityEngine;

/// <summary>
/// Stone hammer is built from three stones plus two logs and lasts 3000 health.
/// </summary>
public class Inventory_StoneHammer : Inventory_Item
{
	
	public Inventory_StoneHammer()
	{
		
		ItemID = 205;
		
		ItemName = "Stone hammer";
		
		PluralName = "Stone hammers";
		
		ItemDescription = "A tool used on anvils.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/stoneHammer", typeof(Texture2D));
		
		ExperienceGainAmount = 40;
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		fireStaminaCost = -15;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 3000;
		
		CurrentHealth = 3000;
		
		DamageAmount = 5;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		// Shares the pickaxe's attack animation state.
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		// fireTime 1 against 0.2 on the pickaxes and hatchet.
		fireTime = 1F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
		
		// Only enemy and OtherPlayer tags, with none of the rock, tree or building tags the other
		// stone tools list.
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// Three stones and two wood logs per hammer.
		Inventory_Stone tempItem = new Inventory_Stone();
		
		tempItem.ItemAmount = 3;
		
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
