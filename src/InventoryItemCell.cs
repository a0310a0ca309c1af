using UnityEngine;
using System;
using System.Linq;


/// <summary>
/// Click handling for inventory cells. Both handlers need the object name "&lt;prefix&gt;
/// &lt;n&gt;" and share the ClientMemory selection keys.
/// </summary>
public class InventoryItemCell : MonoBehaviour
{


    /// <summary>
    /// A pending move is finished on this cell. Otherwise the click either selects this cell,
    /// switches the selection to it, or clears it and closes the panel when it is already selected.
    /// </summary>
    void InventoryCellButtonAction()
    {
        PlayerInventoryPrefab inventory = GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>();

        // We have selected this guy to move, so move him
        if (inventory.movingCellNum != -1)
        {
            // The move runs first so the string read next describes the item now in this cell.
            GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().MoveInventoryItem(GetCellNumberFromThisName());

            string _itemString = GetPlayerInventoryItemString(GetCellNumberFromThisName());

            ClientMemory.Set("CurrentSelectedItemDetails", _itemString);

            ClientMemory.Set("CurrentSelectedItemDetailsCellNum", GetCellNumberFromThisName());

            // The message goes to this object and its children; DontRequireReceiver stops Unity
            // reporting an error when none has ButtonAction.
            BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);

                // Update the items details panel
            GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("InventoryPanel");


            GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(), transform);
        }

        // Otherwise, if nothing is selected to move, then we can just update the description panel, not move any items

        else
        {
            string _itemString = GetPlayerInventoryItemString(GetCellNumberFromThisName());

            // First time, just set this as our description
            if (ClientMemory.GetString("CurrentSelectedItemDetails") == string.Empty && _itemString != "0;1;0")
            {
                ClientMemory.Set("CurrentSelectedItemDetails", _itemString);

                ClientMemory.Set("CurrentSelectedItemDetailsCellNum", GetCellNumberFromThisName());

                BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);

                // Update the items details panel
                GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("InventoryPanel");


                GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(), transform);
            }

            // Or, if this is different from our last one, open it and just display this below
            else if (GetCellNumberFromThisName() != ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum") && _itemString != "0;1;0")
            {
                ClientMemory.Set("CurrentSelectedItemDetails", _itemString);

                ClientMemory.Set("CurrentSelectedItemDetailsCellNum", GetCellNumberFromThisName());

                // Update the items details panel
                GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("InventoryPanel");
    
                GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(), transform);
            }



            // or, if its the same, hide/clear the data window
            else if (GetCellNumberFromThisName() == ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum"))
            {
                // Clear our memory of what we are looking at
                ClientMemory.Set("CurrentSelectedItemDetails", string.Empty);

                // Clear what slot we are looking at
                if (GameObject.FindWithTag("SelectedBorder") != null)
                    GameObject.FindWithTag("SelectedBorder").SetActive(false);

                // Reset our cell number
                ClientMemory.Set("CurrentSelectedItemDetailsCellNum", -1);


                BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);

                // Close the panel
                GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
            }

        }



    }


    /// <summary>
    /// This mirrors InventoryCellButtonAction for the ItemInventoryPanel; changes to one flow need
    /// matching changes in the other.
    /// </summary>
    void ItemInventoryCellButtonAction()
    {
        ItemInventoryPrefab inventory = GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>();

        // We have selected this guy to move, so move him
        if (inventory.movingCellNum != -1)
        {
            GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().MoveInventoryItem(GetCellNumberFromThisName());

            string _itemString = GetItemInventoryItemString(GetCellNumberFromThisName());

            ClientMemory.Set("CurrentSelectedItemDetails", _itemString);

            ClientMemory.Set("CurrentSelectedItemDetailsCellNum", GetCellNumberFromThisName());

            BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);

            // Update the items details panel
            GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("ItemInventoryPanel");


            GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(), transform);
        }

        // Otherwise, if nothing is selected to move, then we can just update the description panel, not move any items

        else
        {
            string _itemString = GetItemInventoryItemString(GetCellNumberFromThisName());

            // First time, just set this as our description
            if (ClientMemory.GetString("CurrentSelectedItemDetails") == string.Empty && _itemString != "0;1;0")
            {
                ClientMemory.Set("CurrentSelectedItemDetails", _itemString);

                ClientMemory.Set("CurrentSelectedItemDetailsCellNum", GetCellNumberFromThisName());

                BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);

                // Update the items details panel
                GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("ItemInventoryPanel");


                GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(), transform);
            }

            // Or, if this is different from our last one, open it and just display this below
            else if (GetCellNumberFromThisName() != ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum") && _itemString != "0;1;0")
            {
                ClientMemory.Set("CurrentSelectedItemDetails", _itemString);

                ClientMemory.Set("CurrentSelectedItemDetailsCellNum", GetCellNumberFromThisName());

                // Update the items details panel
                GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("ItemInventoryPanel");

                GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(), transform);
            }



            // or, if its the same, hide/clear the data window
            else if (GetCellNumberFromThisName() == ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum"))
            {
                ClientMemory.Set("CurrentSelectedItemDetails", string.Empty);

                if (GameObject.FindWithTag("SelectedBorder") != null)
                    GameObject.FindWithTag("SelectedBorder").SetActive(false);

                ClientMemory.Set("CurrentSelectedItemDetailsCellNum", -1);

                BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);


                // Close the panel
                GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
            }

        }



    }

    // Returns the number this cell is
    int GetCellNumberFromThisName()
    {
        // Throws when the name has no space-separated second part or that part is not an integer.
        string[] INameSplit = transform.name.Split(' ');

        return int.Parse(INameSplit[1]);
    }

    // Just builds an ItemInventoryItem string
    string GetPlayerInventoryItemString(int inventoryNumber)
    {
        Inventory_Item item = GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().GetItemByIndex(inventoryNumber);

        // This "ID;amount;health" format must stay in step with the "0;1;0" checks above.
        string theString = item.ItemID + ";" + item.ItemAmount + ";" + item.CurrentHealth;

        return theString;
    }

    // Just builds an ItemInventoryItem string
    string GetItemInventoryItemString(int inventoryNumber)
    {
        Inventory_Item item = GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().GetItemByIndex(inventoryNumber);

        string theString = item.ItemID + ";" + item.ItemAmount + ";" + item.CurrentHealth;

        return theString;
    }
}
