using UnityEngine;
using System.Collections.Generic;

public class PlayerEquipPrefab : MonoBehaviour
{

    // Reference to all the different item health bars
    public GameObject[] itemHealthBars;

    /// <summary>
    /// This is the local X scale of a full health bar. For example, 50 of 100 health gives 0.5 ×
    /// 0.0491675 ≈ 0.0245838.
    /// </summary>
    float progressBarFullSize = 0.0491675f;

    void Start()
    {
        // Refresh the panel
        Refresh();
    }

    // Refresh this equip panel if new item added
    public void Refresh()
    {
        // Get a list of your inventory items
        List<Inventory_Item> items = InventoryItemFunctions.GetEquipItems();

        // Loop through our inventory items and replace the image with the corresponding one for the item in the cell, or clear the texture
        for (int i = 0; i < items.Count; i++)
        {
            // Cells 1–3 are skipped, so their images and bars are never set here. itemHealthBars
            // still needs an entry at every other index below items.Count.
            if (i == 1 || i == 2 || i == 3) // Skip these cells
                continue;

            Inventory_Item currentItem = items[i];

            // Try to find the GameObject with the texture we will switch to, or empty
            if (currentItem.ItemName != "empty")
            {
                // Set texture of this item
                GameObject.Find("EquipCellItemImage " + i).GetComponent<GUITexture>().texture = currentItem.ItemTexture;

                itemHealthBars[i].SetActive(currentItem.ItemDegradable);

                if (currentItem.ItemDegradable)
                {
                    // Change the health bar 
                    float healthRatio = (float)currentItem.CurrentHealth / (float)currentItem.ItemMaxHealth;
                    
                    Transform healthBarTransform = itemHealthBars[i].transform.Find("CellHealthBar").transform;
                    // Only X follows the ratio; Y and Z keep the bar's fixed shape.
                    healthBarTransform.localScale = new Vector3(healthRatio * progressBarFullSize, 1.371525f, .62265f);
                    
                }

            }

            // Or clear
            else
            {
                // Clear if nothing
                GameObject.Find("EquipCellItemImage " + i).GetComponent<GUITexture>().texture = null;
                itemHealthBars[i].SetActive(false);
            }

        }


    }

    // Since we have to build an inventory item each time for texture references, etc., we can just use this function externally
    public string GetThisInventoryItemString(int _buttonNumber)
    {
        // _buttonNumber must be a valid index into the equip list. The "ID;amount;health" format
        // must match what InventoryItemFunctions parses.
        Inventory_Item item = InventoryItemFunctions.GetEquipItems()[_buttonNumber];

        // Make a temp string so we can stuff into memory ;)
        string tempString = item.ItemID + ";" + item.ItemAmount + ";" + item.CurrentHealth;

        return tempString;
    }

}
