/*
 * Draws the player's inventory into up to sixteen grid cells and handles selecting and moving
 * items between cells. The item list is parsed from MultiplayerMemory's inventory string on Start
 * and on ReloadInventory. A move takes two calls. StartMovingInventoryItem stores the source cell.
 * MoveInventoryItem then rearranges the slots, writes the string back, refreshes the constant
 * inventory and the worn weapon, and redraws.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerInventoryPrefab : MonoBehaviour
{
    public GameObject[] itemHealthBars;
    public GameObject SelectedItemBorder;
    public GameObject MovingCellsParent;
    Transform myTransform;
    public List<Inventory_Item> InventoryItems = new List<Inventory_Item>();
    /// <summary>
    /// Health bar X scale at full health. A bar is scaled by the health fraction, so 50 of 100
    /// health gives about 0.0246.
    /// </summary>
    float progressBarFullSize = 0.0491675f;

    /// <summary>
    /// -1 means no move is in progress. Any other value is the cell being moved.
    /// </summary>
    public int movingCellNum = -1;

    void Start ()
    {
        myTransform = this.transform;
        ClientMemory.Set("CurrentSelectedItemDetails", string.Empty);
        UpdateInventoryView ();
    }

    public void ReloadInventory ()
    {
        ClientMemory.Set("CurrentSelectedItemDetails", string.Empty);
        UpdateInventoryView ();
    }

    void UpdateInventoryView ()
    {
        movingCellNum = -1;
        InventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString (MultiplayerMemory.instance.PlayerInventory);
        // Items past the sixteenth are not drawn. Cells are found by path names built from i, and
        // itemHealthBars needs an entry for each drawn cell.
        for (int i = 0; i < InventoryItems.Count && i < 16; ++i) 
        {
            Inventory_Item item = InventoryItems [i];

            GUITexture cellImage = myTransform.Find ("LeftSidePanel/Cell " + i + "/CellImage" + i).GetComponent<GUITexture> ();
            GUIText cellText = myTransform.Find ("LeftSidePanel/Cell " + i + "/CellText" + i).GetComponent<GUIText> ();
            cellImage.texture = item.ItemTexture;

            // An amount of one or less shows no number.
            if (item.ItemAmount > 1) {
                cellText.text = item.ItemAmount.ToString ();
            } else {
                cellText.text = string.Empty;
            }

            itemHealthBars [i].SetActive (item.ItemDegradable);

            if (item.ItemDegradable) {
                // The float casts keep the fraction from truncating to 0. A zero ItemMaxHealth
                // gives a non-finite scale.
                float percent = (float)item.CurrentHealth / (float)item.ItemMaxHealth;
                Transform healthBarImage = itemHealthBars [i].transform.Find ("CellHealthBar").transform;
                healthBarImage.localScale = new Vector3 (percent*progressBarFullSize, 1.37152f, 0.62265f);
            }
        }
    }

    public Inventory_Item GetItemByIndex (int index)
    {
        return InventoryItems [index];
    }

    public void SelectInventoryItem (int _cellNum, Transform _transform)
    {
        // While a move is pending, a click cancels it instead of selecting.
        if (movingCellNum != -1)
        {
            MovingCellsParent.SetActive(false);
            movingCellNum = -1;
        } 
        else 
        {
            // Hides any border already shown. FindWithTag only finds active objects, so an
            // inactive border is skipped.
            if (GameObject.FindWithTag("SelectedBorder")!=null) {
                GameObject.FindWithTag ("SelectedBorder").SetActive (false);
            }
            float x = _transform.position.x;
            float y = _transform.position.y;
            SelectedItemBorder.SetActive (true);
            Vector3 borderPos = new Vector3(x, y, 493.002f);
            SelectedItemBorder.transform.position = borderPos;
        }
    }

    public void StartMovingInventoryItem (int _cellNum)
    {
        MovingCellsParent.SetActive(true);
        movingCellNum = _cellNum;
    }

    public void MoveInventoryItem (int _toCellNum)
    {
        // The source cell comes from movingCellNum, so StartMovingInventoryItem must run first.
        // The list is fetched fresh through GetInventoryItems(0), not taken from InventoryItems.
        List<Inventory_Item> inventoryItemsList = InventoryItemFunctions.AddOrSwapInventoryItemSlots(InventoryItemFunctions.GetInventoryItems(0), movingCellNum, _toCellNum);
        MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString(inventoryItemsList);
        movingCellNum = -1;
        MovingCellsParent.SetActive(false);
        UIFunctions.RefreshConstantInventory();
        // Re-equips the currently selected constant-inventory item, since the move may have
        // changed what sits in that slot.
        GameObject.Find("_Controllers").GetComponent<WeaponController>().WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());
        UpdateInventoryView();
    }
}
