/*
 * Tracks damage on a placed building piece: each use takes 20 health, and after 20 seconds without
 * a hit it heals back to full. Once health falls below 1, the player gets two wood logs and the
 * object is removed, locally when offline or through an RPC to the master client online.
 */
using UnityEngine;

public class BuildingDamageObject : MonoBehaviour {

	private float nextHealTime;
	private float buildingHealth = 100;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A zero heal time means no hit is waiting to heal, so nothing happens.
		if(buildingHealth < 100 && nextHealTime < Time.time && nextHealTime != 0)
		{
			buildingHealth = 100f;
			nextHealTime = 0;
		}
	}

    public void UseObject()
    {
        buildingHealth -= 20f;
        // Each hit pushes healing back, so five hits within 20 seconds take 100 down to 0.
        nextHealTime = Time.time + 20f;
        //spread subtractive destruction over time to allow some light defence by the defenders
        if (buildingHealth < 1)
        {
            Inventory_Item item = new Inventory_WoodLogs();
            item.ItemAmount = 2;
            if (InventoryItemFunctions.AddItemToInventory(item, true) != null)
            {
                ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You got") + " " + item.ItemAmount + " " + item.ItemName);
            }
            else { ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You didn't have enough room for this") + "."); }
            if (!GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline)
            {
                GameObject.Find("SINGLE SAVING").GetComponent<DeployableSaveManager>().UnsaveThisDeply(gameObject);
                Destroy(gameObject);
            }
            else
            {
                PhotonView photonView = PhotonView.Get(this);
                photonView.RPC("DestroyObject", PhotonTargets.MasterClient);
            }
        }
    }

    [PunRPC]
    void DestroyObject()
    {
        // Only the owning client's call to PhotonNetwork.Destroy removes the object.
        if (GetComponent<PhotonView>().isMine)
        {
            PhotonNetwork.Destroy(this.gameObject);
        }
    }

}
