/*
 * Runs the scope selection panel: it shows a button for each of the three scope types the player
 * holds and fits the chosen scope onto the currently selected gun. RefreshDisplay runs at Start
 * and again after every successful attach, because attaching either removes a scope from the
 * inventory or returns the old one to it. TryAttachScope checks that the player has the scope and
 * that the gun allows it, updates the gun through GunAmmoManager, writes the changed inventory
 * back and refreshes the scope display and the constant inventory.
 */
using UnityEngine;

public class ScopePanelController : MonoBehaviour
{
    public GameObject redDotScope;
    public GameObject holographicScope;
    public GameObject fourXScope;
    ScopeDisplayController scopeDisplay;
    GunAmmoManager gunManager;

    // Use this for initialization
    void Start ()
    {
        scopeDisplay = GameObject.Find("ScopeSelected").GetComponent<ScopeDisplayController>();
        gunManager = GameObject.Find("_Controllers").GetComponent<GunAmmoManager>();
        RefreshDisplay();
	}
	
    /// <summary>
    /// An inventory search that returns an item named "empty" means the scope was not found, so its
    /// button is hidden.
    /// </summary>
    void RefreshDisplay ()
    {
        bool redDotScopePresent = false;
        bool holographicScopePresent = false;
        bool fourXScopePresent = false;

        //Check inventory for Red Dot Scope
        if(InventoryItemFunctions.FindItemInInventory(new Inventory_RedDotScope()).ItemName != "empty")
        {
            redDotScopePresent = true;
        }

        //Check inventory for Holographic Scope
        if (InventoryItemFunctions.FindItemInInventory(new Inventory_HolographicScope()).ItemName != "empty")
        {
            holographicScopePresent = true;
        }

        //Check inventory for 4x Scope
        if (InventoryItemFunctions.FindItemInInventory(new Inventory_4xScope()).ItemName != "empty")
        {
            fourXScopePresent = true;
        }

        if(redDotScopePresent)
        {
            redDotScope.SetActive(true);
        }
        else
        {
            redDotScope.SetActive(false);
        }

        if (holographicScopePresent)
        {
            holographicScope.SetActive(true);
        }
        else
        {
            holographicScope.SetActive(false);
        }

        if (fourXScopePresent)
        {
            fourXScope.SetActive(true);
        }
        else
        {
            fourXScope.SetActive(false);
        }

    }

    public void TryAttachScope (int number)
    {
        Inventory_Item _selectedGun = InventoryItemFunctions.GetSelectedConstantInventoryItem();
        Inventory_Item _newGun;
        // Stays Inventory_Empty for any number other than 0 to 2; that fails the possession check,
        // so nothing happens.
        Inventory_Item _scopeAttempt = new Inventory_Empty();

        #region Find Scope
        if (number == 0)
        {
            _scopeAttempt = new Inventory_RedDotScope();
        }
        else if (number == 1)
        {
            _scopeAttempt = new Inventory_HolographicScope();
        }
        else if (number == 2)
        {
            _scopeAttempt = new Inventory_4xScope();
        }
        #endregion

        //Check to see if player has scope
        if(InventoryItemFunctions.FindItemInInventory(_scopeAttempt).ItemName != "empty")
        {
            // Allowed scopes are matched by item name against the selected gun's ScopesAllowed
            // list.
            if(_selectedGun.ScopesAllowed.Contains(_scopeAttempt.ItemName))
            {
                // The gun's current attachment is read from GunAmmoManager by gun name, not from
                // the inventory item.
                _newGun = gunManager.FindGun(_selectedGun.ItemName);

                if (_newGun.CurrentScopeAttached == string.Empty)
                {
                    #region Remove scope from inventory
                    // With no scope fitted, one scope is removed from the first cell holding it,
                    // so the inventory shrinks by one.
                    int _spotToFind = InventoryItemFunctions.CheckForFirstItemByItemReturnCellNum(_scopeAttempt.ItemName);
                    System.Collections.Generic.List<Inventory_Item> _inventoryListToBeChanged = InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(InventoryItemFunctions.GetInventoryItems(0), _spotToFind, 1);
                    
                    InventoryItemFunctions.SetInventoryItems(_inventoryListToBeChanged);
                    #endregion

                    gunManager.ChangeScopeOnGun(_selectedGun.ItemName, _scopeAttempt.ItemName);
                }
                else
                {
                    // In the swap case the previously fitted scope takes the new scope's cell, so
                    // the item count is unchanged; its name is read from the gun before
                    // ChangeScopeOnGun replaces it.
                    System.Collections.Generic.List<Inventory_Item> _inventoryListToBeChanged = InventoryItemFunctions.GetInventoryItems(0);

                    int _spotToFind = InventoryItemFunctions.CheckForFirstItemByItemReturnCellNum(_scopeAttempt.ItemName);
                    Inventory_Item _sc = InventoryItemList.getItemClass(_newGun.CurrentScopeAttached);
                    _inventoryListToBeChanged[_spotToFind] = _sc;

                    gunManager.ChangeScopeOnGun(_selectedGun.ItemName, _scopeAttempt.ItemName);

                    InventoryItemFunctions.SetInventoryItems(_inventoryListToBeChanged);
                }

                // Both displays refresh because the removal or swap changes which scopes the
                // inventory now holds.
                scopeDisplay.RefreshDisplay();
                this.RefreshDisplay();

                UIFunctions.RefreshConstantInventory();
            }
            else
            {
                UIFunctions.DoStatusBarWarning("This scope can't be attached to this gun.");
            }
        }
    }
}
