using UnityEngine;

/// <summary>
/// A container: a chest, a dropped box or a random-loot crate. Activating it opens the container
/// window on this object, whose contents ItemInventoryPrefab reads from its PhotonView.
/// </summary>
public class Container_Open : MonoBehaviour {

    void ActivateObject () {
        ClientMemory.Set("CurrentSelectedObjectName", transform.name);
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "ItemInventory", string.Empty);
    }
}
