/*
 * Defines the Club item by filling the fields it inherits from Inventory_Item. The constructor
 * body runs after the base constructor, so these values override any base defaults. The club is a
 * non-stackable, non-degradable wearable tool with no recipe.
 */
using UnityEngine;

public class Inventory_Club : Inventory_Item
{
	
	public Inventory_Club()
	{
		
		ItemID = 82;
		
		ItemName = "Club";
		
		PluralName = "Clubs";
		
		ItemDescription = "A simple club.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/WoodenClub", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 0;
		
		CurrentHealth = 0;
		
		DamageAmount = 25;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		WeaponAnimationState = "AttackingPickaxe";
		
		WeaponSecondaryAnimationState = string.Empty;
		
		fireTime = 1F;
		
		secondaryFireTime = 1F;
		
		fireStaminaCost = -25;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("tree");
		
		TagsUsableWith.Add("rock");
	}
	
	/// <summary>
	/// Resets animParam to 1F, the same value the constructor sets.
	/// </summary>
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
