/*
 * Defines the M169A assault rifle as a gun item whose constructor sets inherited Inventory_Item
 * fields for stats, accepted scopes, crafting recipe and usable tags. It fills ScopesAllowed
 * before the ammo values. It has a 30-round clip, a 0.2 fire time and 20 damage, and plays the
 * ShootPistol animation state.
 */
using UnityEngine;

public class Inventory_M169A : Inventory_Item {

	public Inventory_M169A() {
		ItemID = 184;
		ItemName = "M169A";
		PluralName = "M169A";
		ItemDescription = "High powered assault rifle."; // Item description
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/M169A",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemGunTypeObject = InventoryItemGunType.M169A;
		
		// Scopes allowed 
		ScopesAllowed.Add("Red dot scope");
		ScopesAllowed.Add("Holographic scope");
		// Accepts all three scope names, each spelled like a scope item's ItemName.
		ScopesAllowed.Add("4x scope");
		
		MaxAmmoPerClip = 30;
		// The clip starts full at 30, equal to MaxAmmoPerClip.
		CurrentAmmoInClip = 30;
		GunRangeZoom = 35.0f;
		fireTime = 0.2f;
		// Damage matches the MTARZ's 20, while its fireTime of 0.2 is twice the MTARZ's 0.1.
		DamageAmount = 20;
		
		InventoryItemTypeObject = InventoryItemType.Gun;
		
		WeaponAnimationState = "ShootPistol";
		WeaponSecondaryAnimationState = "";
		secondaryFireTime = 1;
		animParam = 1.0f;
		
		ItemCraftable = true;
		CraftingTabType = "Weaponry";
		// Items Needed
		Inventory_SteelIngot inventoryObject = new Inventory_SteelIngot();
		// ItemAmount on the ingredient instance is replaced after construction so it carries the
		// required count of 10 ingots.
		inventoryObject.ItemAmount = 10;
		ItemsNeededToCraft.Add(inventoryObject);
		Inventory_WoodLogs ItemNeededWoodLog = new Inventory_WoodLogs();
		ItemNeededWoodLog.ItemAmount = 1;
		ItemsNeededToCraft.Add(ItemNeededWoodLog);
		
		// Tags this item will use on
		TagsUsableWith.Add("enemy");
		TagsUsableWith.Add("OtherPlayer");
		TagsUsableWith.Add("PlayerHead");
		
		InventoryItemRangeType = InventoryRangeType.Range;
		
	}
	
	
	//	Set the specific animation speed for the item
	public override void setAnimParam() {
		animParam = 1.0f;
	}
}
