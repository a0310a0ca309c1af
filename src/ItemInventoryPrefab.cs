/*
 * Displays and edits the loot contents of the currently selected networked object. Each action
 * looks up that object by the name stored in ClientMemory, parses the inventory string from the
 * first element of its PhotonView instantiation data, changes the parsed list, and sends the new
 * string to all clients through RpcHandler. The panel is then redrawn into 16 cells. Moving an
 * item takes two steps: StartMovingInventoryItem stores the source cell in movingCellNum, and
 * MoveInventoryItem or the next SelectInventoryItem uses that value and resets it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemInventoryPrefab : MonoBehaviour {

    public GameObject[] itemHealthBars;
    public GameObject SelectedItemBorder;
    public GameObject MovingCellsParent;
    /// <summary>
    /// -1 means no move is pending. Any other value is the source cell index set by
    /// StartMovingInventoryItem.
    /// </summary>
    public int movingCellNum = -1;
    private Transform myTransform;
    public List<Inventory_Item> InventoryItems = new List<Inventory_Item>();
    public GameObject TakeAllButtonObject;
    private AudioSource soundClip;
    
    /// <summary>
    /// Full local x scale of a health bar. It is multiplied by the health fraction, so 50 of 100
    /// health gives 0.5 × 0.0491675 ≈ 0.0246.
    /// </summary>
    private float progressBarFullSize = 0.0491675f;

    // Use this for initialization
    void Start() {
        soundClip = GetComponent<AudioSource>();
        // Must be assigned before UpdateInventoryView, because the cell lookups search from
        // myTransform.
        myTransform = transform; //RightSidePanel/Cell 0/ItemInventory_CellImage0
        
        UpdateInventoryView();
    }

    public void UpdateInventoryView() {
        GameObject currentObject = GameObject.Find(ClientMemory.GetString("CurrentSelectedObjectName"));

        System.Object[] instantiationData = currentObject.GetComponent<PhotonView>().instantiationData;

        var loadedData = (string)instantiationData[0];
        
        // The list is rebuilt from instantiation data on every redraw, so earlier edits to
        // InventoryItems are replaced.
        InventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(loadedData);
        int activeItemCount = 0;

        // Redrawing cancels any pending move.
        movingCellNum = -1;

        // Only the first 16 items are drawn, to match cells 0–15 and the itemHealthBars entries.
        // Any further items stay in the list but are never shown.
        for (int i = 0; i < InventoryItems.Count && i < 16; i++) {
            Inventory_Item currentItem = InventoryItems[i];

            // Slots named "empty" are placeholders. Only other slots count toward enabling the
            // Take All button.
            if (InventoryItems[i].ItemName != "empty") {
                activeItemCount++;
            }

            GUITexture cellGuiTexture = myTransform.Find("RightSidePanel/Cell " + i + "/ItemInventory_CellImage" + i).GetComponent<GUITexture>();
            GUIText cellGuiText = myTransform.Find("RightSidePanel/Cell " + i + "/ItemInventory_CellText" + i).GetComponent<GUIText>();

            cellGuiTexture.texture = currentItem.ItemTexture;

            // The count is shown only when it is above 1, so single items and zero amounts show
            // blank text.
            if (currentItem.ItemAmount > 1) {
                
                cellGuiText.text = currentItem.ItemAmount.ToString();
            }
            else {
                
                cellGuiText.text = string.Empty;
            }

            //update item health bar
            itemHealthBars[i].SetActive(currentItem.ItemDegradable);

            if (currentItem.ItemDegradable) {
                // Both values are cast to float before dividing, so 30 of 40 gives 0.75 instead of
                // integer 0.
                float healthPercent = (float)currentItem.CurrentHealth / (float)currentItem.ItemMaxHealth;

                Transform hpHealthyBar = itemHealthBars[i].transform.Find("ItemInventory_CellHealthBar").transform;
                hpHealthyBar.localScale = new Vector3(healthPercent * progressBarFullSize, 1.37152f, 0.62265f);
            }
        }

        if (activeItemCount > 0) {
            TakeAllButtonObject.SetActive(true);
        }
        else {
            TakeAllButtonObject.SetActive(false);
        }
    }

    public Inventory_Item GetItemByIndex(int index) {
        return InventoryItems[index];
    }

    public void SelectInventoryItem(int _cellNum, Transform _transform) {
        // A click while a move is pending cancels the move, and the border stays where it was.
        if (movingCellNum != -1) {
            MovingCellsParent.SetActive(false);
            movingCellNum = -1;
            return;
        }

        float currentXPosition = _transform.position.x;
        float currentYPosition = _transform.position.y;

        SelectedItemBorder.SetActive(true);

        // Keeps the clicked cell's x and y and uses a fixed z.
        Vector3 v = new Vector3(currentXPosition, currentYPosition, 493.002f);
        SelectedItemBorder.transform.position = v;
    }

    public void StartMovingInventoryItem(int _cellNum) {
        MovingCellsParent.SetActive(true);
        movingCellNum = _cellNum;
    }

    public void MoveInventoryItem(int _toCellNum) {
        GameObject currentObject = GameObject.Find(ClientMemory.GetString("CurrentSelectedObjectName"));

        System.Object[] instantiationData = currentObject.GetComponent<PhotonView>().instantiationData;
        
        var loadedData = (string)instantiationData[0];
        // Re-parses from the object's data instead of using the cached InventoryItems list.
        InventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(loadedData);

        // Uses the source cell stored by StartMovingInventoryItem, so that method must be called
        // first.
        List<Inventory_Item> sortedInventory =  InventoryItemFunctions.AddOrSwapInventoryItemSlots(InventoryItems, movingCellNum, _toCellNum);

        GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().ChangeObjectLootContents(PhotonTargets.All, ClientMemory.GetString("CurrentSelectedObjectName"), InventoryItemFunctions.ParseInventoryItemsToString(sortedInventory));

        movingCellNum = -1;
        MovingCellsParent.SetActive(false);

        UpdateInventoryView();
    }

    public void TakeItemFromItemToPlayerInventory(int _fromCellNum) {
        GameObject currentObject = GameObject.Find(ClientMemory.GetString("CurrentSelectedObjectName"));

        System.Object[] instantiationData = currentObject.GetComponent<PhotonView>().instantiationData;
        
        var loadedData = (string)instantiationData[0];
        InventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(loadedData);

        // The slot is removed from the loot only when AddItemToInventory returns non-null. The
        // whole stack amount is removed.
        if (InventoryItemFunctions.AddItemToInventory(InventoryItems[_fromCellNum], true) != null) {

            InventoryItems = InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(InventoryItems, _fromCellNum, InventoryItems[_fromCellNum].ItemAmount);
            GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().ChangeObjectLootContents(PhotonTargets.All, ClientMemory.GetString("CurrentSelectedObjectName"), InventoryItemFunctions.ParseInventoryItemsToString(InventoryItems));

            if (soundClip != null) {
                soundClip.Play();
            }
            SelectedItemBorder.SetActive(false);
            // After a successful take, the window is toggled back.
            GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);

            UpdateInventoryView();
        }
    }

    public void TakeAllItems() {
        GameObject currentObject = GameObject.Find(ClientMemory.GetString("CurrentSelectedObjectName"));

        System.Object[] instantiationData = currentObject.GetComponent<PhotonView>().instantiationData;
        var loadedData = (string)instantiationData[0];
        InventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(loadedData);

        if (InventoryItems.Count > 0) {
            // RemoveInventoryItemAtSlotNumber replaces InventoryItems inside the loop. The loop
            // bound reads Count again on each pass, and i continues on the new list.
            for (int i = 0; i < InventoryItems.Count; i++) {
                if (InventoryItems[i].ItemName != "empty") {
                    if (InventoryItemFunctions.AddItemToInventory(InventoryItems[i], false) != null) {
                        InventoryItems = InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(InventoryItems, i,
                            InventoryItems[i].ItemAmount);
                    }
                }
            }

            // Sent once after the loop, even when no item was taken.
            GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>()
                .ChangeObjectLootContents(PhotonTargets.All, ClientMemory.GetString("CurrentSelectedObjectName"),
                    InventoryItemFunctions.ParseInventoryItemsToString(InventoryItems));
           
            SelectedItemBorder.SetActive(false);

            // Re-equips the selected constant inventory item, then refreshes both inventory panels
            // so they show the added items.
            WeaponController.instance.WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());
            
            UIFunctions.RefreshInventoryPanelItems();
            UIFunctions.RefreshConstantInventory();

            if (soundClip != null) {
                soundClip.Play();
            }
            
            UpdateInventoryView();
        }
    }

}
