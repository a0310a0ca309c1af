/*
 * Rolls a loot list for this object at start, then gives the player one entry per activation
 * through the inventory and chat, and destroys the object 90 seconds after it starts.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimalLoot : MonoBehaviour {
    public List<string> PossibleItemsAndAmounts;
    public List<string> thisItemsAndAmounts;
    AudioSource soundClip;
    private float timeKillObject;

    void Start () {
        timeKillObject = Time.time + 90.0f;
        soundClip = GetComponent<AudioSource>();
        foreach( string s in PossibleItemsAndAmounts ){
            string[] spl = s.Split( new char[] { ';' } );
            string changingItem = spl[0];
            string amount = spl[1];
            int rarity = int.Parse(spl[2]);
            string itemsAndAMounts = changingItem+";"+amount;
            // Each entry is "item;amount;rarity", and the integer Random.Range excludes 100, so a
            // rarity of 30 keeps the entry on rolls 0 to 30 (31 in 100), 100 always keeps it, and
            // 0 keeps it on a roll of 0.
            if(rarity>=Random.Range(0,100)){
                thisItemsAndAmounts.Add( itemsAndAMounts );
            }
        }
    }

    void ActivateObject ( ) {
        if(thisItemsAndAmounts.Count>0){
            string[] spl = thisItemsAndAmounts[0].Split( new char[] { ';' } );
            Inventory_Item IItem = InventoryItemList.getItemClass(spl[0]);
            IItem.ItemAmount = int.Parse(spl[1]);
            if(InventoryItemFunctions.AddItemToInventory(IItem,true) != null){
                string tli = IItem.ItemName;
                if(IItem.ItemAmount>1)
                    tli = IItem.PluralName;
                if(soundClip != null)
                    soundClip.Play();
                // The entry is removed only after the inventory accepts it, so a refused item
                // stays first and is offered again next time.
                thisItemsAndAmounts.RemoveAt(0);
                ChatFunctions.AddChatMessage("game",Languages.instance.Translate("You got")+" "+IItem.ItemAmount.ToString()+" "+tli+".");
            }
        }else{
            ChatFunctions.AddChatMessage("game",Languages.instance.Translate("There is nothing here")+".");
        }
    }

    void FixedUpdate () {
        if(Time.time>timeKillObject)
            Destroy(gameObject);
    }
}
