/*
 * Defines the Uzi as a gun item by filling inherited Inventory_Item fields in its constructor with
 * stats, accepted scopes, crafting recipe and usable tags. It has the smallest fireTime of the
 * guns here, 0.01 against the next lowest 0.1. It pairs that with the pistol's low damage of 10
 * and a 25-round clip.
 */
using UnityEngine;

public class Inventory_Uzi : Inventory_Item {

	public Inventory_Uzi() {
		ItemID = 172;
		ItemName = "Uzi";
		PluralName = "Uzi";
		ItemDescription = "Rapid firing uzi."; // Item description
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/uzi",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemGunTypeObject = InventoryItemGunType.Uzi;
		MaxAmmoPerClip = 25;
		// The clip starts full, equal to MaxAmmoPerClip of 25.
		CurrentAmmoInClip = 25;
		GunRangeZoom = 50.0f;
		fireTime = 0.01f;
		DamageAmount = 10;
		
		InventoryItemTypeObject = InventoryItemType.Gun;
		
		// Scopes allowed 
		ScopesAllowed.Add("Red dot scope");
		// Like the pistols, it lists only two scope names, leaving out "4x scope".
		ScopesAllowed.Add("Holographic scope");
		
		WeaponAnimationState = "ShootPistol";
		WeaponSecondaryAnimationState = "";
		secondaryFireTime = 1;
		animParam = 1.0f;
		
		ItemCraftable = true;
		CraftingTabType = "Weaponry";
		// Items Needed
		Inventory_SteelIngot inventoryObject = new Inventory_SteelIngot();
		// Overwriting ItemAmount makes the ingredient carry the required count of 10 steel ingots.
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
