/*
 * Defines the Steel Hatchet, which matches the Iron Hatchet's animation states, fire times and
 * seven usable tags. It differs in having 13000 health, DamageAmount 20 and fireStaminaCost -5,
 * and is crafted from one steel hatchet head and two logs in the Tools tab.
 */
using UnityEngine;

public class Inventory_SteelHatchet : Inventory_Item
{
	
	public Inventory_SteelHatchet()
	{
		
		ItemID = 63;
		
		ItemName = "Steel Hatchet";
		
		PluralName = "Steel Hatchets";
		
		ItemDescription = "Stronger and gets the job done.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironHatchet", typeof(Texture2D));
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ExperienceGainAmount = 80;
		
		ItemConsumable = false;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 13000;
		
		// CurrentHealth starts equal to ItemMaxHealth, so a new hatchet is at full durability.
		CurrentHealth = 13000;
		
		fireStaminaCost = -5;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// Constructing the head also constructs the two Inventory_SteelIngot it requires, so
		// creating one hatchet builds its whole ingredient tree.
		Inventory_SteelHatchetHead tempItem = new Inventory_SteelHatchetHead();
		
		tempItem.ItemAmount = 1;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_WoodLogs tempItem2 = new Inventory_WoodLogs();
		
		tempItem2.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem2);
		
		WeaponAnimationState = "AttackingSword";
		
		WeaponSecondaryAnimationState = "Kicking";
		
		fireTime = 0.2F;
		
		secondaryFireTime = 1F;
		
		DamageAmount = 20;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		TagsUsableWith.Add("cactus");
		
		TagsUsableWith.Add("tree");
		
		TagsUsableWith.Add("BuildingFoundation");
		
		TagsUsableWith.Add("BuildingWood");
		
		TagsUsableWith.Add("Interactive");
		
		TagsUsableWith.Add("OtherPlayer");
	}
	
	/// <summary>
	/// Keeps animParam at 1F.
	/// </summary>
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
