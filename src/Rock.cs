/*
 * Hands out a resource item on each use until a per-rock pickup count, drawn at start, runs out.
 * The typeOfResource string picks the item and its chance of a double amount; obsidian also
 * demands a steel or obsidian pickaxe as the selected tool. The count falls by one per successful
 * pickup, whatever amount was given, and only when the inventory accepts the item.
 */
using UnityEngine;

public class Rock : MonoBehaviour {

	public string typeOfResource = string.Empty;
	public int minResource = 1;
	/// <summary>
	/// Random.Range with ints excludes the max, so minResource 1 and maxResource 3 give 1 or 2
	/// pickups; equal values, as in the defaults, give exactly that value.
	/// </summary>
	public int maxResource = 1;

	private int amountItems;
	private float inactiveUntilTime;
	private AudioSource soundClip;
	
	/// <summary>
	/// Re-enables the component when a camera starts rendering the rock.
	/// </summary>
	void OnBecameVisible () {
		this.enabled = true;
	}
	
	void Start () {
		soundClip = (AudioSource)this.GetComponent (typeof(AudioSource));
		amountItems = Random.Range (this.minResource, this.maxResource);
	}
	
	public void UseObject()
	{
		// The sound plays on every use, even when the rock is used up, the obsidian check refuses
		// or no branch matches the type string.
		soundClip.Play ();
		if (this.amountItems < 1)
		{
			ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("There is nothing left to take here."));
			return;
		}
		// Matched exactly, case included; a string that matches no branch yields only the sound.
		if (this.typeOfResource == "any")
		{
			int randChance = Random.Range (0, 100);
			int numberOfItems = 1;
			// The roll is 0 to 99, so 81 to 99 doubles: 19 in 100.
			if (randChance > 80)
			{
				numberOfItems = 2;
			}
			
			int getItem = 50;
			int rand = Random.Range (0, 100);
			// Only this type can give nothing: 0 to 50 passes, 51 in 100.
			if (rand <= getItem) 
			{
				Inventory_Item newItem = new Inventory_Stone ();
				newItem.ItemAmount = numberOfItems;
				// A null result means the inventory refused the item; the count then stays, so the
				// rock is not used up.
				if (InventoryItemFunctions.AddItemToInventory (newItem, true) != null)
				{
					ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You got") + " " + newItem.ItemAmount + " stone.");
					// Decremented once even when two stones were given.
					this.amountItems--;
				}
			}
			
		} 

		else if (this.typeOfResource == "potassium")
		{
			int randChance = Random.Range (0, 100);
			int numberOfItems = 1;
			// 91 to 99 doubles: 9 in 100.
			if (randChance > 90)
			{
				numberOfItems = 2;
			}
			
			Inventory_Item newItem = new Inventory_Potassium ();
       		newItem.ItemAmount = numberOfItems;
        	if (InventoryItemFunctions.AddItemToInventory (newItem, true) != null)
        	{
            ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You got") + " " + newItem.ItemAmount + " " + newItem.ItemName + ".");
            this.amountItems--;
        	}
			
		} 

		else if (this.typeOfResource == "coal")
		{
			int randChance = Random.Range (0, 100);
			int numberOfItems = 1;
			if (randChance > 90)
			{
				numberOfItems = 2;
			}
			
			Inventory_Item newItem = new Inventory_Coal ();
       		newItem.ItemAmount = numberOfItems;
        	if (InventoryItemFunctions.AddItemToInventory (newItem, true) != null)
        	{
            ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You got") + " " + newItem.ItemAmount + " " + newItem.ItemName + ".");
            this.amountItems--;
        	}
			
		} 

		else if (this.typeOfResource == "lead")
		{
			int randChance = Random.Range (0, 100);
			int numberOfItems = 1;
			// 61 to 99 doubles: 39 in 100, as for iron ore.
			if (randChance > 60)
			{
				numberOfItems = 2;
			}
			
			Inventory_Item newItem = new Inventory_LeadOre ();
       		newItem.ItemAmount = numberOfItems;
        	if (InventoryItemFunctions.AddItemToInventory (newItem, true) != null)
        	{
            ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You got") + " " + newItem.ItemAmount + " " + newItem.ItemName + ".");
            this.amountItems--;
        	}
			
		} 

		else if (this.typeOfResource == "iron ore")
		{
			int randChance = Random.Range (0, 100);
			int numberOfItems = 1;
			if (randChance > 60)
			{
				numberOfItems = 2;
			}
			
			Inventory_Item newItem = new Inventory_IronOre ();
       		newItem.ItemAmount = numberOfItems;
        	if (InventoryItemFunctions.AddItemToInventory (newItem, true) != null)
        	{
            ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You got") + " " + newItem.ItemAmount + " " + newItem.ItemName + ".");
            this.amountItems--;
        	}
			
		} 

		else if (this.typeOfResource == "obsidian")
		{
			// Gate on the selected tool's name; failing it returns before any roll and keeps the
			// count.
			if (InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName != "Steel pickaxe" && InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName != "Obsidian pickaxe")
			{
				ChatFunctions.AddChatMessage ("game", "You need to use steel to mine this.");
				return;
			}
			int randChance = Random.Range (0, 100);
			int numberOfItems = 1;
			if (randChance > 90)
			{
				numberOfItems = 2;
			}
			
			Inventory_Item newItem = new Inventory_Obsidian ();
       		newItem.ItemAmount = numberOfItems;
        	if (InventoryItemFunctions.AddItemToInventory (newItem, true) != null)
        	{
            ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You got") + " " + newItem.ItemAmount + " " + newItem.ItemName + ".");
            this.amountItems--;
        	}
			
		}
		
		// The last pickup says so; further uses are refused at the top.
		if (this.amountItems < 1)
		{
			ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("There is nothing left to take here."));
		}
		
	}
}
