/*
 * Builds the six-tab crafting menu, listing craftable items for the chosen category in a
 * twelve-slot grid that can scroll. LoadTab marks the active tab sprite and fetches that
 * category's items from CraftingRecipes. ScrollItems moves the window offset by four. Both only
 * set refreshingItems, and the next Update rebuilds the slots, the scroll arrows and the tab title
 * once. GetThisInventoryItemString lets a slot's button serialise the item it shows.
 */
using System;
using UnityEngine;
using ThriveXData;
using System.Collections.Generic;

public class CraftingMainPanelPrefab : MonoBehaviour
{
    /// <summary>
    /// Order must match the tab index used in CalculatePossibleRecipesFromInventory and
    /// TabsObjects, since both title and category come from the same index.
    /// </summary>
    private string[] tabNames = new string[6] { "Tools", "Miscellaneous", "Building", "Weaponry", "Materials", "Clothing" };
    public GameObject TabTypeText;
    public GameObject UpScrollArrow;
    public GameObject DownScrollArrow;
    public Texture2D InactiveTabTexture;
    public Texture2D ActiveTabTexture;
    public GameObject[] TabsObjects;
    public GameObject[] CraftableItems;
    /// <summary>
    /// All craftable items of the current tab; currentVisibleTabCraftableItems holds the slice
    /// currently drawn, indexed by slot.
    /// </summary>
    List<Inventory_Item> currentTabCraftableItems;
    List<Inventory_Item> currentVisibleTabCraftableItems;
    /// <summary>
    /// Index of the first item drawn in slot 0; it changes in steps of four.
    /// </summary>
    int startFromItemNumber = 0;
    bool refreshingItems = false;
    int currentTab = 0;
    public Texture2D TransparentTexture;

    void Start()
    {
        if (ClientMemory.GetInt("CurrentSelectedCraftingTab") < 1)
        {
            ClientMemory.Set("CurrentSelectedCraftingTab", 0);
        }

        // The stored tab is normalised first, but the panel still always opens on tab 0.
        LoadTab(0);
    }

    public void LoadTab(int _currentTab)
    {
        //just sets the functions to load stuff, doesnt not do any specific thing

        currentTab = _currentTab;
        startFromItemNumber = 0;
        //SET TAB SPRITES
        foreach (GameObject _b in TabsObjects)
        {
            _b.GetComponent<GUITexture>().texture = InactiveTabTexture;
        }

        // Assumes _currentTab is a valid index into TabsObjects.
        TabsObjects[_currentTab].GetComponent<GUITexture>().texture = ActiveTabTexture;

        CalculatePossibleRecipesFromInventory(_currentTab);
    }

    void CalculatePossibleRecipesFromInventory(int _currentTab)
    {
        if (_currentTab == 0)
        {
            //calculate possible recipes based on current inventory and recipes
			string _category = "tools";
            currentTabCraftableItems = CraftingRecipes.GetCraftableItems(_category );
        }
        else if (_currentTab == 1)
        {
            string _category = "misc";
            currentTabCraftableItems = CraftingRecipes.GetCraftableItems(_category );
        }
        else if (_currentTab == 2)
        {
            string _category = "building";
            currentTabCraftableItems = CraftingRecipes.GetCraftableItems(_category );
        }
        else if (_currentTab == 3)
        {
            string _category = "weaponry";
            currentTabCraftableItems = CraftingRecipes.GetCraftableItems(_category );
        }
        else if (_currentTab == 4)
        {
            string _category = "materials";
            currentTabCraftableItems = CraftingRecipes.GetCraftableItems(_category );
        }
        else if (_currentTab == 5)
        {
            string _category = "clothing";
            currentTabCraftableItems = CraftingRecipes.GetCraftableItems(_category );
        }

        // Indexes other than 0 to 5 leave the previous list in place, but still trigger a redraw
        // of it.
        refreshingItems = true;
    }

    void Update()
    {
        // Rebuilding happens once per request; the flag is cleared at the end.
        if (refreshingItems == true)
        {
            int _itemNumber = 0;
            currentVisibleTabCraftableItems = new List<Inventory_Item>();

            // Activation is bounded by CraftableItems.Length, but the later hiding loop indexes up
            // to slot 11, so twelve slot objects are expected.
            for (int i = 0; i < 12; i++)
            {
                if (i < CraftableItems.Length)
                {
                    CraftableItems[i].SetActive(true);
                }
            }

            // Draws at most twelve items starting at the offset; with 20 items and offset 8, items
            // 8 to 19 fill slots 0 to 11.
            for (int i = startFromItemNumber; i < currentTabCraftableItems.Count && i < (startFromItemNumber + 12); i++)
            {
                currentVisibleTabCraftableItems.Add(currentTabCraftableItems[i]);
                GameObject.Find("CraftItemImage " + _itemNumber.ToString()).GetComponent<GUITexture>().texture = currentTabCraftableItems[i].ItemTexture;

                if (currentTabCraftableItems[i].ItemAmount == 0)
                {
                    GameObject.Find("CraftItem " + _itemNumber.ToString()).GetComponent<CraftingMainPanelItemDetailsButton>().SetActive(false);
                }

                _itemNumber++;
            }

            // Slots past the last drawn item are hidden; an offset equal to Count hides all
            // twelve.
            if (_itemNumber < 12)
            {
                for (int i = _itemNumber; i < 12; i++)
                {
                    CraftableItems[i].SetActive(false);
                }
            }

            //UP ARROW DISPLAY
            if (startFromItemNumber == 0)
            {
                UpScrollArrow.SetActive(false);

                //SHOW THE TAB NAME SINCE ITS THE TOP OF THE LIST (DISPLAY IT)
                TabTypeText.SetActive(true);
                TabTypeText.GetComponent<GUIText>().text = Languages.instance.Translate(tabNames[currentTab]);
            }
            else
            {
                UpScrollArrow.SetActive(true);

                //HIDE THE TAB NAME SINCE ITS NOT THE TOP OF THE LIST
                TabTypeText.SetActive(false);
            }

            //DOWN ARROW DISPLAY
            if (startFromItemNumber + 12 < currentTabCraftableItems.Count)
            {
                DownScrollArrow.SetActive(true);
            }
            else
            {
                DownScrollArrow.SetActive(false);
            }

            refreshingItems = false;
        }
    }

    public void ScrollItems(string _dir)
    {
        if(_dir == "Up")
        {
            startFromItemNumber -= 4;
            if(startFromItemNumber < 0)
            {
                startFromItemNumber = 0;
            }
        }
        else if(_dir == "Down")
        {
            startFromItemNumber += 4;
            // Down is clamped to Count, not Count minus 12, so repeated scrolling can move every
            // item out of view.
            if(startFromItemNumber > currentTabCraftableItems.Count)
            {
                startFromItemNumber = currentTabCraftableItems.Count;
            }
        }

        refreshingItems = true;
    }

    public string GetThisInventoryItemString(int _buttonNumber)
    {
        Inventory_Item _item = currentVisibleTabCraftableItems[_buttonNumber];
        // Produces "ID;amount;health" for the item in the given slot; the index is relative to the
        // current scroll offset, not to the full list.
        return _item.ItemID.ToString() + ';' + _item.ItemAmount.ToString() + ';' + _item.CurrentHealth.ToString();
    }
}
