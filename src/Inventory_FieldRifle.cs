/*
 * Defines the hunting rifle as a gun item by filling inherited Inventory_Item fields in its
 * constructor. These cover clip size, damage, zoom and fire time, the scope names it accepts, its
 * crafting recipe and the tags it can be used on. setAnimParam later sets animParam back to the
 * same 1.0f the constructor gives it.
 */
using UnityEngine;

public class Inventory_FieldRifle : Inventory_Item {

	public Inventory_FieldRifle() {
		ItemID = 169;
		ItemName = "Hunting rifle";
		PluralName = "Hunting rifle";
		ItemDescription = "Traditional rifle."; // Item description
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/FieldRifle",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemGunTypeObject = InventoryItemGunType.Rifle;
		MaxAmmoPerClip = 7;
		// The clip starts full, equal to MaxAmmoPerClip of 7.
		CurrentAmmoInClip = 7;
		GunRangeZoom = 40.0f;
		fireTime = 1;
		DamageAmount = 40;
		
		InventoryItemTypeObject = InventoryItemType.Gun;
		
		// Scopes allowed 
		ScopesAllowed.Add("Red dot scope");
		ScopesAllowed.Add("Holographic scope");
		// These strings are spelled the same as the ItemName values of the red dot, holographic
		// and 4x scope items.
		ScopesAllowed.Add("4x scope");
		
		WeaponAnimationState = "ShootRifle";
		WeaponSecondaryAnimationState = "";
		secondaryFireTime = 1;
		animParam = 1.0f;
		
		ItemCraftable = true;
		CraftingTabType = "Weaponry";
		// Items Needed
		Inventory_SteelIngot inventoryObject = new Inventory_SteelIngot();
		// The ingredient's own ItemAmount is overwritten after construction, so the recipe reads
		// as 10 steel ingots plus 1 wood log.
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
