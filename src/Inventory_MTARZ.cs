/*
 * Defines the MTARZ assault rifle as a gun item whose constructor sets inherited Inventory_Item
 * fields for stats, accepted scopes, crafting recipe and usable tags. Compared with the M169A it
 * keeps damage at 20 but has a smaller clip, 25 against 30. It also has a smaller fireTime, 0.1
 * against 0.2, and a wider zoom value, 40 against 35.
 */
using UnityEngine;

public class Inventory_MTARZ : Inventory_Item {

	public Inventory_MTARZ() {
		ItemID = 185;
		ItemName = "MTARZ";
		PluralName = "MTARZ";
		ItemDescription = "High fire rate, assault rifle."; // Item description
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Guns/MTARZ",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemGunTypeObject = InventoryItemGunType.MTARZ;
		
		// Scopes allowed 
		ScopesAllowed.Add("Red dot scope");
		ScopesAllowed.Add("Holographic scope");
		// All three scope names are accepted, matching the scope items' ItemName strings.
		ScopesAllowed.Add("4x scope");
		
		MaxAmmoPerClip = 25;
		// The clip starts full, equal to MaxAmmoPerClip of 25.
		CurrentAmmoInClip = 25;
		GunRangeZoom = 40.0f;
		fireTime = 0.1f;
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
		// The ingredient's ItemAmount is overwritten to 10 after construction, so it stands for
		// the required count rather than a single unit.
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
