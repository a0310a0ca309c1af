/*
 * Shows the craftable item currently selected on the crafting item details panel and starts
 * crafting it. UpdateDisplay reads the item from the ClientMemory key
 * "CurrentSelectedCraftableItem" and redraws everything through SetupDisplay. The three GUITexture
 * buttons call ChangeQuantityToCraft, ToggleDetailsRecipe and StartCraft. Each of those changes
 * currentAmountToCraft, currentlyViewing or the inventory and then redraws, except StartCraft.
 * StartCraft deducts the recipe from the inventory and saves the crafting job in ClientMemory with
 * Unix-time start and finish values, so it persists. It then tells the crafting widget, the main
 * menu and the craft panel to begin.
 */
using UnityEngine;
using ThriveXData;
using System.Collections.Generic;

public class CraftingItemDetailsPrefab : MonoBehaviour
{
    public GameObject CraftQuantityButton;
    public GameObject CraftDetailsRecipeButton;
    public GameObject CraftStartButton;
    public GameObject CraftButtonQuantityChange;
    public GameObject NameText;
    public GameObject DescriptionText;
    public GameObject ItemTexture;
    public GameObject ItemWornTexture;
    public GameObject ItemCraftedAmountText;
    public Texture2D transparentTexture;
    public GameObject NegativePositiveEffectsParent;
    public GameObject RecipeParent;
    public GameObject TimeIcon;
    /// <summary>
    /// Cached parsed item; replaced only when the stored item's name differs, which is also when
    /// the quantity resets.
    /// </summary>
    Inventory_Item selectedItem;
    public GameObject PurchaseFullGameHolderObject;
    public GameObject AmountUsageHolderObject;

    /// <summary>
    /// Holds either "Recipe" or "NegativePositiveEffects"; SetupDisplay shows the section matching
    /// this value and hides the other.
    /// </summary>
    string currentlyViewing = "Recipe";
    /// <summary>
    /// Number of crafts queued in one go, kept at 1 or more when decreased, and capped at the
    /// item's ItemAmount when increased.
    /// </summary>
    public int currentAmountToCraft = 1;

    void Start()
    {
        // Looked up by exact GameObject name; if no such object exists, the label keeps its
        // existing text.
        GameObject _craftButton = GameObject.Find("CraftItemDetailsButton Craft");
        if (_craftButton != null)
        {
            _craftButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Craft") + "!";
        }
    }
    public void UpdateDisplay(string _panelType)
    {
        if (selectedItem == null)
        {
            // _panelType is not read; every call re-reads the stored item string.
            selectedItem = GetCraftableItemFromPlayerPrefsString();
        }
        else
        {
            // Items are told apart only by ItemName, so a reselection with the same name keeps the
            // current quantity.
            if (selectedItem.ItemName != GetCraftableItemFromPlayerPrefsString().ItemName)
            {
                selectedItem = GetCraftableItemFromPlayerPrefsString();
                currentAmountToCraft = 1;
            }
        }

        SetupDisplay();
    }

    void SetupDisplay()
    {
        if (selectedItem == null)
        {
            return;
        }

        PurchaseFullGameHolderObject.SetActive(false);

        //SET ITEM TEXTURE
        ItemTexture.GetComponent<GUITexture>().texture = selectedItem.ItemTexture;

        //CHANGE THE NAME AND DESCRIPTION TEXT
        NameText.GetComponent<GUIText>().text = selectedItem.ItemName;
        DescriptionText.GetComponent<GUIText>().text = selectedItem.ItemDescription;

        // Output shown is per-craft yield times quantity, for example AmountCrafted 2 with
        // quantity 3 displays "6".
        ItemCraftedAmountText.GetComponent<GUIText>().text = (selectedItem.AmountCrafted * currentAmountToCraft).ToString();

        // An ItemAmount below 1 is treated as nothing craftable: the quantity label shows "0", and
        // the craft and quantity buttons are hidden.
        if (selectedItem.ItemAmount < 1)
        {
            // The quantity label is null-checked only in this branch.
            if (CraftQuantityButton.GetComponentInChildren<GUIText>() != null)
            {
                CraftQuantityButton.GetComponentInChildren<GUIText>().text = "0";
            }

            CraftStartButton.SetActive(false);
            CraftButtonQuantityChange.SetActive(false);
        }
        else
        {
            CraftStartButton.SetActive(true);
            CraftButtonQuantityChange.SetActive(true);
            CraftQuantityButton.GetComponentInChildren<GUIText>().text = currentAmountToCraft.ToString();
        }

        // The toggle is offered only when both effect lists are non-empty; otherwise the view is
        // forced back to the recipe.
        if (selectedItem.PositiveEffects.Count > 0 && selectedItem.NegativeEffects.Count > 0)
        {
            CraftDetailsRecipeButton.SetActive(true);
            if (currentlyViewing == "Recipe")
            {
                CraftDetailsRecipeButton.GetComponentInChildren<GUIText>().text = "View Details";
            }
            else if (currentlyViewing == "NegativePositiveEffects")
            {
                CraftDetailsRecipeButton.GetComponentInChildren<GUIText>().text = "View Recipe";
            }
        }
        else
        {
            currentlyViewing = "Recipe";
            CraftDetailsRecipeButton.SetActive(false);
        }

        //RECEIPE SECTION
        if (currentlyViewing == "Recipe")
        {
            RecipeParent.SetActive(true);

            // Clears all seven recipe rows first, so rows left over from a previously shown item
            // with more ingredients do not remain visible.
            for (int i = 0; i < 7; i++)
            {
                GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find("RecipeIcon " + i.ToString()).GetComponent<GUITexture>().texture = transparentTexture;
            }

            List<Inventory_Item> _itemsNeededToCraft = selectedItem.ItemsNeededToCraft;

            // Rows are found as "RecipeText i" and "RecipeIcon i", so the code expects at most
            // seven ingredients, with matching scene objects for each.
            for (int i = 0; i < _itemsNeededToCraft.Count; i++)
            {
                // An ingredient needing 3 per craft with quantity 4 shows "12"; a non-deducting
                // ingredient such as a tool always shows 1 because it is not consumed.
                int _totalAmount = _itemsNeededToCraft[i].ItemAmount * currentAmountToCraft;

                if (_itemsNeededToCraft[i].DoesDeductWhenCrafted == false)
                {
                    //only count it once
                    _totalAmount = 1;
                }

                GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().text = _totalAmount.ToString() + " " + _itemsNeededToCraft[i].ItemName;
                GameObject.Find("RecipeIcon " + i.ToString()).GetComponent<GUITexture>().texture = _itemsNeededToCraft[i].ItemTexture;

                //mark red if not enough in inventory
                if (InventoryItemFunctions.GetTotalItemAmountInInventory(_itemsNeededToCraft[i]) < _totalAmount)
                {
                    GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().color = new Color(1f, 0.27f, 0.27f, 1f);
                }
                else
                {
                    //set green
                    GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().color = new Color(0.27f, 1f, 0.454f, 1f);
                }
            }

            //SHOW TIME TO CRAFT
            int timeToCraft = ((int)selectedItem.CraftTimePer * currentAmountToCraft);

            // A zero total, from a time under one second or a zero quantity, hides the time icon;
            // the CraftTimeText label is left unchanged.
            if (timeToCraft > 0)
            {
                //show icon
                TimeIcon.SetActive(true);
                GameObject.Find("CraftTimeText").GetComponent<GUIText>().text = timeToCraft.ToString() + " " + Languages.instance.Translate("seconds");
            }
            else
            {
                TimeIcon.SetActive(false);
            }
        }
        else
        {
            RecipeParent.SetActive(false);
        }

        //POS/NEG EFFECTS SECTION
        if (currentlyViewing == "NegativePositiveEffects")
        {
            NegativePositiveEffectsParent.SetActive(true);

            // Blanks the five positive and five negative effect text slots each time this view is
            // shown.
            for (int i = 0; i < 5; i++)
            {
                GameObject.Find("PositiveEffectItemText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find("NegativeEffectItemText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
            }
        }
        else
        {
            NegativePositiveEffectsParent.SetActive(false);
        }

        //SET ITEM WORN SPRITE DISPLAY
        ItemWornTexture.GetComponent<GUITexture>().texture = transparentTexture;

        //for tools, part of inventory only
        if (!selectedItem.ItemIsStackable)
        {
            AmountUsageHolderObject.SetActive(false);
        }
        else if (selectedItem.ItemAmount > 0)
        {
            AmountUsageHolderObject.SetActive(true);
        }
        else
        {
            AmountUsageHolderObject.SetActive(false);
        }
    }

    Inventory_Item GetCraftableItemFromPlayerPrefsString()
    {
        string _itemString = ClientMemory.GetString("CurrentSelectedCraftableItem");
        // Only the first parsed item is used, so the stored string must parse to at least one item
        // or indexing [0] throws.
        List<Inventory_Item> _tmpList = InventoryItemFunctions.ParseInventoryItemsFromString(_itemString);

        return _tmpList[0];
    }

    public void ToggleDetailsRecipe()
    {
        // Any value other than the two known views is left unchanged.
        if (currentlyViewing == "Recipe")
        {
            currentlyViewing = "NegativePositiveEffects";
        }
        else if (currentlyViewing == "NegativePositiveEffects")
        {
            currentlyViewing = "Recipe";
        }

        UpdateDisplay(string.Empty);
    }

    /// <summary>
    /// _addRemove is the clicking button's GameObject name; unrecognised names change nothing and
    /// do not redraw.
    /// </summary>
    public void ChangeQuantityToCraft(string _addRemove)
    {
        if (selectedItem == null)
        {
            return;
        }

        if (_addRemove == "AddQuantity")
        {
            if (selectedItem.ItemIsStackable == true)
            {
                // Example: ItemAmount 5 with quantity 5 goes to 6 and is clamped back to 5; with
                // ItemAmount 0, quantity 1 goes to 2 and is clamped to 0.
                currentAmountToCraft++;

                //cant go over how much can be crafted of that item
                if (currentAmountToCraft > selectedItem.ItemAmount)
                {
                    currentAmountToCraft = selectedItem.ItemAmount;
                }
            }
            else
            {
                //itd be stupid to be able to craft a non-stackable item more than one
                //as that would be a waste completely

                //could do, but then itd just use up more of the available materials, therefor you would never get more things made
                return;
            }

            UpdateDisplay(string.Empty);
        }
        else if (_addRemove == "RemoveQuantity")
        {
            currentAmountToCraft--;

            // The minimum is 1, so pressing remove at 1 leaves it at 1 but still redraws.
            if (currentAmountToCraft < 1)
            {
                currentAmountToCraft = 1;
            }

            UpdateDisplay(string.Empty);
        }
    }

    public void StartCraft()
    {
        if (selectedItem == null)
        {
            return;
        }

        // Overwrites the cached item's ItemAmount with the quantity before the recipe check, so
        // the deduction and the new item string see the requested count.
        selectedItem.ItemAmount = currentAmountToCraft;

        //check inventory, to see if we have the items to craft something in recipe, if so, then delete from inventory
        if (CraftingRecipes.DeductItemRecipeFromInventory(selectedItem) == false)
        {
            // If the deduction fails, it returns before anything is written to memory or any UI
            // change occurs.
            return;
        }

        //item gor crafted, so show it
        string _newItemString = InventoryItemFunctions.ChangeItemAmountReturnItemString(selectedItem, currentAmountToCraft);

        //begin crafting it, set memory so when logged off will still continue crafting
        int _startTime = TimeFunctions.GetUnixTimestamp();
        int _totalCraftingTime = (int)selectedItem.CraftTimePer * currentAmountToCraft;
        // Times are whole Unix seconds: a start of 1000 with CraftTimePer 30 and quantity 2 gives
        // a total of 60 and a finish of 1060.
        int _finishTime = _startTime + _totalCraftingTime;

        // Saving these four keys lets the craft be resumed from the stored finish time after the
        // game is closed.
        ClientMemory.Set("CurrentCraftingItem", _newItemString);
        ClientMemory.Set("CraftingFinishTime", _finishTime);
        ClientMemory.Set("CraftingStartTime", _startTime);
        ClientMemory.Set("CraftingTotalTime", _totalCraftingTime);

        //start crafting on canvas
        GameObject.Find("GameCrafting").GetComponent<GameCraftingWidget>().StartCrafting();

        // Closes the details window through the manager's "Back" action after the crafting widget
        // has been started.
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);

        GameObject.FindWithTag("CraftPanel").GetComponent<CraftingPanelPrefab>().StartCraftingProgress();
    }
}
