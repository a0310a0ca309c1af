/*
 * Builds the smithable item list for a metal category and works out how many of each item the
 * player's inventory can pay for. GetSmithableItems creates four items per category and stores
 * that count in each one's ItemAmount, which the grid later shows. DeductItemRecipeFromInventory
 * removes the ingredients for a chosen amount. In "creative" mode both skip the inventory.
 */
using UnityEngine;
using System.Collections.Generic;

public class SmithingRecipes : MonoBehaviour {



	
	public static List<Inventory_Item> GetSmithableItems(string _category)
	{
		List<Inventory_Item> items = new List<Inventory_Item> ();

		// Any category other than "iron" or "steel" gives an empty list.
		if(_category == "iron")
		{
			Inventory_IronMacheteBlade item1 = new Inventory_IronMacheteBlade();
			item1.ItemAmount = GetQuantityCanSmith(new Inventory_IronMacheteBlade());
			items.Add(item1);
			
			Inventory_IronHammerHead item2 = new Inventory_IronHammerHead();
			item2.ItemAmount = GetQuantityCanSmith(new Inventory_IronHammerHead());
			items.Add(item2);
			
			Inventory_IronHatchetHead item3 = new Inventory_IronHatchetHead();
			item3.ItemAmount = GetQuantityCanSmith(new Inventory_IronHatchetHead());
			items.Add(item3);
			
			Inventory_IronPickaxeHead item4 = new Inventory_IronPickaxeHead();
			item4.ItemAmount = GetQuantityCanSmith(new Inventory_IronPickaxeHead());
			items.Add(item4);

		}
		else if(_category == "steel")
		{

			Inventory_SteelMacheteBlade item1 = new Inventory_SteelMacheteBlade();
			item1.ItemAmount = GetQuantityCanSmith(new Inventory_SteelMacheteBlade());
			items.Add(item1);
			
			Inventory_SteelHammerHead item2 = new Inventory_SteelHammerHead();
			item2.ItemAmount = GetQuantityCanSmith(new Inventory_SteelHammerHead());
			items.Add(item2);
			
			Inventory_SteelHatchetHead item3 = new Inventory_SteelHatchetHead();
			item3.ItemAmount = GetQuantityCanSmith(new Inventory_SteelHatchetHead());
			items.Add(item3);
			
			Inventory_SteelPickaxeHead item4 = new Inventory_SteelPickaxeHead();
			item4.ItemAmount = GetQuantityCanSmith(new Inventory_SteelPickaxeHead());
			items.Add(item4);

		}
		
		return items;
	}


	public static int GetQuantityCanSmith(Inventory_Item _item)
	{

		if(ClientMemory.GetString("CurrentMode") == "creative")
		{
			return 10;
		}
		else
		{
			// -1 means no limit has been found yet; it is also what gets returned when the recipe
			// has no ingredients or every one is named "empty".
			int _itemAmount = -1;

			for(int i = 0; i < _item.ItemsNeededToCraft.Count; i++)
			{

				Inventory_Item itemRecipe = _item.ItemsNeededToCraft[i];

				string recipeItemName = itemRecipe.ItemName;
				if(recipeItemName != "empty")
				{
					int playerInventoryAmount = 0;
					// Integer division gives whole crafts per ingredient, and the smallest wins: 7
					// bars at 2 each gives 3 and 2 wood at 1 each gives 2, so the result is 2.
					playerInventoryAmount = (InventoryItemFunctions.GetTotalItemAmountInInventory(itemRecipe) / itemRecipe.ItemAmount);

					if(_itemAmount == -1 || playerInventoryAmount < _itemAmount)
					{
						_itemAmount = playerInventoryAmount;
					}
				}

			}

			return _itemAmount;
		}
		
	}

	public static bool DeductItemRecipeFromInventory(Inventory_Item _item)
	{

		if(ClientMemory.GetString("CurrentMode") == "creative")
		{
			return true;
		}
		else
		{
			bool success = true;

			for(int i = 0; i < _item.ItemsNeededToCraft.Count; i++)
			{
				// Scales each ingredient in place by the amount made, so 2 bars times 3 items
				// removes 6; removal stops at the first failure and returns false.
				_item.ItemsNeededToCraft[i].ItemAmount *= _item.ItemAmount;

				if(!InventoryItemFunctions.RemovePlayerInventoryItem(_item.ItemsNeededToCraft[i],-1))
				{
					success = false;
					break;
				}
			}

			return success;
		}

	}

}
