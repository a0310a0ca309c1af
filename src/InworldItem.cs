/*
 * Makes a world object interactive: it shows a floating label while highlighted and, on
 * activation, either fills random loot over the network first or broadcasts ActivateObject to
 * components on this object and its children.
 */
using UnityEngine;

public class InworldItem : MonoBehaviour {
    public string ItemName = "ItemName";
    private Transform _transform;
    GameObject Text3D;
    public bool OnlyOnePersonCanUseAtATime;
    public bool IsBeingUsed;
    public bool DoesPopulateRandomLoot;
    public bool IsPopulated;
    public bool AlwaysEnabled;

    void OnBecameVisible() {
        if(!AlwaysEnabled)
            enabled = true;
    }
    void Awake () {
        _transform = transform;
    }

    public void ActivateHighlighted ( ){
        // These two items get no floating label.
        if(ItemName=="Wooden door" || ItemName=="Daylight Water"){
            return;
        }
        Text3D = (GameObject)Instantiate(Resources.Load("Prefabs/UI/InteractiveItemText", typeof(GameObject)));
        if (Text3D!=null && _transform!=null){
            // The label is placed 2 units above the object and parented to it so it moves with it.
            Text3D.transform.position = new Vector3(_transform.position.x, _transform.position.y + 2, _transform.position.z);
            Text3D.transform.parent = transform;
        }
    }

    public void DeactivateHighlighted ( ){
        if(Text3D != null)
            Destroy(Text3D);
    }

    public void Activate ( ){
        if(DoesPopulateRandomLoot && !IsPopulated){
            string PopulatedInventory = InventoryItemFunctions.ParseInventoryItemsToString(GenerateRandomLoot.GetListLoot());
            // The generated loot is serialized to a string and sent buffered to all players, keyed
            // by this transform's name.
            GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().SetRandomLootContents(PhotonTargets.AllBuffered,transform.name,PopulatedInventory);
        }else{
            gameObject.BroadcastMessage("ActivateObject");
        }
    }

    public void ActivateAfterPopulating(){
        gameObject.BroadcastMessage("ActivateObject");
    }
}
