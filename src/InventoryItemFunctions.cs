/*
 * Stores the player's inventory and equipment as strings in MultiplayerMemory and converts between
 * those strings and lists of Inventory_Item. A list is comma-separated slot entries in slot order;
 * an entry of "0" is an empty slot, and any other entry is "ID;amount;health". Most methods follow
 * one cycle: parse the stored string into a new list, change slots by index, serialize the list
 * back into storage, then refresh the inventory UI and the worn weapon. Because storage is re-read
 * on every call, a list returned by one method is not updated by later changes unless the caller
 * parses storage again. Slot placement for adding items comes from
 * GetFirstEmptyOrStackableInventorySlotNumber, which tries an existing matching stack before an
 * empty slot.
 */
using UnityEngine;
using System.Collections.Generic;

public class InventoryItemFunctions : MonoBehaviour
{	
	/// <summary>
	/// Writes "ID;amount;health," for each slot and then drops the final comma. For example, items
	/// with ID 5 (amount 3, health 0) and ID 7 (amount 1, health 80) become "5;3;0,7;1;80".
	/// </summary>
	public static string ParseInventoryItemsToString(List<Inventory_Item> _itemList)
	{
		string newStr = string.Empty;
		for(int i=0; i<_itemList.Count; i++){
			newStr+= _itemList[i].ItemID+";"+_itemList[i].ItemAmount+";"+_itemList[i].CurrentHealth+",";
		}
		return newStr.Substring(0, newStr.Length-1);
	}
	
	public static List<Inventory_Item> ParseInventoryItemsFromString(string str)
	{
		List<Inventory_Item> resultList = new List<Inventory_Item>();
		// Each comma-separated piece is one slot, and its position in the split becomes its slot
		// number.
		List<string> itemListStrings = new List<string>(str.Split(new char[]{','}));
		for(int i=0; i<itemListStrings.Count; i++)
		{
			if(itemListStrings[i] == "0")//empty item
			{
				resultList.Add(new Inventory_Empty());
			}
			else//not empty
			{
				// The ID gives the item object from the item list; amount and health are then
				// overwritten with the values stored for this slot.
				Inventory_Item newItem =  GetItemTypeFromID(GetItemIDFromItemString(itemListStrings[i]));
				newItem.ItemAmount = GetItemAmountFromItemString(itemListStrings[i]);
				newItem.CurrentHealth = GetItemHealthFromItemString(itemListStrings[i]);
				resultList.Add(newItem);
			}
		}
		
		return resultList;
	}
	
	/// <summary>
	/// Only ID 0 reads stored data, which is the player inventory string. Any other ID returns
	/// null.
	/// </summary>
	public static List<Inventory_Item> GetInventoryItems(int inventoryID = 0)//0 for players inventory... use other ID numbers for non client inventory				
 	{
		if(inventoryID == 0)
		{		
			return ParseInventoryItemsFromString(MultiplayerMemory.instance.PlayerInventory);
		}
		else
		{
			return null;
		}
	}
	
	/// <summary>
	/// Parses the whole player inventory on every call and indexes into that list. An out-of-range
	/// slot number throws.
	/// </summary>
	public static Inventory_Item GetInvItemsAtSlotNumber(int _slotNum){
		List<Inventory_Item> invItems = InventoryItemFunctions.GetInventoryItems();
		return invItems[_slotNum];
	}
	
	/// <summary>
	/// Produces the same entry format as ParseInventoryItemsToString, using
	/// GetThisInventoryItemString for each slot. The count and the list come from two separate
	/// parses of storage.
	/// </summary>
	public static string GetInventoryItemsString()
	{
		string invItemsString = string.Empty;
		int count = InventoryItemFunctions.GetInventoryItems().Count;
		List<Inventory_Item> invItems = InventoryItemFunctions.GetInventoryItems();
		for(int i=0; i<count; i++)
		{
			invItemsString += InventoryItemFunctions.GetThisInventoryItemString(invItems[i])+",";
		}
		invItemsString = invItemsString.Remove(invItemsString.Length-1);	
		return invItemsString;
	}
	
	/// <summary>
	/// Writes the list to storage and returns a fresh parse, so the caller gets objects rebuilt
	/// from the stored string.
	/// </summary>
	public static List<Inventory_Item> SetInventoryItems(List<Inventory_Item> _items)
	{
		MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(_items);
		return InventoryItemFunctions.GetInventoryItems();
	}
	
	/// <summary>
	/// Returns true when GetFirstEmptyOrStackableInventorySlotNumber finds either a matching stack
	/// or an empty slot for this item.
	/// </summary>
	public static bool CheckIfInventoryItemCanBeAddedToPlayerInventory(Inventory_Item _item)
	{
		List<Inventory_Item> _inventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(MultiplayerMemory.instance.PlayerInventory);
		int freeSlotNum = InventoryItemFunctions.GetFirstEmptyOrStackableInventorySlotNumber(_inventoryItems, _item);
		if(freeSlotNum > -1){return true;}else{return false;}
	}
	
	/// <summary>
	/// Removes by ItemName across slots in order until the requested amount is gone. An
	/// amountToRemove of -1 means the item's own ItemAmount is used. Example: slots holding 3 and
	/// then 5 of a name, with 4 to remove; the first slot is emptied and 1 is left to remove, and
	/// the second slot drops to 4.
	/// </summary>
	public static bool RemovePlayerInventoryItem(Inventory_Item _itemToRemove, int amountToRemove = -1)
	{
		List<Inventory_Item> invItems = InventoryItemFunctions.GetInventoryItems();
		int amountLeft;
		if(amountToRemove == -1)
		{
			amountLeft = _itemToRemove.ItemAmount;			
		}
		else{amountLeft = amountToRemove;}
		
		// The amountLeft condition stops the scan as soon as the request is met.
		for(int i=0; i < invItems.Count && amountLeft > 0; i++)
		{	
			if(invItems[i].ItemName == _itemToRemove.ItemName){
				if(amountLeft >= invItems[i].ItemAmount)
				{
					amountLeft-=invItems[i].ItemAmount; //remove it after the fact
					invItems[i] = new Inventory_Empty();
					// Storage is rewritten after each slot changes. If the total held is smaller
					// than the request, those emptied slots stay written even though false is
					// returned.
					MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(invItems);
				}
				else
				{
					invItems[i].ItemAmount = invItems[i].ItemAmount - amountLeft;
					MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(invItems);
					amountLeft = 0;//must reset to zero so loop ends
				}
			}
		}
		
		if(amountLeft > 0)//didn't remove all we needed to
		{
			return false;
		}
	
		return true;
	}
	
	/// <summary>
	/// Changes only the list it is given and does not write storage. The item object's amount is
	/// reduced in place, and the slot becomes Inventory_Empty once the amount is below 1.
	/// </summary>
	public static List<Inventory_Item> RemoveInventoryItemAtSlotNumber(List<Inventory_Item> _inventoryItems, int cellNum, int amountToRemove){
		Inventory_Item itemToAdjust = _inventoryItems[cellNum];
		itemToAdjust.ItemAmount -= amountToRemove;
		if(itemToAdjust.ItemAmount < 1){itemToAdjust = new Inventory_Empty();}
		_inventoryItems[cellNum] = itemToAdjust;
		return _inventoryItems;
	}
	
	/// <summary>
	/// Returns the first slot whose name matches, or a new Inventory_Empty. Callers detect "not
	/// found" by checking for the name "empty".
	/// </summary>
	public static Inventory_Item FindItemInInventory(Inventory_Item _item)
	{
		List<Inventory_Item> _inventoryItems = InventoryItemFunctions.GetInventoryItems();
		for(int i=0; i<_inventoryItems.Count; i++)
		{
			if(_inventoryItems[i].ItemName == _item.ItemName)
			{
				return _inventoryItems[i];
			}
		}
		return new Inventory_Empty();
	}
	
	/// <summary>
	/// Sums ItemAmount across every slot with a matching name, so split stacks are counted
	/// together.
	/// </summary>
	public static int GetTotalItemAmountInInventory(Inventory_Item _item)
	{
		List<Inventory_Item> _inventoryItems = InventoryItemFunctions.GetInventoryItems();
		int result = 0;
		for(int i=0; i<_inventoryItems.Count; i++)
		{
			if(_inventoryItems[i].ItemName == _item.ItemName)
			{
				result+=_inventoryItems[i].ItemAmount;				
			}
		}
		return result;
	}
	
	/// <summary>
	/// Returns null when no slot fits or when the item is a gun that is already held. Otherwise it
	/// writes storage and returns the updated list. With shouldRefresh false, the weapon and UI
	/// refresh is skipped.
	/// </summary>
	public static List<Inventory_Item> AddItemToInventory(Inventory_Item _item, bool shouldRefresh = true)
	{		
		List<Inventory_Item> _inventoryItems = InventoryItemFunctions.GetInventoryItems();
		bool canAdd = false;
		int freeSlotNum = InventoryItemFunctions.GetFirstEmptyOrStackableInventorySlotNumber(_inventoryItems, _item);
		if(freeSlotNum == -1)
		{
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You have no empty slots in inventory to take this item")+".");
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item")+".");
			return null;
		}
		
		// Only one gun of each name is allowed. A new gun is registered with GunAmmoManager before
		// its slot is written.
		if(_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun){
			Inventory_Item currentItem = InventoryItemFunctions.FindItemInInventory(_item);
			if(currentItem.ItemName != "empty"){
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You already have this gun")+".");
				UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You already have this gun")+".");
				return null;
			}
			else{
				GameObject.Find("_Controllers").GetComponent<GunAmmoManager>().AddNewGun(_item);
			}
		}
		
		// The branch follows ItemIsStackable of the item already in the chosen slot, not of _item.
		// A matching stack gets its amount increased; otherwise the slot is replaced.
		canAdd = _inventoryItems[freeSlotNum].ItemIsStackable;
		
		if(canAdd)//is stackable
		{
			_inventoryItems[freeSlotNum].ItemAmount+= _item.ItemAmount;
			MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(_inventoryItems);
			if(shouldRefresh)
			{
				// The selected slot may now hold a different item, so the worn weapon is
				// re-applied before the panels are redrawn.
				WeaponController.instance.WearWeapon(GetSelectedConstantInventoryItem());
				UIFunctions.RefreshInventoryPanelItems();
				UIFunctions.RefreshConstantInventory();
			}
		}
		else//is not stackable instert into empty slot
		{
			_inventoryItems[freeSlotNum] = _item;
			MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(_inventoryItems);
			if(shouldRefresh)
			{
				
				WeaponController.instance.WearWeapon(GetSelectedConstantInventoryItem());
				UIFunctions.RefreshInventoryPanelItems();
				UIFunctions.RefreshConstantInventory();
			}
		}
		
		return _inventoryItems;
	}
	
	/// <summary>
	/// Uses the same placement rule as AddItemToInventory but has no gun check, storage write or UI
	/// refresh. It returns null when there is no room.
	/// </summary>
	public static List<Inventory_Item> AddItemToCustomInventory(List<Inventory_Item> _inventoryItems, Inventory_Item _item)
	{		
		int freeSlotNum = InventoryItemFunctions.GetFirstEmptyOrStackableInventorySlotNumber(_inventoryItems, _item);
		if(freeSlotNum == -1){return null;}
		
		if(_inventoryItems[freeSlotNum].ItemIsStackable)//is stackable
		{
			_inventoryItems[freeSlotNum].ItemAmount+= _item.ItemAmount;
		}
		else//is not stackable instert into empty slot
		{
			_inventoryItems[freeSlotNum] = _item;
		}
		
		return _inventoryItems;
	}
	
	/// <summary>
	/// A matching stack wins over an empty slot. Example: [Wood x3, empty, Wood x2] with stackable
	/// Wood gives 0, and non-stackable Wood gives 1. A list with no match and no empty slot gives
	/// -1. Stack sizes are not capped here.
	/// </summary>
	public static int GetFirstEmptyOrStackableInventorySlotNumber(List<Inventory_Item> _inventoryItems, Inventory_Item _inventoryItem = null)//if no item is passed only empty slots are checked
	{
		int firstFreeSpaceSlot = -1; //-1 is default... we will add this to our result...
		int firstStackableItemSlot = -1;
		
		//CHECK FOR FIRST EMPTY SLOT FIRST
		for(int i=0; i<_inventoryItems.Count && firstFreeSpaceSlot == -1; i++)//loop til we've got a empty free spot
		{			
			if(_inventoryItems[i].ItemName == "empty")
			{
				firstFreeSpaceSlot = i;//found free spcae
			}
		}
		
		//IF _InventoryItem has been specified, check for stackable slot
		if(_inventoryItem != null && _inventoryItem.ItemIsStackable)//lets look
		{
			// This search runs only for a stackable item, so non-stackable items always go to an
			// empty slot.
			for(int i=0; i<_inventoryItems.Count && firstStackableItemSlot == -1; i++)
			{
				if(_inventoryItems[i].ItemName == _inventoryItem.ItemName)
				{
					firstStackableItemSlot = i;
				}
			}
		}
		else//set it to -1 cuz _inventoryItem is not stackable
		{
			firstStackableItemSlot = -1;
		}
		
		int resultToReturn = -1;
		
		if(firstStackableItemSlot > -1)//found stackable item
		{
			resultToReturn = firstStackableItemSlot;
		}		
		else if(firstFreeSpaceSlot > -1)
		{
			resultToReturn = firstFreeSpaceSlot;
		}
		else
		{
			resultToReturn = -1;//default
		}
		return resultToReturn;//result of first available slot in list
	}
	
	/// <summary>
	/// When both slots share a name and the source is stackable, the source amount moves into the
	/// target and the source becomes empty. Otherwise the two slot objects swap places. Equal
	/// indices return the list unchanged.
	/// </summary>
	public static List<Inventory_Item>  AddOrSwapInventoryItemSlots(List<Inventory_Item> _inventoryItems, int _fromSlotNum, int _toSlotNum)
	{
		if(_fromSlotNum != _toSlotNum)//identical no change
		{
			Inventory_Item invItem_FROM = _inventoryItems[_fromSlotNum];			
			Inventory_Item invItem_TO = _inventoryItems[_toSlotNum];
			
			if(invItem_FROM.ItemName == invItem_TO.ItemName && invItem_FROM.ItemIsStackable == true)//add together
			{				
				invItem_TO.ItemAmount += invItem_FROM.ItemAmount;
				_inventoryItems[_fromSlotNum] = new Inventory_Empty();
			}
			else//just swap them
			{
				_inventoryItems[_fromSlotNum] = invItem_TO;
				_inventoryItems[_toSlotNum] = invItem_FROM;				
			}
		}		
		return _inventoryItems;
	}
		
	//PARSING HELPER METHODS
	static int GetItemIDFromItemString(string itemStr){	    
		List<string> itemStrings = new List<string>(itemStr.Split(new char[]{';'}));	
		return int.Parse(itemStrings[0]);
	}
	
	/// <summary>
	/// Field 1 of the entry, the amount.
	/// </summary>
	static int GetItemAmountFromItemString(string itemStr){
	    List<string> itemStrings = new List<string>(itemStr.Split(new char[]{';'}));
		return int.Parse(itemStrings[1]);
	}
	
	/// <summary>
	/// Field 2 of the entry, the health.
	/// </summary>
	static int GetItemHealthFromItemString(string itemStr){
	    List<string> itemStrings = new List<string>(itemStr.Split(new char[]{';'}));
		return int.Parse(itemStrings[2]);
	}
		
	static Inventory_Item GetItemTypeFromID(int itemID){
	    return InventoryItemList.getItemNameFromId(itemID);
	}
	
	/// <summary>
	/// Builds one entry in the same field order ParseInventoryItemsToString uses, without a
	/// separator.
	/// </summary>
	public static string GetThisInventoryItemString(Inventory_Item _item)
	{
		return _item.ItemID.ToString()+';'+ _item.ItemAmount.ToString() +';'+ _item.CurrentHealth.ToString();
	}
	
	/// <summary>
	/// Same entry as GetThisInventoryItemString but with _newAmount in place of the stored amount.
	/// The item itself is not changed.
	/// </summary>
	public static string ChangeItemAmountReturnItemString(Inventory_Item _item, int _newAmount)
	{
		return _item.ItemID.ToString()+';'+ _newAmount.ToString() +';'+ _item.CurrentHealth.ToString();
	}

	/// <summary>
	/// The slot to drop comes from the ClientMemory key "SelectedItemCellNumToDrop". A gun is first
	/// deregistered from GunAmmoManager by name, then the slot is emptied and written to storage.
	/// </summary>
	public static void DropSelectedItem(){
	    int cellNumToDrop = ClientMemory.GetInt("SelectedItemCellNumToDrop");
		//get inventory items
		List<Inventory_Item> inventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(MultiplayerMemory.instance.PlayerInventory);				
		Inventory_Item removedItem = inventoryItems[cellNumToDrop];
		
		if(removedItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun){
			GameObject.Find("_Controllers").GetComponent<GunAmmoManager>().RemoveGun(removedItem.ItemName);
		}
		
		inventoryItems[cellNumToDrop] = new Inventory_Empty();
		//set inventory items
		MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(inventoryItems);
		// Resetting the key to -1 clears the selection, so a repeated drop does not hit the same
		// slot again.
		ClientMemory.Set("SelectedItemCellNumToDrop", -1);//back to default..index out of bounds will be caught
		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();
		// The dropped slot may have been the selected one, so the weapon is re-worn from whatever
		// is now selected.
		WeaponController.instance.WearWeapon(GetSelectedConstantInventoryItem());
		
		UIFunctions.DoAmmoInfoText();
		UIFunctions.DoClothingWearButton();
	}
	
	/// <summary>
	/// Acts on the slot selected in the constant inventory. The same slot index is written back
	/// afterwards.
	/// </summary>
	public static void DamageUseInventoryItem(int _damage)
	{
	    List<Inventory_Item> inventoryItems = InventoryItemFunctions.GetInventoryItems();
		int cellNumToDrop = ClientMemory.GetInt("SelectedConstantInventoryCellNum");
		Inventory_Item damagedItem = inventoryItems[cellNumToDrop];
		
		// A health of 0 marks a count-based item, so the damage uses up amount. For example, 5
		// with damage 2 leaves 3, and damage 5 empties the slot.
		if(damagedItem.CurrentHealth == 0)//if 0...this thing has no durability left.  Meaning it is a stackable item and must be treated as such
		{
			damagedItem.ItemAmount -= _damage;
			if(damagedItem.ItemAmount < 1){damagedItem = new Inventory_Empty();}
		}
		else
		{
			// Durability item: health 5 with damage 3 leaves 2. Damage 6 gives -1, and the item is
			// replaced.
			damagedItem.CurrentHealth-=_damage;
			if(damagedItem.CurrentHealth < 1)//item is currently broken...out of durability
			{			
				// When isReusable holds an item, that item takes the slot; when it is null, the
				// slot becomes empty.
				if(damagedItem.isReusable == null){ //sets to empty since its a 1 time use item
					damagedItem = new Inventory_Empty();
				}else{
					damagedItem = damagedItem.isReusable;
				}
			}	
		}
		
		inventoryItems[cellNumToDrop] = damagedItem;
		if(damagedItem.ItemName == "empty" && damagedItem.ItemDegradable)
		{
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Your item has broke")+".");
		}
		InventoryItemFunctions.SetInventoryItems(inventoryItems);
		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();	
		GameObject.Find("_Controllers").GetComponent<WeaponController>().WearWeapon(GetSelectedConstantInventoryItem());
	}
	
	/// <summary>
	/// Replaces the slot outright, with no stacking or gun handling, then writes storage and
	/// redraws the panels.
	/// </summary>
	public static void ChangeItemToNewFromCellNum(int _fromCellNum, Inventory_Item _toItem)
	{
		List<Inventory_Item> playerInventoryItems = InventoryItemFunctions.GetInventoryItems();		
		playerInventoryItems[_fromCellNum] = _toItem;			
		InventoryItemFunctions.SetInventoryItems(playerInventoryItems);
		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();		
	}
	
	
	/// <summary>
	/// Reduces the uses on the slot's item. When fewer than 1 use remains, one unit of the stack is
	/// removed and the list is written to storage.
	/// </summary>
	public static void UseItem(int cellNum, int _numUses)
	{
		List<Inventory_Item> _inventoryItems = InventoryItemFunctions.GetInventoryItems();
		_inventoryItems[cellNum].UsesLeft -= _numUses;
		
		if(_inventoryItems[cellNum].UsesLeft < 1)
		{
			_inventoryItems = InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(_inventoryItems, cellNum, 1);
			InventoryItemFunctions.SetInventoryItems(_inventoryItems);
		}
	}
	
	/// <summary>
	/// Returns true as soon as any slot is not named "empty"; an empty list gives false.
	/// </summary>
	public static bool DoesInventoryContainAnyItems(List<Inventory_Item> _items){
	    for(int i=0; i<_items.Count; i++){
		    if(_items[i].ItemName != "empty"){return true;}
		}
		return false;
	}
	
	/// <summary>
	/// Returns -1 when no ConstantInventory object exists in the scene; otherwise returns its
	/// selected cell.
	/// </summary>
	public static int GetSelectedConstantInventoryCellNum(){
	    if(GameObject.Find("ConstantInventory") == null){return -1;}
	    return (GameObject.Find("ConstantInventory").GetComponent<ConstantInventoryPrefab>().SelectedCellNum);
	}
	
	/// <summary>
	/// Falls back to a new Inventory_Club when there is no constant inventory, so callers of
	/// WearWeapon still get an item.
	/// </summary>
	public static  Inventory_Item GetSelectedConstantInventoryItem(){	
	    if(InventoryItemFunctions.GetSelectedConstantInventoryCellNum() == -1){return new Inventory_Club();}
	    return InventoryItemFunctions.GetInventoryItems()[InventoryItemFunctions.GetSelectedConstantInventoryCellNum()];
	}
	
	/// <summary>
	/// Returns the first slot with the given ammo type, or a new Inventory_Empty.
	/// </summary>
	public static Inventory_Item CheckForFirstItemByItemAmmoType(Inventory_Item.InventoryAmmoType _type){
	    List<Inventory_Item> inventoryItems = InventoryItemFunctions.GetInventoryItems();
		for(int i=0; i<inventoryItems.Count; i++){
		    if(inventoryItems[i].ItemAmmoType == _type){
			    return inventoryItems[i];
			}
		}
		return new Inventory_Empty();
	}
	
	
	/// <summary>
	/// Same first-match search by name as FindItemInInventory, but takes a name string instead of
	/// an item.
	/// </summary>
	public static Inventory_Item CheckForFirstItemByItem(string _item){
	    List<Inventory_Item> inventoryItems = InventoryItemFunctions.GetInventoryItems();
		for(int i=0; i<inventoryItems.Count; i++){
		    if(inventoryItems[i].ItemName == _item){
			    return inventoryItems[i];
			}
		}
		return new Inventory_Empty();
	}
	
	/// <summary>
	/// Returns the index of the first slot with a matching name, or -1.
	/// </summary>
	public static int CheckForFirstItemByItemReturnCellNum(string _item){
	    List<Inventory_Item> inventoryItems = InventoryItemFunctions.GetInventoryItems();
		for(int i=0; i<inventoryItems.Count; i++){
		    if(inventoryItems[i].ItemName == _item){
			    return i;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Reduces only the first matching slot, even if amount is larger than what that slot holds;
	/// the slot empties below 1. Returns false when no slot has the name. Only the constant
	/// inventory is redrawn.
	/// </summary>
	public static bool DeductAnItem(string _itemName, int amount = 1)
	{
		List<Inventory_Item> _inventoryItems = InventoryItemFunctions.GetInventoryItems();
		for(int i=0; i<_inventoryItems.Count; i++)
		{
			if(_inventoryItems[i].ItemName == _itemName)
			{
				_inventoryItems[i].ItemAmount -= amount;
				if(_inventoryItems[i].ItemAmount < 1)
				{
					_inventoryItems[i] = new Inventory_Empty();
				}
				InventoryItemFunctions.SetInventoryItems(_inventoryItems);
				UIFunctions.RefreshConstantInventory();
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Moves an entire stack from a player slot into a container. The container's contents are the
	/// string in instantiationData[0] of the PhotonView on the object named by
	/// "CurrentSelectedObjectName".
	/// </summary>
	public static void TakeItemFromPlayerToItemInventory(string crateName,  int _fromCellNum)
	{
		//get player inventory
		List<Inventory_Item> _playerInventoryItems = InventoryItemFunctions.GetInventoryItems(0);
		
		//get container inventory
		object[] info = GameObject.Find(ClientMemory.GetString("CurrentSelectedObjectName")).GetComponent<PhotonView>().instantiationData;
		string invItemsString = (string)info[0];
		List<Inventory_Item> _containerInventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(invItemsString);	
		
		//add the cell num & items to the _containerInventoryItems
		Inventory_Item itemToAdd = InventoryItemList.getItemClass(_playerInventoryItems[_fromCellNum].ItemName);
		itemToAdd.ItemAmount = 	_playerInventoryItems[_fromCellNum].ItemAmount;
		itemToAdd.CurrentHealth = 	_playerInventoryItems[_fromCellNum].CurrentHealth;
		_containerInventoryItems = AddItemToCustomInventory(_containerInventoryItems, itemToAdd);
		// When the container has no room, neither inventory is changed.
		if(_containerInventoryItems == null){
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You can not store this item here.  No empty slots")+".");
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You can not store this item here.  No empty slots")+".");
		}
		else{
			// Removing the slot's full amount always empties it.
			_playerInventoryItems = RemoveInventoryItemAtSlotNumber(_playerInventoryItems, _fromCellNum, _playerInventoryItems[_fromCellNum].ItemAmount);
		
			// The new container contents are sent to all clients as a serialized string through
			// the RPC handler, and then the player's inventory is written.
			GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().ChangeObjectLootContents(PhotonTargets.All, ClientMemory.GetString("CurrentSelectedObjectName"), InventoryItemFunctions.ParseInventoryItemsToString(_containerInventoryItems));
			
			MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(_playerInventoryItems);
		
			_playerInventoryItems = RemoveInventoryItemAtSlotNumber(_playerInventoryItems, _fromCellNum, 9999999);	
			UIFunctions.RefreshInventoryPanelItems();
			UIFunctions.RefreshConstantInventory();	
			if(GameObject.FindWithTag("ItemInventoryPanel") != null){
				GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().UpdateInventoryView();			
			}
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
		}		
		
	}

	/// <summary>
	/// Equipment uses the same string format, where each slot index is an equip position.
	/// </summary>
	public static List<Inventory_Item> GetEquipItems(){
	    return InventoryItemFunctions.ParseInventoryItemsFromString(MultiplayerMemory.instance.PlayerEquip);
	}

	public static void SetEquipItems(List<Inventory_Item> _items){
	    MultiplayerMemory.instance.PlayerEquip = InventoryItemFunctions.ParseInventoryItemsToString(_items);
	}

	/// <summary>
	/// The clothing slot chooses an equip index: Head 0, Torso 1, Pants 2, Shoes 3, Mask 4, Vest 5.
	/// Any other item gives -1, and nothing happens.
	/// </summary>
	public static void WearItem(int _slotNumToWearFrom)
	{
	    //get the item to wear
	    Inventory_Item itemToWear = InventoryItemFunctions.GetInvItemsAtSlotNumber(_slotNumToWearFrom);
	    
	    int _equipSlotNum = -1;
	    
	    if(itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Head)
	    {
            _equipSlotNum = 0;
        }
        else if(itemToWear.InventoryClothingItemSlot ==  Inventory_Item.InventoryClothingSlot.Torso)
	    {
            _equipSlotNum = 1;
        }
        else if(itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Pants)
	    {
            _equipSlotNum = 2;
        }
        else if(itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Shoes)
	    {
            _equipSlotNum = 3;
        }
        else if(itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Mask)
	    {
            _equipSlotNum = 4;
        }
        else if(itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Vest)
	    {
            _equipSlotNum = 5;
        }
        
        //If I can wear this
        if(_equipSlotNum > -1)
        {
	        //get the item we are wearing here so we can add it back
	        Inventory_Item itemToRemove = InventoryItemFunctions.GetEquipItems()[_equipSlotNum];
	        
	        //get our equips 
	        List<Inventory_Item> myEquips = InventoryItemFunctions.GetEquipItems();
	        // The item is placed only in this local list. The checks below can still return before
	        // anything is written to storage.
	        myEquips[_equipSlotNum] = itemToWear;//put item on
	        
	        // Every equipped item, including the vest just placed, must allow a vest; any one that
	        // does not aborts the change.
	        if(itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Vest){
	            for(int i=0; i<myEquips.Count; i++){
		            if(!myEquips[i].CanWearVestTooWithThis){
			            ChatFunctions.AddChatMessage("game", "You can't wear this with your current torso slot.");
						UIFunctions.DoStatusBarWarning("You can't wear this with your current torso slot.");
			            return;
			        }
		        }
	        }else if(itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Torso
	        	&& !itemToWear.CanWearVestTooWithThis && myEquips[5].ItemName != "empty"){
	            ChatFunctions.AddChatMessage("game", "Remove your vest before wearing this.");
				UIFunctions.DoStatusBarWarning("Remove your vest before wearing this.");
	            return;
	        }
	        
	        
	        // Equipment is saved first, and then one unit is removed from the inventory slot the
	        // item was taken from.
	        InventoryItemFunctions.SetEquipItems(myEquips);//put our new equips on us
	        List<Inventory_Item> myInventoryItems = InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(
	        	InventoryItemFunctions.GetInventoryItems(), _slotNumToWearFrom, 1);
	        MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(myInventoryItems);	 
		    // Clears the drop selection, because the inventory slot may have changed or emptied.
		    ClientMemory.Set("SelectedItemCellNumToDrop", -1);//back to default..index out of bounds will be caught
		    
		    
		    // An item that was previously worn in this equip slot is put back through
		    // AddItemToInventory, which also refreshes the weapon and panels.
		    if(itemToRemove.ItemName != "empty")//do we have an item to except back into us?  if so..return it to us
		    {
			    InventoryItemFunctions.AddItemToInventory(itemToRemove, true);
		    }
		    
		    UIFunctions.RefreshEquipInventory();
		    UIFunctions.RefreshConstantInventory();
		    UIFunctions.RefreshInventoryPanelItems();
		    UIFunctions.DoClothingWearButton();
		    
            //refresh the clothes on us
			GameObject.FindWithTag("Player").transform.Find("PlayerVisuals").transform.Find("ClothingHolder").GetComponent<ClothesHolderHandler>().RefreshAllVisualClothing();
		 }
		 
	}
	
	/// <summary>
	/// The item is added to the inventory first. The equip slot is cleared only if
	/// AddItemToInventory returns a list, so a full inventory leaves the item worn.
	/// </summary>
	public static void UnwearItem(int _slotNumToRemove)
	{
	    Inventory_Item removedItem = InventoryItemFunctions.GetEquipItems()[_slotNumToRemove];	    
	    if(InventoryItemFunctions.AddItemToInventory(removedItem, true) != null)//Make sure we have space
	    {
	        List<Inventory_Item> myEquips = InventoryItemFunctions.GetEquipItems();
	        myEquips[_slotNumToRemove] = new Inventory_Empty();
	        InventoryItemFunctions.SetEquipItems(myEquips);
	        
	        UIFunctions.RefreshEquipInventory();
		    UIFunctions.RefreshConstantInventory();
		    UIFunctions.RefreshInventoryPanelItems();

	       //refresh the clothes on us
			GameObject.FindWithTag("Player").transform.Find("PlayerVisuals").transform.Find("ClothingHolder").GetComponent<ClothesHolderHandler>().RefreshAllVisualClothing();
	    }
	}
}
