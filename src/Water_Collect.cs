/*
 * Handles activating a water source: the selected constant inventory item decides whether it is
 * swapped for a filled version, refilled, used as a tool or refused with a translated chat
 * message.
 */
using UnityEngine;

public class Water_Collect : MonoBehaviour {

	public float nextTryTime;

	void ActivateObject()
	{
		if (Time.time < nextTryTime)
		{
			return;
		}
		
		// Activations within one second of the last accepted one return early; accepted at 10.2,
		// the next is ignored until 11.2.
		nextTryTime = (Time.time + 1f);
		
		bool enoughSpace = false;
		
		Inventory_Item item = InventoryItemFunctions.GetSelectedConstantInventoryItem();
		// Only these empty containers count as having room for water.
		if (item.ItemName == "Wooden bucket"
		    || item.ItemName == "Steel bowl"
		    || item.ItemName == "Glass vial"
		    || item.ItemName == "Empty waterskin")
		    enoughSpace = true;
		
		Inventory_Item itemObj = null;
		// Picks the replacement item, so a bucket of water or a waterskin maps to a new instance
		// of the same item.
		if (item.ItemName == "Wooden bucket" || item.ItemName == "Wooden bucket of water")
			itemObj = new Inventory_WoodenBucketWater();
		else if (item.ItemName == "Empty waterskin" || item.ItemName == "Waterskin")
			itemObj = new Inventory_Waterskin();
		
		if (enoughSpace)
		{
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You collected water") + ".");
			InventoryItemFunctions.ChangeItemToNewFromCellNum(InventoryItemFunctions.GetSelectedConstantInventoryCellNum(),itemObj);
			GameObject.Find("_Controllers").GetComponent<WeaponController>().WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());
		} else if (item.ItemName != "Wooden boat" && item.ItemName != "Vial of water" && item.InventoryItemLootToolType != Inventory_Item.InventoryLootToolType.FishingRod) {
			if (item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.ConsumableDrink) {
				if (item.CurrentHealth < item.ItemMaxHealth)
				{
					InventoryItemFunctions.ChangeItemToNewFromCellNum(InventoryItemFunctions.GetSelectedConstantInventoryCellNum(),itemObj);
					ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You collected water") + ".");
				} else {
					ChatFunctions.AddChatMessage("game", Languages.instance.Translate("This is already full") + ".");
				}
			} else {
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You must be wearing a bucket to use this") + ".");
			}
		} else if (item.ItemName == "Wooden boat" || item.InventoryItemLootToolType == Inventory_Item.InventoryLootToolType.FishingRod) {
			WeaponController.instance.TriggerObject(true);
		}
	}
	
}
