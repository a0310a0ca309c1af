/*
 * Gives wood logs on use until a per-tree count drawn at start runs out, with a success roll per
 * use and a doubled crafted amount when playing online.
 */
using UnityEngine;

public class Tree : MonoBehaviour {

	public int amountItems;
	public int minItems = 5;
	public int maxItems = 20;
	
	private AudioSource soundClip;
	
	public float RespawnTime = 120f;
	
	private bool isPlayingOnline;
	
	void OnBecameVisible () {
		
		this.enabled = true;
	}
	
	void Start () {
		soundClip = (AudioSource)this.GetComponent (typeof(AudioSource));
		// Needs an object named MEMORY with a MultiplayerMemory component; the online flag is read
		// once here.
		this.isPlayingOnline = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline;
		// The max is exclusive: 5 to 19 uses with the defaults.
		this.amountItems = Random.Range (this.minItems, this.maxItems);
	}
	
	public void UseObject()
	{
		soundClip.Play ();
		if (amountItems < 1)
		{
			ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("There is nothing left to take here!"));
			return;
		}
		int getItem = 50;
		int rand = Random.Range (0, 100);
		// 0 to 50 passes, 51 in 100; a failed roll still plays the sound and keeps the count.
		if (rand <= getItem) 
		{
			Inventory_Item newItem = new Inventory_WoodLogs ();
			newItem.ItemAmount = 1;
			
			int getTwo = Random.Range (0, 100);
			// 20 in 100 successful rolls give two logs.
			if (getTwo < 20)
				newItem.ItemAmount = 2;
			
			if (this.isPlayingOnline)
				newItem.AmountCrafted *= 2;
			
			if (InventoryItemFunctions.AddItemToInventory (newItem, true) != null)
			{
				ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You got") + " " + newItem.ItemAmount + " wood!");
				this.amountItems--;
			}
		}
		
		if (amountItems < 1)
		{
			ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("There is nothing left to take here!"));
		}
		
	}
}
