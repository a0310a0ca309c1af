/*
 * Defines the basic pistol as a gun item by filling inherited Inventory_Item fields in its
 * constructor with stats, accepted scopes, crafting recipe and usable tags. Its 10 damage is the
 * lowest among the guns here, shared with the Uzi. The heavy glock keeps its 0.25 fire time and 50
 * zoom but raises the clip to 9 and damage to 18.
 */
using UnityEngine;

public class Inventory_Pistol : Inventory_Item {

	public Inventory_Pistol() {
		ItemID = 171;
		ItemName = "Pistol";
		PluralName = "Pistol";
		ItemDescription = "Traditional 9mm pistol."; // Item description
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/pistol",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemGunTypeObject = InventoryItemGunType.Pistol;
		MaxAmmoPerClip = 7;
		// The clip starts full at 7, equal to MaxAmmoPerClip.
		CurrentAmmoInClip = 7;
		GunRangeZoom = 50.0f;
		fireTime = 0.25f;
		DamageAmount = 10;
		
		InventoryItemTypeObject = InventoryItemType.Gun;
		
		// Scopes allowed 
		ScopesAllowed.Add("Red dot scope");
		// Only the red dot and holographic names are listed, so the 4x scope is not accepted.
		ScopesAllowed.Add("Holographic scope");
		
		WeaponAnimationState = "ShootPistol";
		WeaponSecondaryAnimationState = "";
		secondaryFireTime = 1;
		animParam = 1.0f;
		
		ItemCraftable = true;
		CraftingTabType = "Weaponry";
		// Items Needed
		Inventory_SteelIngot inventoryObject = new Inventory_SteelIngot();
		// The recipe of 10 steel ingots and 1 wood log matches every other gun in this set.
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
