/*
 * Defines the AKG gun item entirely through its constructor. The constructor fills inherited
 * fields with gun stats, the three scopes it accepts, a steel and wood recipe, and the tags it can
 * be used against. setAnimParam later resets animParam to the same constant the constructor sets.
 */
using UnityEngine;

public class Inventory_AKG : Inventory_Item {

	public Inventory_AKG ()
	{
		ItemID = 174;
		ItemName = "AKG";
		PluralName = "AKG";
		ItemDescription = "High powered assault rifle"; 
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load ("Images/Equippables/Guns/akg", typeof(Texture2D));	
		ItemIsStackable = false;					
		ItemAmount = 1;
		ExperienceGainAmount = 48;
		ItemConsumable = false;	
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = true;
		ItemWornOn = string.Empty;

		InventoryItemGunTypeObject = InventoryItemGunType.AKG;
		MaxAmmoPerClip = 30;
		// The clip starts full, matching MaxAmmoPerClip, so a newly built AKG holds 30 rounds.
		CurrentAmmoInClip = 30;
		GunRangeZoom = 40;
		fireTime = .2f;
		DamageAmount = 20;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Gun;
		ScopesAllowed.Add ("Red dot scope");
		ScopesAllowed.Add ("Holographic scope");
		ScopesAllowed.Add ("4x scope");

		WeaponAnimationState = "ShootPistol";
		WeaponSecondaryAnimationState = "";
		secondaryFireTime = 1;
		animParam = 1;

		// Crafting
		ItemCraftable = true;
		CraftingTabType = "Weaponry";
		// Each ingredient is its own item instance, and its ItemAmount carries the required count:
		// 10 steel ingots and 1 wood log.
		Inventory_SteelIngot neededSteel = new Inventory_SteelIngot ();
		neededSteel.ItemAmount = 10;
		Inventory_WoodLogs neededWood = new Inventory_WoodLogs ();
		neededWood.ItemAmount = 1;
		ItemsNeededToCraft.Add (neededSteel);
		ItemsNeededToCraft.Add (neededWood);

		TagsUsableWith.Add ("enemy");
		TagsUsableWith.Add ("OtherPlayer");
		TagsUsableWith.Add ("PlayerHead");
		InventoryItemRangeType = Inventory_Item.InventoryRangeType.Range;
	}

	/// <summary>
	/// Always sets 1, so unlike the empty-hand item this gun never picks -1.
	/// </summary>
	public override void setAnimParam()
	{
		animParam = 1;
	}
}
