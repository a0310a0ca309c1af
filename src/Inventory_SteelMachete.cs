/*
 * Defines the Steel machete, a degradable Weaponry-tab weapon with 13000 health, DamageAmount 35
 * and fireStaminaCost -5. It is usable on the enemy and OtherPlayer tags and crafted from one
 * steel machete blade and one animal hide.
 */
using UnityEngine;

public class Inventory_SteelMachete : Inventory_Item
{
	
	public Inventory_SteelMachete()
	{
		
		ItemID = 68;
		
		ItemName = "Steel machete";
		
		PluralName = "Steel machetes";
		
		ItemDescription = "Stronger, hand made machete.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/steelMachete", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 80;
		
		ItemConsumable = false;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 13000;
		
		// It starts at full health, equal to ItemMaxHealth.
		CurrentHealth = 13000;
		
		DamageAmount = 35;
		
		fireStaminaCost = -5;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		// fireTime matches the iron machete's 0.5F.
		fireTime = 0.5F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Weaponry";
		// The blade's constructor runs here and creates its own recipe of five steel ingots.
		Inventory_SteelMacheteBlade tempItem = new Inventory_SteelMacheteBlade();
		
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
