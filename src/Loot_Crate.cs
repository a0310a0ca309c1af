/*
 * Holds a fixed list of "item;amount" entries and gives the player one per activation, optionally
 * destroying the crate once it is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class Loot_Crate : MonoBehaviour {
    public bool DieWhenEmpty = true;
    public List<string> itemsAndAmounts;
    public List<string> thisItemsAndAmounts;
    AudioSource soundClip;

    void OnBecameVisible() {
        enabled = true;
    }

    void Start () {
        soundClip = GetComponent<AudioSource>();
        foreach( string s in itemsAndAmounts ){
            // The working list is a copy of the configured one, so handing items out never changes
            // itemsAndAmounts.
            thisItemsAndAmounts.Add( s );
        }
    }

    void ActivateObject ( ) {
        if(thisItemsAndAmounts.Count>0){
            string[] spl = thisItemsAndAmounts[0].Split( new char[] { ';' } );
            Inventory_Item IItem = InventoryItemList.getItemClass(spl[0]);
            IItem.ItemAmount = int.Parse(spl[1]);
            // The entry is removed only when the inventory accepts it; otherwise it stays first
            // and is tried again on the next activation.
            if(InventoryItemFunctions.AddItemToInventory(IItem,true) != null){
                string tli = IItem.ItemName;
                if(IItem.ItemAmount>1)
                    tli = IItem.PluralName;
                if(soundClip != null)
                    soundClip.Play();
                thisItemsAndAmounts.RemoveAt(0);
                // Before the crate is destroyed, the player's interaction controller drops its
                // reference and selection and the action button is refreshed; Destroy takes effect
                // at the end of the frame, so the chat line below still runs.
                if(thisItemsAndAmounts.Count<1 && DieWhenEmpty){
                    GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject = null  ;
                    GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().InteractiveItemIsSelected=false;
                    UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
                    Destroy(gameObject);
                }
                ChatFunctions.AddChatMessage("game",Languages.instance.Translate("You got")+" "+IItem.ItemAmount.ToString()+" "+tli+".");
            }
        }else{
            ChatFunctions.AddChatMessage("game",Languages.instance.Translate("There is nothing here")+".");
        }
    }
}
