/*
 * Keeps a character's visible head and vest models in step with an equipped-item list, and hides
 * the hair model when any listed item hides hair. With no list, it reads the local player's
 * equipment, applies it and broadcasts the item IDs. SetRemoteVisualClothing parses such an ID
 * string back into items and applies them without broadcasting. Models are matched to items by
 * GameObject name, and CurrentWornObjects remembers the model shown per slot so it can be switched
 * off on the next refresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClothesHolderHandler : MonoBehaviour {
    public GameObject[] clothingObjectArray;
    public GameObject hairGameObject;
    public List<GameObject> CurrentWornObjects; // 0 = head, 5 = vest

    void Awake() {
        // Six null entries are added so the slot indices used below, 0 and 5, exist before any
        // refresh runs.
        CurrentWornObjects = new List<GameObject>();
        for (int i = 0; i < 6; i++)
        {
            CurrentWornObjects.Add(null);
        }
    }

    /// <summary>
    /// Linear search by GameObject name; returns the first match, or null when no object carries
    /// the item's name.
    /// </summary>
    GameObject FindClothingObjectByName(string _name)
    {
        foreach (GameObject obj in clothingObjectArray)
        {
            if(obj.name == _name)
            {
                return obj;
            }
        }

        return null;
    }

    /// <summary>
    /// A null list means the local player's own equipment: it is reapplied and then sent to other
    /// clients. A supplied list is applied only locally, so applying data received from another
    /// player sends nothing back.
    /// </summary>
    public void RefreshAllVisualClothing(List<Inventory_Item> itemList=null)
    {
        if (itemList == null)
        {
            RefreshSlotVisualClothing("head");
            RefreshSlotVisualClothing("vest");
            TellOtherPlayersMyClothingData();
            CheckToHideHair();
        }
        else
        {
            RefreshSlotVisualClothing("head", itemList);
            RefreshSlotVisualClothing("vest", itemList);
            CheckToHideHair(itemList);
        }
    }

    void RefreshSlotVisualClothing(string _slotType, List<Inventory_Item> itemList = null)
    {
        List<Inventory_Item> slotItemArr;

        if (itemList == null)
        {
            slotItemArr = InventoryItemFunctions.GetEquipItems();
        }
        else
        {
            slotItemArr = itemList;
        }

        // Items are read by position: index 0 of the list is the head item and index 5 the vest,
        // so the list needs at least six entries. An item named "empty" leaves the slot bare once
        // the old model is hidden.
        if(_slotType == "head")
        {
            if(CurrentWornObjects[0] != null)
            {
                CurrentWornObjects[0].SetActive(false);
            }

            if(slotItemArr[0].ItemName != "empty")
            {
				FindClothingObjectByName(slotItemArr[0].ItemName).SetActive(true);
                CurrentWornObjects[0] = FindClothingObjectByName(slotItemArr[0].ItemName);
            }
        }

        else if(_slotType == "vest")
        {
            if (CurrentWornObjects[5] != null)
            {
                CurrentWornObjects[5].SetActive(false);
            }

            if (slotItemArr[5].ItemName != "empty")
            {
                FindClothingObjectByName(slotItemArr[5].ItemName).SetActive(true);
                CurrentWornObjects[5] = FindClothingObjectByName(slotItemArr[5].ItemName);
            }
        }
    }

    void TellOtherPlayersMyClothingData()
    {
        List<Inventory_Item> slotItemArr = InventoryItemFunctions.GetEquipItems();

        string passParam = string.Empty;

        for (int i = 0; i < slotItemArr.Count; i++)
        {
            passParam += slotItemArr[i].ItemID.ToString() + ";";
        }
        // Drops the trailing separator; for example, IDs 3, 0 and 7 build "3;0;7;" and become
        // "3;0;7".
        passParam = passParam.Substring(0, passParam.Length - 1);

        string myName = GameObject.FindWithTag("Player").transform.name;

        GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().SetClothingAppearance(PhotonTargets.All, myName, passParam);
    }

    void CheckToHideHair(List<Inventory_Item> itemList = null)
    {
        List<Inventory_Item> slotItemArr;

        if (itemList == null)
        {
            slotItemArr = InventoryItemFunctions.GetEquipItems();
        }
        else
        {
            slotItemArr = itemList;
        }

        bool hideHair = false;

        for (int i = 0; i < slotItemArr.Count; i++)
        {
            if (slotItemArr[i].DoesHideHairWhenWorn)
            {
                hideHair = true;
                break;
            }
        }

        if (hideHair)
        {
            hairGameObject.SetActive(false);
        }
        else
        {
            hairGameObject.SetActive(true);
        }
    }

    public void SetRemoteVisualClothing(string param)
    {
        List<Inventory_Item> newItemList = new List<Inventory_Item>();
        string[] stringSplit = param.Split(';');
        for (int i = 0; i < stringSplit.Length; i++)
        {
            // Each field must be a plain integer ID, the format TellOtherPlayersMyClothingData
            // produces; int.Parse throws on anything else.
            int stringToInt = int.Parse(stringSplit[i]);
            Inventory_Item newItemClass = InventoryItemList.getItemNameFromId(stringToInt);

            newItemList.Add(newItemClass);
        }
        RefreshAllVisualClothing(newItemList);
    }
}
