/*
 * Shows the item currently being smithed, counts down to its finish time and hands the result to
 * the inventory. The job lives in ClientMemory: the item string, SmithingFinishTime as a Unix
 * timestamp, and SmithingTotalTime in seconds. Start and Restart read that job, and Update ticks
 * the timer and bar each frame. Once time runs out, FinishedSmithing marks the job done and shows
 * a Take button, and TakeSmithedItemsToInventory then moves the item in and clears the job.
 */
using UnityEngine;

public class SmithingProgressPrefab : MonoBehaviour {

	Inventory_Item currentSmithingItem;
	public GameObject ItemAmountSmithing,ItemTextureSmithing,ItemTextureWornIcon,ItemNameSmithing,ItemDescriptionSmithing,ItemTimeLeftTextObject,HealthBarParent,PivotBarObject;
	public Texture2D transparentTexture;
	public GameObject TakeButtonObject;

	/// <summary>
	/// Bar x-scale when all the time is left; the bar shrinks toward 0 as the timer runs down.
	/// </summary>
	float healthbarFullSize = 0.0491675f;

	bool finishedSmithing = false;
	
	// Use this for initialization
	void Start () 
	{
		
		currentSmithingItem = InventoryItemFunctions.ParseInventoryItemsFromString(ClientMemory.GetString("CurrentSmithingItem"))[0];

		// A finish time that has already passed, including -1 for a job finished earlier, goes
		// straight to the finished state.
		if(ClientMemory.GetInt("SmithingFinishTime") < TimeFunctions.GetUnixTimestamp())
		{
			FinishedSmithing();
		}
		
		UpdateDisplay();
		
	}
	
	public void Restart()
	{
		
		currentSmithingItem = InventoryItemFunctions.ParseInventoryItemsFromString(ClientMemory.GetString("CurrentSmithingItem"))[0];

		if(ClientMemory.GetInt("SmithingFinishTime") < TimeFunctions.GetUnixTimestamp())
		{
			FinishedSmithing();
		}
		
		UpdateDisplay();
		
	}
	
	void FinishedSmithing()
	{
		
		// The flag makes repeat calls from Start, Restart or Update do nothing until the item is
		// taken.
		if(!finishedSmithing)
		{
			ClientMemory.Set("CurrentSmithingItemFinished", InventoryItemFunctions.GetThisInventoryItemString(currentSmithingItem));
			// -1 marks a job that is done but not yet taken, which SmithingPanelPrefab treats as
			// the progress view.
			ClientMemory.Set("SmithingFinishTime", -1);
			HealthBarParent.SetActive(false);
			ActivateTakeButton();
			finishedSmithing = true;
			
			UIFunctions.RefreshInventoryPanelItems();
		}
		
	}
	
	public void TakeSmithedItemsToInventory()
	{
		
		if(InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(currentSmithingItem))
		{
			// Turns the stored batch count into an item count: AmountCrafted 5 with ItemAmount 2
			// adds 10 items.
			if(currentSmithingItem.AmountCrafted > 1) // For arrows and bolts
			{
				currentSmithingItem.ItemAmount = currentSmithingItem.AmountCrafted * currentSmithingItem.ItemAmount;	
			}
			
			System.Collections.Generic.List<Inventory_Item> addItem = InventoryItemFunctions.AddItemToInventory(currentSmithingItem, true);
			// A null result skips the clearing, so the stored job stays in ClientMemory.
			if(addItem != null)
			{
				// Clearing these keys returns smithing to idle: a finish time of 0 means the
				// selection view next time.
				ClientMemory.Set("CurrentSmithingItem", "");
				ClientMemory.Set("SmithingFinishTime", 0);
				ClientMemory.Set("SmithingStartTime", 0);
				ClientMemory.Set("SmithingTotalTime", 0);
				finishedSmithing = false;
				GameObject.FindWithTag("SmithPanel").GetComponent<SmithingPanelPrefab>().StopSmithingProgress();
				
				// Read after the multiply above, so the message and the singular or plural choice
				// use the final count.
				int finalSmithItemAmount = currentSmithingItem.ItemAmount;
				
				string smithItemName = "";
				
				if(finalSmithItemAmount == 1)
				{
					
					smithItemName = currentSmithingItem.ItemName;
					
				}
				else
				{
					
					smithItemName = currentSmithingItem.PluralName;
					
				}
				
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Successfully smithed") + " " + finalSmithItemAmount.ToString() + " " + smithItemName + ".");
				
			}
			
		}
		else
		{
			
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item") + ".");
			
		}
		
	}
	
	public void UpdateDisplay()
	{
		
		if(finishedSmithing)
		{
			HealthBarParent.SetActive(false);
			ActivateTakeButton();
		}
		else
		{
			HealthBarParent.SetActive(true);
			TakeButtonObject.SetActive(false);
		}
		// The shown count is batches times AmountCrafted, matching what Take adds when
		// AmountCrafted is above 1.
		ItemAmountSmithing.GetComponent<GUIText>().text = (currentSmithingItem.ItemAmount * currentSmithingItem.AmountCrafted).ToString();
		ItemTextureSmithing.GetComponent<GUITexture>().texture = currentSmithingItem.ItemTexture;
		ItemNameSmithing.GetComponent<GUIText>().text = currentSmithingItem.ItemName;
		ItemDescriptionSmithing.GetComponent<GUIText>().text = Languages.instance.Translate(currentSmithingItem.ItemDescription);
		ItemTextureWornIcon.GetComponent<GUITexture>().texture = transparentTexture;
		
		if(!finishedSmithing)
		{
			int timeLeft = ClientMemory.GetInt("SmithingFinishTime") - TimeFunctions.GetUnixTimestamp();
			ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(timeLeft);

			// Fraction of the time left: 15 of 60 seconds gives 0.25, a bar scale of about 0.0123.
			float healthAmountPercentage = (float) timeLeft / (float) ClientMemory.GetInt("SmithingTotalTime");
			PivotBarObject.SetActive(true);
			PivotBarObject.transform.localScale = new Vector3(healthAmountPercentage * healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
		}
		
	}
	
	void Update()
	{
		
		// A finished smith has no time left to show.
		if(finishedSmithing)
		{
			return;
		}
		int timeLeft = ClientMemory.GetInt("SmithingFinishTime") - TimeFunctions.GetUnixTimestamp();
		ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(timeLeft);

		float healthAmountPercentage = (float) timeLeft / (float) ClientMemory.GetInt("SmithingTotalTime");
		PivotBarObject.SetActive(true);
		PivotBarObject.transform.localScale = new Vector3(healthAmountPercentage * healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);

		
		// Runs once the countdown reaches 0 or below; FinishedSmithing then stops further ticks
		// through the flag.
		if(timeLeft < 1 && !finishedSmithing)
		{
			FinishedSmithing();
		}
		
	}
	
	void ActivateTakeButton()
	{
		
		TakeButtonObject.SetActive(true);
		TakeButtonObject.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Take");
		
	}

}
