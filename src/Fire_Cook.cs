using UnityEngine;

/// <summary>
/// A fire (tag "fire") cooks the held item whose TagsUsableWith names it, one at a time: one is
/// taken from the stack at once, and after its TimeToCook its ItemAfterCooked goes into the
/// inventory. The fire is busy meanwhile, so it refuses another and cannot be taken away.
/// </summary>
public class Fire_Cook : MonoBehaviour {
    public bool isBusy;
    protected string usableWithTag = "fire";
    Inventory_Item itemAfterCooked;
    float finishTime;

    public bool checkIfBusy() {
        return isBusy;
    }

    void ActivateObject() {
        TryCook();
    }

    public void TryCook() {
        if(isBusy) {
            ChatFunctions.AddChatMessage("game", Languages.instance.Translate("This is already in use") + ".");
            return;
        }
        Inventory_Item item = InventoryItemFunctions.GetSelectedConstantInventoryItem();
        if(!item.TagsUsableWith.Contains(usableWithTag) || item.ItemAfterCooked == null) {
            ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You cannot use this item here") + ".");
            return;
        }

        MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(InventoryItemFunctions.GetInventoryItems(0), InventoryItemFunctions.GetSelectedConstantInventoryCellNum(), 1));
        UIFunctions.RefreshInventoryPanelItems();
        UIFunctions.RefreshConstantInventory();
        WeaponController.instance.WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());

        itemAfterCooked = InventoryItemList.getItemClass(item.ItemAfterCooked.ItemName);
        itemAfterCooked.ItemAmount = item.ItemAfterCooked.ItemAmount;
        finishTime = Time.time + item.TimeToCook;
        isBusy = true;
        ChatFunctions.AddChatMessage("game", item.ItemName + " " + Languages.instance.Translate("will be ready in") + " " + item.TimeToCook + "s.");
    }

    void Update() {
        if(isBusy && Time.time >= finishTime) {
            isBusy = false;
            if(InventoryItemFunctions.AddItemToInventory(itemAfterCooked, true) != null) {
                ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You got") + " " + itemAfterCooked.ItemAmount + " " + itemAfterCooked.ItemName + ".");
            }
        }
    }
}
