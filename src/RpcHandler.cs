using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's calls that change shared objects on every client. Each wrapper sends the [PunRPC]
/// method of the same name with "Rpc" added; PUN's offline mode runs it locally. Targets are found
/// by their names, so what is instantiated here gets its view id added to its name.
/// </summary>
public class RpcHandler : Photon.MonoBehaviour {

    //the dropped items box, a scene object so it stays when its dropper leaves
    private const string boxPrefab = "Prefabs/Deployed/DroppedItemsBox";

    //a storing deployable starts with as many empty slots as the container window shows
    private const int storageSlots = 16;

    public void ChangeObjectLootContents(PhotonTargets targets, string objName, string inventory) {
        // The RPC is named by a string, so renaming a ...Rpc method without its string breaks the
        // call at run time.
        photonView.RPC("ChangeObjectLootContentsRpc", targets, objName, inventory);
    }

    [PunRPC]
    void ChangeObjectLootContentsRpc(string objName, string inventory) {
        // Find matches active objects by name; a missing target is skipped.
        GameObject container = GameObject.Find(objName);
        if(container==null) {
            return;
        }

        // Replaces the view's instantiationData with the new inventory string on every receiver.
        container.GetComponent<PhotonView>().instantiationData = new object[] { inventory };

        if(PhotonNetwork.offlineMode) {
            // Offline saves go through the SINGLE SAVING object, which must exist in offline play.
            GameObject.Find("SINGLE SAVING").GetComponent<DeployableSaveManager>().UpdateThisDeployableParamData(container, inventory);
        }

        //refresh the container window if this player has it open
        if(ClientMemory.GetString("CurrentSelectedObjectName")==objName && GameObject.FindWithTag("ItemInventoryPanel")!=null) {
            GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().UpdateInventoryView();
        }
    }

    public void SetRandomLootContents(PhotonTargets targets, string objName, string inventory) {
        // PUN appends the PhotonMessageInfo itself, so only two arguments are sent.
        photonView.RPC("SetRandomLootContentsRpc", targets, objName, inventory);
    }

    [PunRPC]
    void SetRandomLootContentsRpc(string objName, string inventory, PhotonMessageInfo info) {
        GameObject crate = GameObject.Find(objName);
        if(crate==null) {
            return;
        }

        crate.GetComponent<PhotonView>().instantiationData = new object[] { inventory };
        // Every receiver marks the crate populated, not only the opener.
        crate.GetComponent<InworldItem>().IsPopulated = true;

        //only the player who opened it goes on to open it
        if(info.sender.isLocal) {
            crate.GetComponent<InworldItem>().ActivateAfterPopulating();
        }
    }

    public void DeployBoxItems(PhotonTargets targets, Vector3 position, Quaternion rotation, string inventory) {
        photonView.RPC("DeployBoxItemsRpc", targets, position, rotation, inventory);
    }

    [PunRPC]
    void DeployBoxItemsRpc(Vector3 position, Quaternion rotation, string inventory) {
        // In PUN only the master client gets an object from InstantiateSceneObject; elsewhere it
        // returns null.
        GameObject box = PhotonNetwork.InstantiateSceneObject(boxPrefab, position, rotation, 0, new object[] { inventory });
        // The view id suffix makes the name unique for later GameObject.Find lookups, e.g.
        // DroppedItemsBox(Clone)1001.
        box.name += box.GetComponent<PhotonView>().viewID;
    }

    public void DeployObj(PhotonTargets targets, string itemName, Vector3 position, Quaternion rotation, bool canStore) {
        photonView.RPC("DeployObjRpc", targets, itemName, position, rotation, canStore);
    }

    [PunRPC]
    void DeployObjRpc(string itemName, Vector3 position, Quaternion rotation, bool canStore) {
        string param = string.Empty;
        object[] data = null;

        // A storing deployable starts with 16 Inventory_Empty slots serialized into its
        // instantiation data; others get null data and an empty param.
        if(canStore) {
            List<Inventory_Item> slots = new List<Inventory_Item>();
            while(slots.Count < storageSlots) {
                slots.Add(new Inventory_Empty());
            }
            param = InventoryItemFunctions.ParseInventoryItemsToString(slots);
            data = new object[] { param };
        }

        // Resources path Prefabs/Deployed/Deployed_ plus itemName; each deployable needs a prefab
        // of that name.
        GameObject deployed = PhotonNetwork.InstantiateSceneObject("Prefabs/Deployed/Deployed_" + itemName, position, rotation, 0, data);
        deployed.name += deployed.GetComponent<PhotonView>().viewID;

        if(PhotonNetwork.offlineMode) {
            GameObject.Find("SINGLE SAVING").GetComponent<DeployableSaveManager>().SaveThisDeploy(deployed, itemName, position, rotation, param);
        }
    }

    public void DestroyObject(PhotonTargets targets, string objName) {
        photonView.RPC("DestroyObjectRpc", targets, objName);
    }

    [PunRPC]
    void DestroyObjectRpc(string objName) {
        GameObject obj = GameObject.Find(objName);
        if(obj==null) {
            return;
        }

        // Unsaved first, while obj is still a live object.
        if(PhotonNetwork.offlineMode) {
            GameObject.Find("SINGLE SAVING").GetComponent<DeployableSaveManager>().UnsaveThisDeply(obj);
        }

        PhotonNetwork.Destroy(obj);
    }

    public void SetFireStatus(PhotonTargets targets, string playerName, bool isOnFire) {
        photonView.RPC("SetFireStatusRpc", targets, playerName, isOnFire);
    }

    //shows the flames only: the burning player's own PlayerFire does the damage
    [PunRPC]
    void SetFireStatusRpc(string playerName, bool isOnFire) {
        GameObject player = GameObject.Find(playerName);
        if(player==null) {
            return;
        }

        PlayerFire fire = player.GetComponent<PlayerFire>();
        // Only the flame object for the player's gender is toggled.
        if(fire.isMale) {
            fire.FireObjectM.SetActive(isOnFire);
        }
        else {
            fire.FireObjectF.SetActive(isOnFire);
        }
    }

    public void SetPlayerClothing(PhotonTargets targets, string playerName, string gender, string outfit) {
        photonView.RPC("SetPlayerClothingRpc", targets, playerName, gender, outfit);
    }

    [PunRPC]
    void SetPlayerClothingRpc(string playerName, string gender, string outfit) {
        GameObject player = GameObject.Find(playerName);
        if(player!=null) {
            // Relies on the PlayerVisuals/CosmeticHolder path inside the player object.
            player.transform.Find("PlayerVisuals/CosmeticHolder").GetComponent<CosmeticsHolder>().DoVisualClothing(gender, outfit, false);
        }
    }

    public void SetClothingAppearance(PhotonTargets targets, string playerName, string itemIds) {
        photonView.RPC("SetClothingAppearanceRpc", targets, playerName, itemIds);
    }

    [PunRPC]
    void SetClothingAppearanceRpc(string playerName, string itemIds) {
        GameObject player = GameObject.Find(playerName);
        if(player!=null) {
            player.transform.Find("PlayerVisuals/ClothingHolder").GetComponent<ClothesHolderHandler>().SetRemoteVisualClothing(itemIds);
        }
    }

    public void SetObjTag(PhotonTargets targets, string objName, string newTag) {
        photonView.RPC("SetObjTagRpc", targets, objName, newTag);
    }

    [PunRPC]
    void SetObjTagRpc(string objName, string newTag) {
        GameObject obj = GameObject.Find(objName);
        if(obj!=null) {
            // newTag must be defined in the Tag Manager; Unity throws on an unknown tag.
            obj.tag = newTag;
        }
    }

    public void SyncRadGameTime(PhotonTargets targets, float shrinkTime) {
        photonView.RPC("SyncRadGameTimeRpc", targets, shrinkTime);
    }

    [PunRPC]
    void SyncRadGameTimeRpc(float shrinkTime) {
        // No null check: RAD CONTROLLER must exist on every receiver.
        GameObject.Find("RAD CONTROLLER").GetComponent<RadiationController>().currentShrinkTime = shrinkTime;
    }

    public void TellOtherPlayersBulletData(PhotonTargets targets, Vector3 shotFrom, Vector3 positionHit, int particleForceID) {
        photonView.RPC("TellOtherPlayersBulletDataRpc", targets, shotFrom, positionHit, particleForceID);
    }

    [PunRPC]
    void TellOtherPlayersBulletDataRpc(Vector3 shotFrom, Vector3 positionHit, int particleForceID) {
        BulletEffectsSoundsManager.instance.PlayOtherPlayerShot(shotFrom, positionHit, particleForceID);
    }
}
