/*
 * Holds the data for one inventory item as public, mutable fields with defaults. The fields cover
 * identity and display text, stacking and consumption values, type and slot enums, durability,
 * crafting recipe, attachment tags, and gun clip and firing timings. Nothing in the class reads or
 * enforces these fields. Its only behaviour is the virtual setAnimParam, which is empty here.
 * Fields such as ItemAfterCooked, isReusable and ItemsNeededToCraft link an item to other item
 * instances.
 */
using System.Collections.Generic;
using UnityEngine;

public class Inventory_Item {
    public enum InventoryItemType { None, Gun, ConsumableFood, ConsumableDrink, Tool, Deployable, Smeltable,Bow,Clothing, FirstAid, Painkillers, Empty }
    public enum InventoryItemGunType { None, Rifle, Pistol,Uzi,AKG,UMP,M169A,HeavyGlock,MTARZ,HeavySniper }
    public enum InventoryRangeType { Melee, Range }
    public enum InventoryClothingType { Male,Female}
    public enum InventoryClothingSlot { None,Head,Mask,Torso,Pants,Shoes,Vest}
    public enum InventoryLootToolType { None, Sharp, Saw, Knife, Shovel, FishingRod }
    public enum InventoryAmmoType { None, Arrow, Bullet }
    public int ItemID = -1;
    public string ItemName = "ItemName";
    public string PluralName = "ItemNames";
    public string ShortName = string.Empty;
    public string ItemDescription = "ItemDescription";
    public string ItemMainUsageButton = "ItemUseText";
    // Values:
    public Texture2D ItemTexture;
    public bool ItemIsStackable;
    public int ItemAmount;
    public bool ItemDegradable;
    public int ItemDegradableSecsPerDamage;
    public bool ItemConsumable;
    public int HungerHealAmount;
    public int ExperienceGainAmount;

    public float TimeToUse;

    public bool ItemWearable;

    public bool ItemCraftable;
    public string CraftingTabType;
    public float TimeToCook;
    /// <summary>
    /// Holds a reference to another item object and is null unless assigned, so items that share it
    /// point at the same instance.
    /// </summary>
    public Inventory_Item ItemAfterCooked;
    public bool CanStoreItems;
    // itemTypes
    public InventoryItemType InventoryItemTypeObject;
    public InventoryItemGunType InventoryItemGunTypeObject;
    public InventoryRangeType InventoryItemRangeType;
    public InventoryClothingType InventoryClothingItemType;
    public InventoryClothingSlot InventoryClothingItemSlot;
    public bool DoesHideHairWhenWorn;
    public InventoryLootToolType InventoryItemLootToolType;
    public InventoryAmmoType ItemAmmoType;
    // Durability
    public int ItemMaxHealth = 100;
    /// <summary>
    /// CurrentHealth and ItemMaxHealth both start at 100, but nothing here keeps CurrentHealth
    /// within 0 to ItemMaxHealth, so callers must clamp it.
    /// </summary>
    public int CurrentHealth = 100;
    public int UsesLeft = 1;
    public string ItemWornOn = string.Empty;
    public int DamageAmount = 5;
    // Crafting
    public float CraftTimePer = 1;
    /// <summary>
    /// Each new item gets its own empty list, so ingredients added to one item's recipe never
    /// appear on another item.
    /// </summary>
    public List<Inventory_Item> ItemsNeededToCraft = new List<Inventory_Item>();
    public int AmountCrafted = 1;
    public bool DoesDeductWhenCrafted = true;

    // Attachments
    public List<string> TagsUsableWith = new List<string>();
    public List<string> ScopesAllowed = new List<string>(); // is a list
    public string CurrentScopeAttached = string.Empty; // only once

    // Guns
    public int CurrentAmmoInClip = -1;
    public int MaxAmmoPerClip = -1;
    public float GunRangeZoom = 60;
    public bool isCookable;
    public bool isTakeable;
    /// <summary>
    /// Despite its bool-style name, this field holds an item reference and is null by default.
    /// </summary>
    public Inventory_Item isReusable;
    public bool IsDestroyableInsteadOfTaking;
    public bool IsFeedableToAnimals;
    public bool CanWearVestTooWithThis = true;
    public List<string> PositiveEffects = new List<string>();
    public List<string> NegativeEffects = new List<string>();

    public float animParam;

    // Animation StateName

    public string WeaponAnimationState = "Idle";
    public string WeaponSecondaryAnimationState = "Idle";

    public float fireTime = 0.5f;
    public float secondaryFireTime = 0.5f;
    public int fireStaminaCost = -10;

    /// <summary>
    /// The base version does nothing, so animParam keeps its value unless an override changes it.
    /// </summary>
    public virtual void setAnimParam() {
    }
}
