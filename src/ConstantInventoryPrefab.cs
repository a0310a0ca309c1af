/*
 * Shows an eight-cell hotbar and tracks the selected cell, saving the choice in ClientMemory under
 * SelectedConstantInventoryCellNum. On devices other than handhelds, the mouse wheel steps the
 * selection with wrap-around. SetNewCellActive stores the cell, equips its item through
 * WeaponController and then calls Refresh. Refresh moves the selection border over the chosen
 * cell. It also redraws the main item panel and each cell's image, stack count and health bar from
 * inventory list 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConstantInventoryPrefab : MonoBehaviour
{
    public GameObject[] itemHealthBars;
    public GameObject SelectedItemBorder;
    public GameObject MainSelectedItem;
    public GameObject MainItemHealthBar;

    /// <summary>
    /// X scale of a health bar at full health; a bar is drawn at this value times the ratio of
    /// current to max health.
    /// </summary>
    private float progressBarFullSize = 0.0491675f;
    
    public int SelectedCellNum;

    private void Start()
    {
        SelectedCellNum = ClientMemory.GetInt("SelectedConstantInventoryCellNum");

        if (SystemInfo.deviceType == DeviceType.Handheld)
        {
            // On handhelds the eight hotkey labels are hidden, and Update ignores wheel input.
            for (int i = 0; i < 8; ++i)
            {
                GameObject.Find("ConstantCellHotKeyText" + i).SetActive(false);
            }
        }
    }

    private void Update()
    {
        if (SystemInfo.deviceType == DeviceType.Handheld)
            return;

        // Scrolling down moves to the next cell, wrapping from 7 to 0; scrolling up moves back,
        // wrapping from 0 to 7. The current cell is read from ClientMemory, not from
        // SelectedCellNum.
        if (Input.GetAxis("Mouse ScrollWheel") < 0)
        {
            int newCellNum = ClientMemory.GetInt("SelectedConstantInventoryCellNum") + 1;
            if (newCellNum > 7)
            {
                newCellNum = 0;
            }
            SetNewCellActive(newCellNum);
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0)
        {
            int newCellNum = ClientMemory.GetInt("SelectedConstantInventoryCellNum") - 1;
            if (newCellNum < 0)
            {
                newCellNum = 7;
            }
            SetNewCellActive(newCellNum);
        }
    }

    public void Refresh()
    {
        SelectedItemBorder.SetActive(true);
        Vector3 pos = GameObject.Find("ConstantCell " + SelectedCellNum.ToString()).transform.position;
        SelectedItemBorder.transform.position = new Vector3(pos.x, pos.y, 246.7974f);

        List<Inventory_Item> cInv = InventoryItemFunctions.GetInventoryItems(0);
        Inventory_Item tmpItem = cInv[SelectedCellNum];

        GUITexture tmpTexture = GameObject.Find("MainSelectedItemImage").GetComponent<GUITexture>();
        GUIText tmpText = GameObject.Find("MainSelectedItemNameText").GetComponent<GUIText>();

        tmpTexture.texture = tmpItem.ItemTexture;

        string healthPrefix = string.Empty;
        // A non-degradable item with positive health shows that health in brackets after its name,
        // for example (3). Degradable items show a bar instead.
        if (!tmpItem.ItemDegradable)
        {
            if (tmpItem.CurrentHealth > 0)
            {
                healthPrefix = "(" + tmpItem.CurrentHealth + ")";
            }
        }

        if (tmpItem.ItemName != "empty")
        {
            tmpText.text = tmpItem.ItemName + healthPrefix;
        }
        else
        {
            tmpText.text = string.Empty;
        }

        MainItemHealthBar.SetActive(tmpItem.ItemDegradable);
        if (tmpItem.ItemDegradable)
        {
            // Ratio of current to max health: 30 of 60 gives 0.5 and an x scale of about 0.0246.
            // The float casts stop integer division from truncating the ratio to 0.
            float heightAmount = ((float)tmpItem.CurrentHealth / (float)tmpItem.ItemMaxHealth);
            Transform cellHealth = MainItemHealthBar.transform.Find("CellHealthBar").transform;
            cellHealth.localScale = new Vector3(heightAmount * progressBarFullSize, 1.371525f, 0.62265f);
        }

        // Draws at most eight cells even if the list holds more; a count is shown only for stacks
        // above one.
        for (int i = 0; i < cInv.Count && i < 8; ++i)
        {
            tmpItem = cInv[i];

            tmpTexture = GameObject.Find("ConstantCellImage" + i).GetComponent<GUITexture>();
            tmpText = GameObject.Find("ConstantCellText" + i).GetComponent<GUIText>();

            tmpTexture.texture = tmpItem.ItemTexture;

            if (tmpItem.ItemAmount > 1 && tmpItem.ItemName != "empty")
            {
                tmpText.text = tmpItem.ItemAmount.ToString();
            }
            else
            {
                tmpText.text = string.Empty;
            }

            itemHealthBars[i].SetActive(tmpItem.ItemDegradable);
            if (tmpItem.ItemDegradable)
            {
                float heightAmount = ((float)tmpItem.CurrentHealth / (float)tmpItem.ItemMaxHealth);
                Transform cellHealth = itemHealthBars[i].transform.Find("CellHealthBar").transform;
                cellHealth.localScale = new Vector3(heightAmount * progressBarFullSize, 1.371525f, 0.62265f);
            }
        }
    }

    public void SetNewCellActive(int _cellNum)
    {
        SelectedCellNum = _cellNum;
        ClientMemory.Set("SelectedConstantInventoryCellNum", SelectedCellNum);
        Inventory_Item tmpItem = InventoryItemFunctions.GetInventoryItems(0)[_cellNum];
        WeaponController.instance.WearWeapon(tmpItem);

        Refresh();
    }
}
