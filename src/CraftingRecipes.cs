/*
 * Builds the list of craftable items for a crafting category and works out how many of each the
 * player's inventory can pay for, and separately removes a recipe's ingredients from the
 * inventory. GetCraftableItems creates each recipe item in a fixed order and sets its ItemAmount
 * from GetQuantityCanCraft, which reads ingredient totals through InventoryItemFunctions.
 * DeductItemRecipeFromInventory scales each ingredient by the number being crafted and removes it,
 * and skips all of this in creative mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class CraftingRecipes : MonoBehaviour {
	
	/// <summary>
	/// Any category string not matched below gives an empty list; matching is exact and
	/// case-sensitive. ItemAmount on each returned item holds the craftable count, not a stack
	/// size, and can be 0 or -1 as GetQuantityCanCraft returns them.
	/// </summary>
	public static List<Inventory_Item> GetCraftableItems(string _category) {
		List<Inventory_Item> returnItems = new List<Inventory_Item>();
		// Read from the MultiplayerMemory on the object named MEMORY; only the misc category uses
		// it.
		bool isOnline = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline;
		if (_category == "tools") {
			// Stone Hammer
			Inventory_StoneHammer newStoneHammer = new Inventory_StoneHammer();
			// The count is computed on a second new instance, not on the item that is returned.
			newStoneHammer.ItemAmount = GetQuantityCanCraft(new Inventory_StoneHammer());
			returnItems.Add(newStoneHammer);
			// Iron Hammer
			Inventory_IronHammer newIronHammer = new Inventory_IronHammer();
			newIronHammer.ItemAmount = GetQuantityCanCraft(new Inventory_IronHammer());
			returnItems.Add(newIronHammer);
			// Steel Hammer
			Inventory_SteelHammer newSteelHammer = new Inventory_SteelHammer();
			newSteelHammer.ItemAmount = GetQuantityCanCraft(new Inventory_SteelHammer());
			returnItems.Add(newSteelHammer);
			// Stone Hatchet
			Inventory_StoneHatchet newStoneHatchet = new Inventory_StoneHatchet();
			newStoneHatchet.ItemAmount = GetQuantityCanCraft(new Inventory_StoneHatchet());
			returnItems.Add(newStoneHatchet);
			// Iron Hatchet
			Inventory_IronHatchet newIronHatchet = new Inventory_IronHatchet();
			newIronHatchet.ItemAmount = GetQuantityCanCraft(new Inventory_IronHatchet());
			returnItems.Add(newIronHatchet);
			// Steel Hatchet
			Inventory_SteelHatchet newSteelHatchet = new Inventory_SteelHatchet();
			newSteelHatchet.ItemAmount = GetQuantityCanCraft(new Inventory_SteelHatchet());
			returnItems.Add(newSteelHatchet);
			// Stone Pickaxe
			Inventory_StonePickaxe newStonePickaxe = new Inventory_StonePickaxe();
			newStonePickaxe.ItemAmount = GetQuantityCanCraft(new Inventory_StonePickaxe());
			returnItems.Add(newStonePickaxe);
			// Iron Pickaxe
			Inventory_IronPickaxe newIronPickaxe = new Inventory_IronPickaxe();
			newIronPickaxe.ItemAmount = GetQuantityCanCraft(new Inventory_IronPickaxe());
			returnItems.Add(newIronPickaxe);
			// Steel Pickaxe
			Inventory_SteelPickaxe newSteelPickaxe = new Inventory_SteelPickaxe();
			newSteelPickaxe.ItemAmount = GetQuantityCanCraft(new Inventory_SteelPickaxe());
			returnItems.Add(newSteelPickaxe);
		} else if (_category == "misc") {
			// Bandage, bed and wooden bucket are offered only when not playing online; the other
			// misc items are listed in both modes.
			if (!isOnline) {
				// Bandage
				Inventory_Bandage newBandage = new Inventory_Bandage();
				newBandage.ItemAmount = GetQuantityCanCraft(new Inventory_Bandage());
				returnItems.Add(newBandage);
				// Bed
				Inventory_Bed newBed = new Inventory_Bed();
				newBed.ItemAmount = GetQuantityCanCraft(new Inventory_Bed());
				returnItems.Add(newBed);
				// Wooden Bucket
				Inventory_WoodenBucket newWoodenBucket = new Inventory_WoodenBucket();
				newWoodenBucket.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenBucket());
				returnItems.Add(newWoodenBucket);
			}
			// Torch
			Inventory_Torch newTorch = new Inventory_Torch();
			newTorch.ItemAmount = GetQuantityCanCraft(new Inventory_Torch());
			returnItems.Add(newTorch);
			// Tiki Torch
			Inventory_TikiTorch newTikiTorch = new Inventory_TikiTorch();
			newTikiTorch.ItemAmount = GetQuantityCanCraft(new Inventory_TikiTorch());
			returnItems.Add(newTikiTorch);
			// Firepit
			Inventory_Firepit newFirepit = new Inventory_Firepit();
			newFirepit.ItemAmount = GetQuantityCanCraft(new Inventory_Firepit());
			returnItems.Add(newFirepit);
			// Forge
			Inventory_Forge newForge = new Inventory_Forge();
			newForge.ItemAmount = GetQuantityCanCraft(new Inventory_Forge());
			returnItems.Add(newForge);
			// Water Well
			Inventory_WaterWell newWaterWell = new Inventory_WaterWell();
			newWaterWell.ItemAmount = GetQuantityCanCraft(new Inventory_WaterWell());
			returnItems.Add(newWaterWell);
			// Anvil
			Inventory_Anvil newAnvil = new Inventory_Anvil();
			newAnvil.ItemAmount = GetQuantityCanCraft(new Inventory_Anvil());
			returnItems.Add(newAnvil);
		} else if (_category == "building") {
			// WoodenFoundation
			Inventory_WoodenFoundation newWoodenFoundation = new Inventory_WoodenFoundation();
			newWoodenFoundation.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenFoundation());
			returnItems.Add(newWoodenFoundation);
			// WoodenPanel
			Inventory_WoodenPanel newWoodenPanel = new Inventory_WoodenPanel();
			newWoodenPanel.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenPanel());
			returnItems.Add(newWoodenPanel);
			// WoodenWall
			Inventory_WoodenWall newWoodenWall = new Inventory_WoodenWall();
			newWoodenWall.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenWall());
			returnItems.Add(newWoodenWall);
			// WoodenLowWall
			Inventory_WoodenLowWall newWoodenLowWall = new Inventory_WoodenLowWall();
			newWoodenLowWall.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenLowWall());
			returnItems.Add(newWoodenLowWall);
			// WoodenDoor
			Inventory_WoodenDoor newWoodenDoor = new Inventory_WoodenDoor();
			newWoodenDoor.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenDoor());
			returnItems.Add(newWoodenDoor);
			// WoodenDoorWall
			Inventory_WoodenDoorWall newWoodenDoorWall = new Inventory_WoodenDoorWall();
			newWoodenDoorWall.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenDoorWall());
			returnItems.Add(newWoodenDoorWall);
			// WoodenWindowWall
			Inventory_WoodenWindowWall newWoodenWindowWall = new Inventory_WoodenWindowWall();
			newWoodenWindowWall.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenWindowWall());
			returnItems.Add(newWoodenWindowWall);
			// WoodenSlopes
			Inventory_WoodenSlopes newWoodenSlopes = new Inventory_WoodenSlopes();
			newWoodenSlopes.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenSlopes());
			returnItems.Add(newWoodenSlopes);
			// WoodenStairs
			Inventory_WoodenStairs newWoodenStairs = new Inventory_WoodenStairs();
			newWoodenStairs.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenStairs());
			returnItems.Add(newWoodenStairs);
			// FoundationSteps
			Inventory_FoundationSteps newFoundationSteps = new Inventory_FoundationSteps();
			newFoundationSteps.ItemAmount = GetQuantityCanCraft(new Inventory_FoundationSteps());
			returnItems.Add(newFoundationSteps);
		} else if (_category == "weaponry") {
			// Iron Machete
			Inventory_IronMachete newIronMachete = new Inventory_IronMachete();
			newIronMachete.ItemAmount = GetQuantityCanCraft(new Inventory_IronMachete());
			returnItems.Add(newIronMachete);
			// Steel Machete
			Inventory_SteelMachete newSteelMachete = new Inventory_SteelMachete();
			newSteelMachete.ItemAmount = GetQuantityCanCraft(new Inventory_SteelMachete());
			returnItems.Add(newSteelMachete);
		} else if (_category == "materials") {
			// Steel Ore
			Inventory_SteelOre newSteelOre = new Inventory_SteelOre();
			newSteelOre.ItemAmount = GetQuantityCanCraft(new Inventory_SteelOre());
			returnItems.Add(newSteelOre);
			// Fibres
			Inventory_String newString = new Inventory_String();
			newString.ItemAmount = GetQuantityCanCraft(new Inventory_String());
			returnItems.Add(newString);
			// Cloth
			Inventory_Cloth newCloth = new Inventory_Cloth();
			newCloth.ItemAmount = GetQuantityCanCraft(new Inventory_Cloth());
			returnItems.Add(newCloth);
			// Ammo
			Inventory_Ammo newAmmo = new Inventory_Ammo();
			newAmmo.ItemAmount = GetQuantityCanCraft(new Inventory_Ammo());
			returnItems.Add(newAmmo);
		} else if (_category == "clothing") {
			// Chainmail Helmet
			Inventory_HelmetL1 newHelmetL1 = new Inventory_HelmetL1();
			newHelmetL1.ItemAmount = GetQuantityCanCraft(new Inventory_HelmetL1());
			returnItems.Add(newHelmetL1);
			// Skin Helmet
			Inventory_HelmetL2 newHelmetL2 = new Inventory_HelmetL2();
			newHelmetL2.ItemAmount = GetQuantityCanCraft(new Inventory_HelmetL2());
			returnItems.Add(newHelmetL2);
			// Chainmail
			Inventory_ArmorVestL1 newArmorVestL1 = new Inventory_ArmorVestL1();
			newArmorVestL1.ItemAmount = GetQuantityCanCraft(new Inventory_ArmorVestL1());
			returnItems.Add(newArmorVestL1);
			// Padded Leather
			Inventory_ArmorVestL2 newArmorVestL2 = new Inventory_ArmorVestL2();
			newArmorVestL2.ItemAmount = GetQuantityCanCraft(new Inventory_ArmorVestL2());
			returnItems.Add(newArmorVestL2);
		}
		return returnItems;
	}
	
	/// <summary>
	/// Returns the smallest whole number of crafts any single ingredient allows, by integer
	/// division of the inventory total by the amount per craft. Example: a recipe needing 3 wood
	/// and 2 stone, with 10 wood and 5 stone held, gives 3 and 2, so 2. Returns -1 when the recipe
	/// lists no ingredients or every entry is named "empty".
	/// </summary>
	public static int GetQuantityCanCraft(Inventory_Item _item) {
		int lowestQuantity = -1;
		for (int i = 0; i < _item.ItemsNeededToCraft.Count; i++) {
			Inventory_Item checkItem = _item.ItemsNeededToCraft[i];
			string currentItemName = checkItem.ItemName;
			// Entries named "empty" are skipped and never limit the count.
			if (currentItemName != "empty") {
				// Check inventory if has enough
				int haveEnough = 0;
				// Special rule for crushing (give high number)
				if (currentItemName == "Pestle and mortar") {
					haveEnough = 1000/checkItem.ItemAmount;
				} else {
					haveEnough = (InventoryItemFunctions.GetTotalItemAmountInInventory(checkItem) / checkItem.ItemAmount);
				}
				// -1 means no ingredient has been counted yet, so the first counted ingredient
				// always sets the minimum.
				if (lowestQuantity == -1 || haveEnough < lowestQuantity) {
					lowestQuantity = haveEnough;
				}
			}
		}
		return lowestQuantity;
	}
	
	/// <summary>
	/// Removes the ingredients for _item.ItemAmount crafts and returns whether every removal
	/// succeeded. The scaled amounts are written back into _item's ItemsNeededToCraft, so that
	/// object carries the multiplied amounts after the call.
	/// </summary>
	public static bool DeductItemRecipeFromInventory(Inventory_Item _item) {
		// Ignore if creative mode
		if (ClientMemory.GetString("CurrentMode") == "creative") {
			// Creative mode reports success without changing the inventory or the recipe amounts.
			return true;
		}
		// Deduct after checking amount
		bool hasEnoughOfRecipeItem = true;
		for (int i = 0; i < _item.ItemsNeededToCraft.Count; i++) {
			// Scales the per-craft amount by the number being crafted, e.g. 2 stone per craft with
			// ItemAmount 4 gives 8 removed.
			_item.ItemsNeededToCraft[i].ItemAmount *= _item.ItemAmount;
			// Ingredients that are not deducted are reset to 1 after scaling and stay in the
			// inventory.
			if (!_item.ItemsNeededToCraft[i].DoesDeductWhenCrafted) {
				// Don't deduct
				_item.ItemsNeededToCraft[i].ItemAmount = 1; // This value not deducted when crafting
			} else if (!InventoryItemFunctions.RemovePlayerInventoryItem(_item.ItemsNeededToCraft[i], -1)) {
				// The first removal that fails ends the loop, so later ingredients are neither
				// scaled nor removed, and false is returned.
				hasEnoughOfRecipeItem = false;
				break;
			}
		}
		// The inventory display is refreshed whether or not every removal succeeded.
		UIFunctions.RefreshConstantInventory();
		return hasEnoughOfRecipeItem;
	}
}
