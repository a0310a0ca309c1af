/*
 * Shows the details of one selected inventory item and turns its action buttons into inventory
 * commands. UpdateDisplay records which panel opened the view and parses the item from the
 * serialized string stored in ClientMemory. SetupDisplay then fills the icon, name, description,
 * amount, effect lines, health bar and up to three usage buttons, finding each scene object by
 * name. ItemDetailsButtonFired later reads the labels written onto UsageButtons to decide whether
 * to drop, wear, move, take or store the item, using the cell number kept in ClientMemory.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemDetailsPrefab : MonoBehaviour
{
    /// <summary>
    /// Rebuilt from ClientMemory on every UpdateDisplay call, so it reflects the last stored
    /// selection rather than being assigned from outside.
    /// </summary>
    private Inventory_Item selectedItem;
    public GameObject ThisHealthBar;
    public GameObject ThisWornIcon;
    /// <summary>
    /// "InventoryPanel" and "ItemInventoryPanel" each select a button layout; any other value,
    /// including the empty string passed from Update, leaves the usage buttons untouched.
    /// </summary>
    public string currentPanel;
    public Texture2D transparentTexture;

    /// <summary>
    /// Index 0 and 1 are the two main actions and index 2 is the Wear slot; ItemDetailsButtonFired
    /// indexes this array with the number taken from the button's name.
    /// </summary>
    public GameObject[] UsageButtons;
    public enum CurrentStates { None, Menu, Game }
    public CurrentStates CurrentState;
    bool hasLoaded;

    /// <summary>
    /// Local x scale of the health bar at full health; the bar shrinks linearly from this value.
    /// </summary>
    float _progressBarFullSize = 0.0491675f;

    private void Update()
    {
        // Polls each frame while the name text is still blank and fills the view with an empty
        // panel type, so only the item data is set and the buttons are left as they are.
        if(!hasLoaded && GameObject.Find("ItemDetailsNameText").GetComponent<GUIText>().text == string.Empty)
        {
            UpdateDisplay(string.Empty);
        }
    }

    public void UpdateDisplay(string _panelType)
    {
        // Stored before SetupDisplay runs, because both the button layout and the later Move
        // handling branch on it.
        currentPanel = _panelType;
        selectedItem = GetInventoryItemFromPlayerPrefsString();
        SetupDisplay();
    }

    void SetupDisplay ()
    {
        //Setup the texture
        GameObject.Find("ItemDetailsImageIcon").GetComponent<GUITexture>().texture = selectedItem.ItemTexture;

        //Setup itemName
        string _healthBuildString = string.Empty;
        // Non-degradable items with positive health show it in brackets after the name, so health
        // 3 gives "Name(3)"; degradable items show the bar instead.
        if(!selectedItem.ItemDegradable && selectedItem.CurrentHealth > 0)
        {
            _healthBuildString = "(" + selectedItem.CurrentHealth + ")";
        }
        GameObject.Find("ItemDetailsNameText").GetComponent<GUIText>().text = selectedItem.ItemName + _healthBuildString;

        //Setup description
        GameObject.Find("ItemDetailsDescriptionText").GetComponent<GUIText>().text = Languages.instance.Translate(selectedItem.ItemDescription);

        //Amount
        if(selectedItem.ItemAmount > 1)
        {
            GameObject.Find("ItemDetailsAmountText").GetComponent<GUIText>().text = selectedItem.ItemAmount.ToString();
        }
        else
        {
            GameObject.Find("ItemDetailsAmountText").GetComponent<GUIText>().text = string.Empty;
        }

        //Effects
        for (int i = 0; i < 5; i++)
        {
            // Five text slots per side are blanked first so that lines from a previously shown
            // item do not remain.
            GameObject.Find("PositiveEffectItemText " + i).GetComponent<GUIText>().text = string.Empty;
            GameObject.Find("NegativeEffectItemText " + i).GetComponent<GUIText>().text = string.Empty;
        }

        int _countString = 0;
        // Effects are stored as flat pairs with the name at the even index and the value after it,
        // so ["Health","10"] renders as "+10 Health" in slot 0.
        for (int i = 0; i < selectedItem.PositiveEffects.Count; i += 2)
        {
            GameObject.Find("PositiveEffectItemText " + _countString).GetComponent<GUIText>().text = "+" + selectedItem.PositiveEffects[i + 1] + " " + selectedItem.PositiveEffects[i]; 
            _countString++;
        }

        _countString = 0;
        for (int i = 0; i < selectedItem.NegativeEffects.Count; i += 2)
        {
            GameObject.Find("NegativeEffectItemText " + _countString).GetComponent<GUIText>().text = "-" + selectedItem.NegativeEffects[i + 1] + " " + selectedItem.NegativeEffects[i];
            _countString++;
        }

        //Setup health bar
        if(selectedItem.ItemDegradable)
        {
            ThisHealthBar.SetActive(true);
            // Example: 40 of 80 health gives 0.5, so the bar's x scale becomes about 0.0246, half
            // of full size, while y and z are kept.
            float _percent = (float)(selectedItem).CurrentHealth / (float)selectedItem.ItemMaxHealth;
            Transform _thisBar = GameObject.Find("CellHealthBARItemDetails").transform;
            _thisBar.localScale = new Vector3(_percent * _progressBarFullSize, _thisBar.localScale.y, _thisBar.localScale.z);
        }
        else
        {
            ThisHealthBar.SetActive(false);
        }

        //Setup Worn Icon
        ThisWornIcon.GetComponent<GUITexture>().texture = transparentTexture;

        //Setup the usage buttons
        if (currentPanel == "InventoryPanel")
        {
            //Usage
            // With a container panel open the choices are Drop/Store, otherwise Move/Drop.
            if(GameObject.FindWithTag("ItemInventoryPanel") != null)
            {
                UsageButtons[0].SetActive(true);
                UsageButtons[0].GetComponentInChildren<GUIText>().text = "Drop";
                UsageButtons[1].SetActive(true);
                UsageButtons[1].GetComponentInChildren<GUIText>().text = "Store";
            }
            else
            {
                UsageButtons[0].SetActive(true);
                UsageButtons[0].GetComponentInChildren<GUIText>().text = "Move";
                UsageButtons[1].SetActive(true);
                UsageButtons[1].GetComponentInChildren<GUIText>().text = "Drop";
            }

            //Wear
            if (selectedItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing)
            {
                // Switching the button off and back on re-runs its components' disable and enable
                // callbacks, even when it was already active.
                UsageButtons[2].SetActive(false);
                UsageButtons[2].SetActive(true);
                UsageButtons[2].GetComponentInChildren<GUIText>().text = "Wear";
            }
            else
            {
                // For non-clothing items the Wear slot is hidden and its label cleared, so an old
                // "Wear" text cannot be read by ItemDetailsButtonFired.
                if(UsageButtons[2].activeInHierarchy)
                {
                    UsageButtons[2].GetComponentInChildren<GUIText>().text = string.Empty;
                    UsageButtons[2].SetActive(false);
                }
            }
        }
        else if (currentPanel == "ItemInventoryPanel")
        {
            UsageButtons[0].SetActive(true);
            UsageButtons[0].GetComponentInChildren<GUIText>().text = "Move";
            UsageButtons[1].SetActive(true);
            UsageButtons[1].GetComponentInChildren<GUIText>().text = "Take";
            if (selectedItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing)
            {
                UsageButtons[2].SetActive(false);
                // Inside a container view Wear stays hidden; it is offered only when no object
                // tagged ItemInventoryPanel exists.
                if (GameObject.FindWithTag("ItemInventoryPanel") == null)
                {
                    UsageButtons[2].SetActive(true);
                    UsageButtons[2].GetComponentInChildren<GUIText>().text = "Wear";
                }
            }
            else
            {
                if(UsageButtons[2].activeInHierarchy)
                {
                    UsageButtons[2].SetActive(false);
                    UsageButtons[2].GetComponentInChildren<GUIText>().text = string.Empty;
                }
            }
        }
    }

    Inventory_Item GetInventoryItemFromPlayerPrefsString ()
    {
        string _inventoryItemsStringFromPlayerPrefs =  ClientMemory.GetString("CurrentSelectedItemDetails");
        List<Inventory_Item> _inventoryItemList = InventoryItemFunctions.ParseInventoryItemsFromString(_inventoryItemsStringFromPlayerPrefs);
        // Only the first parsed item is used; an empty parse result makes this index throw.
        return _inventoryItemList[0];
    }

    public void ItemDetailsButtonFired (string _buttonName)
    {
        // The index is the second space-separated token of the button name, so "UsageButton 1"
        // selects UsageButtons[1].
        int x = int.Parse(_buttonName.Split(' ')[1]);
        // Dispatch goes by the label SetupDisplay wrote, so the same button slot triggers
        // different actions depending on the panel.
        string _subject = UsageButtons[x].GetComponentInChildren<GUIText>().text;

        //Drop
        if(_subject == "Drop")
        {
            int _cell = ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum");
            // Drop only records the cell and opens the ConfirmDropItem window; the item is not
            // removed here.
            ClientMemory.Set("SelectedItemCellNumToDrop", _cell);

            MainMenuManager _mainManager = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
            _mainManager.ToggleWindowPanel(_mainManager.LeftPanelString, _mainManager.RightPanelString, _mainManager.WindowString, "ConfirmDropItem");
        }
        //Wear
        else if(_subject == "Wear")
        {
            int _cell = ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum");
            InventoryItemFunctions.WearItem(_cell);

            GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
        }
        //Move
        else if(_subject == "Move")
        {
            //For inventory
            if (currentPanel == "InventoryPanel")
            {
                // Moving starts in whichever inventory panel opened the details, found by its tag.
                int _cell = ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum");
                PlayerInventoryPrefab _inventory = GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>();
                _inventory.StartMovingInventoryItem(_cell);
            }
            //For item
            else if(currentPanel == "ItemInventoryPanel")
            {
                int _cell = ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum");
                ItemInventoryPrefab _inventory = GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>();
                _inventory.StartMovingInventoryItem(_cell);
            }
        }
        //Take
        else if(_subject == "Take")
        {
            int _cell = ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum");
            ItemInventoryPrefab _inventory = GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>();
            _inventory.TakeItemFromItemToPlayerInventory(_cell);
        }
        //Store
        else if (_subject == "Store")
        {
            int _cell = ClientMemory.GetInt("CurrentSelectedItemDetailsCellNum");
            // Store passes the open container's name from ClientMemory together with the player's
            // cell.
            InventoryItemFunctions.TakeItemFromPlayerToItemInventory(ClientMemory.GetString("CurrentSelectedObjectName"), _cell);
        }
    }
}
