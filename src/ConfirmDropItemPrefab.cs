/*
 * Drives the confirm-drop window. On Start it reads the cell number stored under
 * SelectedItemCellNumToDrop, finds that item in the player's inventory and fills in the translated
 * prompt and button labels. On confirm it packs the item alone into a 17-slot inventory string and
 * asks the master client to deploy it as a box above the player. It then calls DropSelectedItem,
 * clears the stored item selection and reports the drop in chat. Decline runs the config window
 * button's action instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfirmDropItemPrefab : MonoBehaviour
{
    public GUIText TitleText;
    public GUIText DescriptionText;

    private Inventory_Item currItem;

    private void Start()
    {
        UpdateDisplay();
    }
    
    private void UpdateDisplay()
    {
        List<Inventory_Item> currInv = InventoryItemFunctions.ParseInventoryItemsFromString(MultiplayerMemory.instance.PlayerInventory);

        int slotNum = ClientMemory.GetInt("SelectedItemCellNumToDrop");

        // The stored cell number must index a slot in the parsed inventory. The item is kept so
        // the confirm branch can still name it after the drop.
        currItem = currInv[slotNum];
        int amount = currItem.ItemAmount;
        string itemName = currItem.ItemName;

        TitleText.text = Languages.instance.Translate("Are you sure") + "..?";
        DescriptionText.text = Languages.instance.Translate("Are you sure you would like to drop") + " " + amount.ToString() + " x " + itemName;

        GameObject.Find("OverlapConfirmButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Yes");
        GameObject.Find("OverlapDeclineButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("No");
    }

    public void WindowButtonFired(string _name)
    {
        if (_name == "OverlapDeclineButton")
        {
            GameObject.Find("Button_Config_Window").GetComponent<ButtonActionToggleWindowPanel>().Action();
        }
        else if (_name == "OverlapConfirmButton")
        {
            GameObject obj = GameObject.FindWithTag("InventoryPanel");
            if (obj != null)
            {
                obj.GetComponent<PlayerInventoryPrefab>().SelectedItemBorder.SetActive(false);
            }

            int slotNum = ClientMemory.GetInt("SelectedItemCellNumToDrop");
            Inventory_Item droppedItem = InventoryItemFunctions.GetInvItemsAtSlotNumber(slotNum);
            List<Inventory_Item> currInv = new List<Inventory_Item>();
            currInv.Add(droppedItem);
            // Pads the list with empty entries, for example one dropped item plus 16 empties, so
            // the serialised box contents always hold 17 entries.
            while (currInv.Count < 17)
            {
                currInv.Add(new Inventory_Empty());
            }

            string invString = InventoryItemFunctions.ParseInventoryItemsToString(currInv);

            // The box spawns one unit above the player's position.
            Vector3 itemSpawnPosition = GameObject.FindWithTag("Player").transform.position + new Vector3(0, 1f, 0);
            GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().DeployBoxItems(PhotonTargets.MasterClient, itemSpawnPosition, Quaternion.identity, invString);

            InventoryItemFunctions.DropSelectedItem();

            ClientMemory.Set("CurrentSelectedItemDetails", string.Empty);
            ClientMemory.Set("CurrentSelectedItemDetailsCellNum", -1);

            string confirmedDropped = string.Empty;
            // Uses the item read on Start: an amount of 1 gives the singular name, and any other
            // amount gives the plural.
            int amount = currItem.ItemAmount;
            if (amount == 1)
                confirmedDropped = currItem.ItemName;
            else
                confirmedDropped = currItem.PluralName;
            ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You dropped") + " " + amount.ToString() + " " + confirmedDropped + ".");
            GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
        }
    }
}
