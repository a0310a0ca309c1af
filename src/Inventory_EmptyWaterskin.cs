/*
 * Defines the Empty waterskin, a non-stackable, craftable Misc item whose constructor sets the
 * inherited item fields and builds its recipe.
 */
using UnityEngine;

public class Inventory_EmptyWaterskin : Inventory_Item
{
	
	public Inventory_EmptyWaterskin()
	{
		
		ItemID = 130;
		
		ItemName = "Empty waterskin";
		
		PluralName = "Empty waterskin";
		
		ItemDescription = "Good for carrying liquids.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Tools/waterskin", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		CurrentHealth = 0;
		
		isReusable = null;
		
		ItemConsumable = false;
		
		HungerHealAmount = 0;
		
		ItemDegradable = false;
		
		ItemMaxHealth = 5;
		
		ItemDegradableSecsPerDamage = 0;
		
		DamageAmount = 0;
		
		ItemWearable = false;
		
		ItemWornOn = string.Empty;
		
		ItemCraftable = true;
		
		CraftingTabType = "Misc";
		
		ExperienceGainAmount = 15;
		// The recipe entry is a fresh Inventory_AnimalHide whose ItemAmount of 3 is the quantity
		// required, so constructing a waterskin also runs the hide's constructor.
		Inventory_AnimalHide tempItem = new Inventory_AnimalHide();
		
		tempItem.ItemAmount = 3;
		ItemsNeededToCraft.Add(tempItem);
		
		WeaponAnimationState = string.Empty;
		
		WeaponSecondaryAnimationState = string.Empty;
		
		fireTime = 1F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
	}
	
	/// <summary>
	/// Keeps animParam at 1F, as set in the constructor.
	/// </summary>
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
