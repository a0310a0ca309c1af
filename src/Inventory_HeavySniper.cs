/*
 * Defines the heavy sniper as a gun item by setting inherited Inventory_Item fields in its
 * constructor, including stats, accepted scopes, crafting recipe and usable tags. Apart from its
 * ID, names, texture and gun type, it matches the hunting rifle in every value except
 * DamageAmount. That gives it the same clip of 7, zoom of 40, fire time of 1 and ShootRifle
 * animation state.
 */
using UnityEngine;

public class Inventory_HeavySniper : Inventory_Item {

	public Inventory_HeavySniper() {
		ItemID = 186;
		ItemName = "Heavy sniper";
		PluralName = "Heavy sniper";
		ItemDescription = "Powerful sniper rifle."; // Item description
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/heavySniper",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemGunTypeObject = InventoryItemGunType.HeavySniper;
		MaxAmmoPerClip = 7;
		// The clip starts full, equal to MaxAmmoPerClip of 7.
		CurrentAmmoInClip = 7;
		GunRangeZoom = 40.0f;
		fireTime = 1;
		// Damage is 60, against the hunting rifle's 40 with otherwise identical firing values.
		DamageAmount = 60;
		
		InventoryItemTypeObject = InventoryItemType.Gun;
		
		// Scopes allowed 
		ScopesAllowed.Add("Red dot scope");
		ScopesAllowed.Add("Holographic scope");
		// All three scope names are accepted, matching the ItemName strings of the scope items.
		ScopesAllowed.Add("4x scope");
		
		WeaponAnimationState = "ShootRifle";
		WeaponSecondaryAnimationState = "";
		secondaryFireTime = 1;
		animParam = 1.0f;
		
		ItemCraftable = true;
		CraftingTabType = "Weaponry";
		// Items Needed
		Inventory_SteelIngot inventoryObject = new Inventory_SteelIngot();
		// Overwriting ItemAmount on the fresh ingredient makes it carry the required count of 10.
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
