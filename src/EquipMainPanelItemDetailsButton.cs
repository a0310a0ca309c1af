/*
 * Checks every frame for a left click inside this object's GUITexture and, for objects named
 * "EquipCell <n>", opens the equip item details panel for slot n. It reads the slot's item string
 * from the PlayerEquipPrefab on the EquipPanel-tagged object and parses it to test for an empty
 * slot. For a filled slot it stores the slot number and item string in ClientMemory, toggles the
 * window, then refreshes EquipItemDetailsPrefab. An empty slot stops after the slot number is
 * stored.
 */
using UnityEngine;

/*

  EquipMainPanelItemDetailsButton

  When you click this object, it will display the details of the object for this cell.

  */

public class EquipMainPanelItemDetailsButton : MonoBehaviour
{

    public Rect thisButtonRect;

    GUITexture thisGUITexture;

    void Awake()
    {
        thisGUITexture = GetComponent<GUITexture>();
        thisButtonRect = thisGUITexture.GetScreenRect();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        HandleInput();
    }

    public void SetActive(bool active)
    {

    }

    void HandleInput()
    {
        // Left mouse 
        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // A name such as "EquipCell 4" splits into "EquipCell" and "4", selecting slot 4.
            string[] INameSplit = transform.name.Split(' ');

            if (INameSplit[0] == "EquipCell")
            {
                // The slot number is stored before the empty check, so it is set even when the
                // slot is empty.
                ClientMemory.Set("CurrentSelectedEquipItemDetailsCellNum", int.Parse(INameSplit[1]));

                string theString = GameObject.FindWithTag("EquipPanel").GetComponent<PlayerEquipPrefab>().GetThisInventoryItemString(int.Parse(INameSplit[1]));

                Inventory_Item item = InventoryItemFunctions.ParseInventoryItemsFromString(theString)[0];

                if (item.ItemName == "empty")
                    return;

                ClientMemory.Set("CurrentSelectedEquipItem", GameObject.FindWithTag("EquipPanel").GetComponent<PlayerEquipPrefab>().GetThisInventoryItemString(int.Parse(INameSplit[1])));
                
                GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("ItemDetails Equip", "Crafting", string.Empty, string.Empty);

                GameObject.FindWithTag("EquipItemDetailsPanel").GetComponent<EquipItemDetailsPrefab>().UpdateDisplay("ItemDetailsEquip");


            }


        }
    }


}
