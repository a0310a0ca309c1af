/*
 * Defines the UMP submachine gun as a gun item whose constructor sets inherited Inventory_Item
 * fields for stats, accepted scopes, crafting recipe and usable tags. It has a 30-round clip and a
 * fireTime of 0.1, shared with the MTARZ. Its damage of 15 falls between the pistol's 10 and the
 * assault rifles' 20.
 */
using UnityEngine;

public class Inventory_UMPSub : Inventory_Item {

	public Inventory_UMPSub() {
		ItemID = 173;
		ItemName = "UMP Sub";
		PluralName = "UMP Sub";
		ItemDescription = "High fire rate, sub UMP."; // Item description
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/umpSub",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemGunTypeObject = InventoryItemGunType.UMP;
		
		// Scopes allowed 
		ScopesAllowed.Add("Red dot scope");
		ScopesAllowed.Add("Holographic scope");
		// Accepts all three scope names, each spelled like a scope item's ItemName.
		ScopesAllowed.Add("4x scope");
		
		MaxAmmoPerClip = 30;
		// The clip starts full, equal to MaxAmmoPerClip of 30.
		CurrentAmmoInClip = 30;
		GunRangeZoom = 40.0f;
		fireTime = 0.1f;
		DamageAmount = 15;
		
		InventoryItemTypeObject = InventoryItemType.Gun;
		
		WeaponAnimationState = "ShootPistol";
		WeaponSecondaryAnimationState = "";
		secondaryFireTime = 1;
		animParam = 1.0f;
		
		ItemCraftable = true;
		CraftingTabType = "Weaponry";
		// Items Needed
		Inventory_SteelIngot inventoryObject = new Inventory_SteelIngot();
		// ItemAmount on the ingredient is replaced after construction, so the entry stands for 10
		// ingots rather than one.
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
