/*
 * Tracks which world object the player's hit collider is touching, and drives highlighting, the
 * action button and taking or activating that object. Trigger enters of enemies, other players,
 * rocks, trees and animals only record the object. Interactive objects, wells, fires, forges,
 * water and vehicles are also selected and highlighted. Trigger exits and
 * DeselectInteractiveObject clear that state again, and TakeObject and ActivateObject act on the
 * recorded object through an InworldItem on the collider itself or on its transform root.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerHitColliderInteractionController : MonoBehaviour {
    /// <summary>
    /// Holds the last recognised object entered. It may be a child collider, in which case the
    /// InworldItem used below is looked up on its transform root.
    /// </summary>
    public GameObject currentCollidingObject;
    /// <summary>
    /// True only while an interactive-group object is selected and highlighted; objects with the
    /// combat and resource tags are recorded with this left false.
    /// </summary>
    public bool InteractiveItemIsSelected;

    private bool isPlayingOnline;

    void Start()
    {
        isPlayingOnline = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            return;
        }

        if(other.tag == "enemy" || other.tag == "OtherPlayer" || other.tag == "rock" || other.tag == "tree" || other.tag == "animal")
        {
            // A selected interactive object is dropped only when a different object is entered,
            // and the action button is then passed null.
            if (InteractiveItemIsSelected && other.gameObject != currentCollidingObject)
            {
                DeselectInteractiveObject();
                UIFunctions.DoActionButtonDisplay(null);
            }

            currentCollidingObject = other.gameObject;
        }
        else if (other.tag == "Interactive" || other.tag == "well" || other.tag == "fire" || other.tag == "forge" || other.tag == "Water" || other.tag == "Vehicle")
        {
            // Re-entering the already selected object changes nothing, while a different one
            // replaces it. DeselectInteractiveObject returns early for Water, so switching away
            // from water simply overwrites the reference without refreshing the inventory.
            if (InteractiveItemIsSelected)
            {
                if (other.gameObject != currentCollidingObject)
                {
                    DeselectInteractiveObject();

                    currentCollidingObject = other.gameObject;
                    InteractiveItemIsSelected = true;

                    UIFunctions.DoActionButtonDisplay(null);
                    ActivateInteractiveItemHighlighted();
                }
            }
            else
            {
                currentCollidingObject = other.gameObject;
                InteractiveItemIsSelected = true;

                UIFunctions.DoActionButtonDisplay(null);
                ActivateInteractiveItemHighlighted();
            }

            
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            return;
        }

        // Exits are matched by name rather than by reference, so any collider with the same name
        // as the recorded object clears it.
        if (currentCollidingObject != null)
        {
            if (InteractiveItemIsSelected && other.name == currentCollidingObject.name)
            {
                DeselectInteractiveObject();
                // DeselectInteractiveObject normally clears both fields itself. These repeats
                // matter when it returned early, as it does for Water, so leaving water still
                // resets the selection and the highlight.
                InteractiveItemIsSelected = false;


                if(currentCollidingObject != null && currentCollidingObject.GetComponent<InworldItem>() != null)
                {
                    currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
                }

                currentCollidingObject = null;

                // disable action button
                UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());

            }
            else if (other.name == currentCollidingObject.name)
            {
                InteractiveItemIsSelected = false;

                if (currentCollidingObject.GetComponent<InworldItem>() != null)
                {
                    currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
                }

                currentCollidingObject = null;

                // disable action button
                UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
            }
        }
    }

    void ActivateInteractiveItemHighlighted()
    {
        // Falls back to the transform root when the collider itself has no InworldItem; one of the
        // two must have one.
        if (currentCollidingObject.GetComponent<InworldItem>() == null)
        {
            currentCollidingObject.transform.root.gameObject.GetComponent<InworldItem>().ActivateHighlighted();
        }
        else
        {
            currentCollidingObject.GetComponent<InworldItem>().ActivateHighlighted();
        }
    }

    public void DeselectInteractiveObject()
    {
        // Water stays selected through this call, and nothing happens when no object is selected.
        if(!InteractiveItemIsSelected || currentCollidingObject == null || currentCollidingObject.tag == "Water")
        {
            return;
        }

        UIFunctions.RefreshConstantInventory();

        InteractiveItemIsSelected = false;

        if (currentCollidingObject.GetComponent<InworldItem>() != null)
        {
            currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
        }

        currentCollidingObject = null;

        // disable action button
        UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
    }

    /// <summary>
    /// Works on any recorded object, selected or not, as long as it or its root carries an
    /// InworldItem; otherwise nothing happens.
    /// </summary>
    public void ActivateObject()
    {
        if (currentCollidingObject != null)
        {
            if (currentCollidingObject.GetComponent<InworldItem>() == null)
            {
                if (currentCollidingObject.transform.root.gameObject.GetComponent<InworldItem>() != null)
                {
                    currentCollidingObject.transform.root.gameObject.GetComponent<InworldItem>().Activate();
                }
            }
            else
            {
                currentCollidingObject.GetComponent<InworldItem>().Activate();
            }
        }
    }

    public void TakeObject()
    {
        if(!InteractiveItemIsSelected || currentCollidingObject == null)
        {
            return;
        }

        // The selection flag is cleared before any checks, so a refused take still leaves the
        // object unselected, with only its highlight removed at the end.
        InteractiveItemIsSelected = false;

        // As for highlighting and activation, an InworldItem on the root stands for its collider.
        if (currentCollidingObject.GetComponent<InworldItem>() == null)
        {
            currentCollidingObject = currentCollidingObject.transform.root.gameObject;
        }

        Inventory_Item selectedItemClass = InventoryItemList.getItemClass(currentCollidingObject.GetComponent<InworldItem>().ItemName);

        GameObject finalToActObj = null;

        finalToActObj = currentCollidingObject;

        bool doesMeetTakeRequirements = true; // specific case (right now only chest uses this)

        if (finalToActObj != null)
        {
            string objName = finalToActObj.GetComponent<InworldItem>().ItemName;

            if (objName == "Wooden chest") // is chest
            {
                string objParamData = string.Empty;

                // A chest's contents come from the single-player save data offline, or online from
                // the first instantiation-data entry of its PhotonView, found by the object's
                // name. A chest holding any item cannot be taken.
                if (!isPlayingOnline)
                {
                    objParamData = GameObject.Find("SINGLE SAVING").GetComponent<DeployableSaveManager>().GetThisDeployableParamData(currentCollidingObject);
                }
                else
                {
                    PhotonView photonViewTemp = GameObject.Find(finalToActObj.transform.name).GetComponent<PhotonView>();
                    object[] instantData = photonViewTemp.instantiationData;
                    objParamData = (string)instantData[0];
                }

                List<Inventory_Item> chestInvItems = InventoryItemFunctions.ParseInventoryItemsFromString(objParamData);

                if (InventoryItemFunctions.DoesInventoryContainAnyItems(chestInvItems))
                {
                    ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Cannot take this item whilst it is holding items") + ".");
                    doesMeetTakeRequirements = false;
                }
            }

            else if (objName == "Firepit") // is campfire
            {
                if (finalToActObj.GetComponent<Fire_Cook>().checkIfBusy())
                {
                    ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Cannot destroy this whilst cooking") + ".");
                    doesMeetTakeRequirements = false;
                }
            }
            else if (objName == "Forge") // is forge
            {
                if (finalToActObj.GetComponent<Forge_Smelt>().checkIfBusy())
                {
                    ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Cannot take this while being using") + ".");
                    doesMeetTakeRequirements = false;
                }
            }
        }

        // Because && stops at the first false term, AddItemToInventory runs only when the
        // requirements pass and the item is takeable, and the object is removed only when that
        // call returns non-null. Items destroyed instead of taken are removed without entering the
        // inventory.
        if (doesMeetTakeRequirements && selectedItemClass.isTakeable && !selectedItemClass.IsDestroyableInsteadOfTaking && InventoryItemFunctions.AddItemToInventory(selectedItemClass, true) != null)
        {
            KillSelectedItem();
        }
        else if (doesMeetTakeRequirements && selectedItemClass.IsDestroyableInsteadOfTaking)
        {
            KillSelectedItem();
        }
        else if (currentCollidingObject.GetComponent<InworldItem>() != null)
        {
            // When the take is refused, only the highlight is removed and the object stays
            // recorded.
            currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
        }
    }

    /// <summary>
    /// Removes the recorded object only when it carries an InworldItem, which TakeObject ensures by
    /// switching to the root. Offline, the object is unsaved and destroyed locally. Online, the
    /// master client is asked to destroy it by name, and the reference is cleared in both cases.
    /// </summary>
    void KillSelectedItem()
    {
        if(currentCollidingObject == null)
        {
            return;
        }

        if (currentCollidingObject.GetComponent<InworldItem>() != null)
        {
            if (currentCollidingObject.GetComponent<InworldItem>() != null)
            {
                currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
            }
            
            UIFunctions.RefreshConstantInventory();

            UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
            InteractiveItemIsSelected = false;

            if (!GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline)
            {
                GameObject.Find("SINGLE SAVING").GetComponent<DeployableSaveManager>().UnsaveThisDeply(currentCollidingObject);

                Destroy(currentCollidingObject); // single player
            }
            else
            {
                GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().DestroyObject(PhotonTargets.MasterClient, currentCollidingObject.name); // multiplayer
            }

            currentCollidingObject = null;
        }
    }
}
