/*
 * Shows the details of the smithable item stored in ClientMemory under
 * "CurrentSelectedSmithableItem" and starts smithing it. UpdateDisplay parses that item, keeps the
 * chosen quantity only while the same item stays selected, and redraws through SetupDisplay. The
 * quantity and view toggles change their state and then redraw through UpdateDisplay. StartSmith
 * deducts the recipe, stores the start, finish and total times in ClientMemory as Unix seconds,
 * closes the window and tells the smithing panel to show progress.
 */
using UnityEngine;
using System.Collections.Generic;

public class SmithingItemDetailsPrefab : MonoBehaviour
{
    public GameObject SmithQuantityButton;
    public GameObject SmithDetailsRecipeButton;
    public GameObject SmithStartButton;
    public GameObject SmithButtonQuantityChange;
    public GameObject NameText;
    public GameObject DescriptionText;
    public GameObject ItemTexture;
    public GameObject ItemSmithedAmountText;
    public Texture2D transparentTexture;
    public GameObject NegativePositiveEffectsParent;
    public GameObject RecipeParent;
    public GameObject TimeIcon;
    /// <summary>
    /// The item last parsed by UpdateDisplay; it is null until the first call, which the quantity
    /// and smith methods check for.
    /// </summary>
    Inventory_Item selectedItem;

    /// <summary>
    /// Either "Recipe" or "NegativePositiveEffects"; it picks which child panel SetupDisplay shows
    /// and how the toggle button is labelled.
    /// </summary>
    string currentlyViewing = "Recipe";
    /// <summary>
    /// The batch count, which scales the result amount, the ingredient amounts and the time; it
    /// goes back to 1 when a different item is selected.
    /// </summary>
    public int currentAmountToSmith = 1;

    public void UpdateDisplay(string _panelType)
    {
        // Only the first item parsed from the stored string is used.
        Inventory_Item _item = InventoryItemFunctions.ParseInventoryItemsFromString(ClientMemory.GetString("CurrentSelectedSmithableItem"))[0];

        // Items are compared by name, so redraws of the same item after a quantity or view change
        // keep the quantity.
        if (selectedItem == null || selectedItem.ItemName != _item.ItemName)
        {
            currentAmountToSmith = 1;
        }
        selectedItem = _item;

        SetupDisplay();
    }

    void SetupDisplay()
    {
        ItemTexture.GetComponent<GUITexture>().texture = selectedItem.ItemTexture;
        NameText.GetComponent<GUIText>().text = selectedItem.ItemName;
        DescriptionText.GetComponent<GUIText>().text = selectedItem.ItemDescription;
        // For example, AmountCrafted 2 with a quantity of 3 shows 6.
        ItemSmithedAmountText.GetComponent<GUIText>().text = (selectedItem.AmountCrafted * currentAmountToSmith).ToString();

        // ItemAmount here is how many can be smithed; below 1 the smith and quantity buttons are
        // hidden and the quantity shows 0.
        SmithStartButton.SetActive(selectedItem.ItemAmount > 0);
        SmithButtonQuantityChange.SetActive(selectedItem.ItemAmount > 0);
        SmithQuantityButton.GetComponentInChildren<GUIText>().text = selectedItem.ItemAmount > 0 ? currentAmountToSmith.ToString() : "0";

        // The toggle is offered only when the item lists both positive and negative effects;
        // otherwise the view is forced back to the recipe.
        if (selectedItem.PositiveEffects.Count > 0 && selectedItem.NegativeEffects.Count > 0)
        {
            SmithDetailsRecipeButton.SetActive(true);
            SmithDetailsRecipeButton.GetComponentInChildren<GUIText>().text = currentlyViewing == "Recipe" ? "View Details" : "View Recipe";
        }
        else
        {
            currentlyViewing = "Recipe";
            SmithDetailsRecipeButton.SetActive(false);
        }

        RecipeParent.SetActive(currentlyViewing == "Recipe");
        NegativePositiveEffectsParent.SetActive(currentlyViewing == "NegativePositiveEffects");

        if (currentlyViewing == "Recipe")
        {
            // All seven rows, "RecipeText 0" to "RecipeText 6", are blanked first, so a shorter
            // recipe leaves no rows from an item shown earlier.
            for (int i = 0; i < 7; i++)
            {
                GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find("RecipeIcon " + i.ToString()).GetComponent<GUITexture>().texture = transparentTexture;
            }

            List<Inventory_Item> _itemsNeededToSmith = selectedItem.ItemsNeededToCraft;

            for (int i = 0; i < _itemsNeededToSmith.Count; i++)
            {
                // For example, 4 of an ingredient per item at a quantity of 3 needs 12, and the
                // row turns red if the inventory holds fewer than 12.
                int _totalAmount = _itemsNeededToSmith[i].ItemAmount * currentAmountToSmith;

                GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().text = _totalAmount.ToString() + " " + _itemsNeededToSmith[i].ItemName;
                GameObject.Find("RecipeIcon " + i.ToString()).GetComponent<GUITexture>().texture = _itemsNeededToSmith[i].ItemTexture;

                //mark red if not enough in inventory, else green
                if (InventoryItemFunctions.GetTotalItemAmountInInventory(_itemsNeededToSmith[i]) < _totalAmount)
                {
                    GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().color = new Color(1f, 0.27f, 0.27f, 1f);
                }
                else
                {
                    GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().color = new Color(0.27f, 1f, 0.454f, 1f);
                }
            }

            // CraftTimePer is cast to int before the multiplication, so 2.5 seconds per item times
            // 4 gives 8, not 10; a total of 0 hides the time icon.
            int timeToSmith = (int)selectedItem.CraftTimePer * currentAmountToSmith;

            TimeIcon.SetActive(timeToSmith > 0);
            if (timeToSmith > 0)
            {
                GameObject.Find("SmithTimeText").GetComponent<GUIText>().text = timeToSmith.ToString() + " " + Languages.instance.Translate("seconds");
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                GameObject.Find("PositiveEffectItemText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find("NegativeEffectItemText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
            }
        }
    }

    public void ToggleDetailsRecipe()
    {
        currentlyViewing = currentlyViewing == "Recipe" ? "NegativePositiveEffects" : "Recipe";

        UpdateDisplay(string.Empty);
    }

    /// <summary>
    /// Non-stackable items stay at quantity 1; otherwise the quantity stays within 1 to ItemAmount.
    /// </summary>
    public void ChangeQuantityToSmith(string _addRemove)
    {
        if (selectedItem == null)
        {
            return;
        }

        // Adding raises the quantity by one, capped at ItemAmount, and only for stackable items.
        // Removing lowers it but not below 1. Any other string changes nothing, but the display is
        // still redrawn.
        if (_addRemove == "AddQuantity" && selectedItem.ItemIsStackable)
        {
            currentAmountToSmith = Mathf.Min(currentAmountToSmith + 1, selectedItem.ItemAmount);
        }
        else if (_addRemove == "RemoveQuantity")
        {
            currentAmountToSmith = Mathf.Max(currentAmountToSmith - 1, 1);
        }

        UpdateDisplay(string.Empty);
    }

    public void StartSmith()
    {
        if (selectedItem == null)
        {
            return;
        }

        // From here ItemAmount holds the batch count instead of how many can be smithed, before
        // the item is handed to DeductItemRecipeFromInventory.
        selectedItem.ItemAmount = currentAmountToSmith;

        bool _deducted = SmithingRecipes.DeductItemRecipeFromInventory(selectedItem);
        // The hotbar is refreshed whether or not the deduction succeeded; on failure no smithing
        // times are stored.
        UIFunctions.RefreshConstantInventory();
        if (!_deducted)
        {
            return;
        }

        //set memory so the smith goes on while logged off
        int _startTime = TimeFunctions.GetUnixTimestamp();
        // This is the same truncated product as the displayed time. For example, a start of 1000
        // with 3 items at 20 seconds gives a total of 60 and a finish of 1060.
        int _totalSmithingTime = (int)selectedItem.CraftTimePer * currentAmountToSmith;

        ClientMemory.Set("CurrentSmithingItem", InventoryItemFunctions.ChangeItemAmountReturnItemString(selectedItem, currentAmountToSmith));
        ClientMemory.Set("SmithingFinishTime", _startTime + _totalSmithingTime);
        ClientMemory.Set("SmithingStartTime", _startTime);
        ClientMemory.Set("SmithingTotalTime", _totalSmithingTime);

        // The window goes "Back" first, and then the panel tagged SmithPanel starts its progress
        // from the times just stored.
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);

        GameObject.FindWithTag("SmithPanel").GetComponent<SmithingPanelPrefab>().StartSmithingProgress();
    }
}
