using UnityEngine;

/// <summary>
/// Stone hatchet combines four stones and two logs; it cuts trees, cactus and building pieces.
/// </summary>
public class Inventory_StoneHatchet : Inventory_Item
{
	
	public Inventory_StoneHatchet()
	{
		
		ItemID = 206;
		
		ItemName = "Stone hatchet";
		
		PluralName = "Stone hatchets";
		
		ItemDescription = "Simple, but gets the job done.";
		
		ItemMainUsageButton = string.Empty;
		
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/stoneHatchet", typeof(Texture2D));
		
		ExperienceGainAmount = 40;
		
		ItemIsStackable = false;
		
		ItemAmount = 1;
		
		ItemConsumable = false;
		
		fireStaminaCost = -15;
		
		ItemDegradable = true;
		
		ItemMaxHealth = 3000;
		
		CurrentHealth = 3000;
		
		DamageAmount = 5;
		
		ItemWearable = true;
		
		ItemWornOn = string.Empty;
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		// Sword swing, and the only tool here with a secondary animation state, Kicking.
		WeaponAnimationState = "AttackingSword";
		
		WeaponSecondaryAnimationState = "Kicking";
		
		// Same 0.2 fireTime as the pickaxes; the hammer and torch use 1.
		fireTime = 0.2F;
		
		secondaryFireTime = 1F;
		
		animParam = 1F;
		
		TagsUsableWith.Add("enemy");
		
		// tree and cactus are listed and rock is not, the reverse of the pickaxes.
		TagsUsableWith.Add("tree");
		
		TagsUsableWith.Add("cactus");
		
		TagsUsableWith.Add("BuildingFoundation");
		
		TagsUsableWith.Add("BuildingWood");
		
		TagsUsableWith.Add("Interactive");
		
		TagsUsableWith.Add("OtherPlayer");
		
		ItemCraftable = true;
		
		CraftingTabType = "Tools";
		// Four stones and two wood logs per hatchet; the stone pickaxe takes five.
		Inventory_Stone tempItem = new Inventory_Stone();
		
		tempItem.ItemAmount = 4;
		
		ItemsNeededToCraft.Add(tempItem);
		Inventory_WoodLogs tempItem2 = new Inventory_WoodLogs();
		
		tempItem2.ItemAmount = 2;
		
		ItemsNeededToCraft.Add(tempItem2);
	}
	
	public override void setAnimParam()
	{
		animParam = 1F;
	}
}
