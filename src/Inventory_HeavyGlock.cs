/*
 * Defines the heavy glock as a gun item whose constructor fills inherited Inventory_Item fields
 * with its combat stats, accepted scopes, crafting recipe and usable tags. Its stats sit above the
 * plain pistol's: a clip of 9 instead of 7 and damage of 18 instead of 10, at the same 0.25 fire
 * time and 50 zoom.
 */
using UnityEngine;

public class Inventory_HeavyGlock : Inventory_Item {

	public Inventory_HeavyGlock() {
		ItemID = 187;
		ItemName = "Heavy glock";
		PluralName = "Heavy glock";
		ItemDescription = "High powered pistol."; // Item description
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/heavyGlock",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemGunTypeObject = InventoryItemGunType.HeavyGlock;
		MaxAmmoPerClip = 9;
		// Starts with a full clip, matching MaxAmmoPerClip of 9.
		CurrentAmmoInClip = 9;
		GunRangeZoom = 50.0f;
		fireTime = 0.25f;
		DamageAmount = 18;
		
		InventoryItemTypeObject = InventoryItemType.Gun;
		
		// Scopes allowed 
		ScopesAllowed.Add("Red dot scope");
		// Only two scope names are listed, so "4x scope" is absent here, unlike the rifle entries.
		ScopesAllowed.Add("Holographic scope");
		
		WeaponAnimationState = "ShootPistol";
		WeaponSecondaryAnimationState = "";
		secondaryFireTime = 1;
		animParam = 1.0f;
		
		ItemCraftable = true;
		CraftingTabType = "Weaponry";
		// Items Needed
		Inventory_SteelIngot inventoryObject = new Inventory_SteelIngot();
		// The recipe of 10 steel ingots and 1 wood log is the same for every gun in this set.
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
