/*
 * Drives the smithing selection grid: a tab picks the metal category, the recipe list for it is
 * fetched with each item's craftable amount, and twelve slots show a window of that list. Tab
 * clicks call LoadTab and arrow clicks call ScrollItems; both only reset state and set
 * refreshingItems, and the next Update redraws the slots, the arrows and the tab title once.
 * GetThisInventoryItemString maps a visible slot back to its item for the details button.
 */
using UnityEngine;
using System.Collections.Generic;

public class SmithingMainPanelPrefab : MonoBehaviour {

	string[] tabNames = new string[]{"Iron", "Steel"};
	public GameObject TabTypeText;
	public GameObject UpScrollArrow;
	public GameObject DownScrollArrow;
	public Texture2D InactiveTabTexture;
	public Texture2D ActiveTabTexture;

	public GameObject[] TabsObjects;

	public GameObject[] SmithableItems;

	List<Inventory_Item> currentTabSmithableItems;
	List<Inventory_Item> currentVisibleTabSmithableItems;
	/// <summary>
	/// Index in the tab's list that is shown in slot 0; LoadTab resets it and ScrollItems moves it
	/// by 4.
	/// </summary>
	int startFromItemNumber = 0;
	bool refreshingItems = false;
	int currentTab = 0;

	// Use this for initialization
	void Start () 
	{
		if(ClientMemory.GetInt("CurrentSelectedSmithingTab") < 1)
		{
			ClientMemory.Set("CurrentSelectedSmithingTab", 0);
		}
		LoadTab(0);


	}
	
	public void LoadTab(int _currentTab)
	{

		currentTab = _currentTab;
		startFromItemNumber = 0;
		foreach(GameObject tabObj in TabsObjects)
		{
			tabObj.GetComponent<GUITexture>().texture = InactiveTabTexture;
		}

		TabsObjects[_currentTab].GetComponent<GUITexture>().texture = ActiveTabTexture;

		CalculatePossibleRecipesFromInventory(_currentTab);

	}
	
	void CalculatePossibleRecipesFromInventory(int _currentTab)
	{

		if(_currentTab == 0)
		{
			string _cat = "iron";
			currentTabSmithableItems = SmithingRecipes.GetSmithableItems(_cat);	

		}
		else if(_currentTab == 1)
		{
			string _cat = "steel";
			currentTabSmithableItems = SmithingRecipes.GetSmithableItems(_cat);	
		}

		refreshingItems = true;

	}

	// Update is called once per frame
	void Update () 
	{

		if(refreshingItems)
		{
			int buttonCounter = 0;
			currentVisibleTabSmithableItems = new List<Inventory_Item>();

			for(int v = 0;v<12;v++)
			{
				if(v < SmithableItems.Length)
				{
					SmithableItems[v].SetActive(true);	
				}
				
			}

			// Fills at most twelve slots, starting from startFromItemNumber. With 6 items and a
			// start of 4, slots 0 and 1 get items 4 and 5, and buttonCounter ends at 2, so slots 2
			// to 11 are hidden below.
			for(int a = startFromItemNumber; a < currentTabSmithableItems.Count && a < startFromItemNumber + 12; a++)
			{
				currentVisibleTabSmithableItems.Add(currentTabSmithableItems[a]);
				GameObject.Find("SmithItemImage " + buttonCounter.ToString()).GetComponent<GUITexture>().texture = currentTabSmithableItems[a].ItemTexture;
				if(currentTabSmithableItems[a].ItemAmount == 0)
				{
					GameObject.Find("SmithItem " + buttonCounter.ToString()).GetComponent<SmithingMainPanelItemDetailsButton>().SetActive(false);	
				}
				buttonCounter++;
	
			}

			if(buttonCounter < 12)
			{
				for(int x=buttonCounter;x<12;x++)
				{
					SmithableItems[x].SetActive(false);	
				}

			}

			// At the top of the list the tab title is shown instead of the up arrow.
			if(startFromItemNumber == 0)
			{
				UpScrollArrow.SetActive(false);
				TabTypeText.SetActive(true);
				TabTypeText.GetComponent<GUIText>().text = Languages.instance.Translate(tabNames[currentTab]);
			}
			else
			{
				UpScrollArrow.SetActive(true);		
				TabTypeText.SetActive(false);	
			}
			
			// The down arrow shows only while items remain past the window: 16 items from start 4
			// gives 16 < 16, so it is hidden.
			if(startFromItemNumber + 12 < currentTabSmithableItems.Count)
			{
				DownScrollArrow.SetActive(true);	
			}
			else
			{
				DownScrollArrow.SetActive(false);		
			}

			refreshingItems = false;
		}

	}

		
	public void ScrollItems(string _dir)
	{

		if(_dir == "Up")
		{
			startFromItemNumber -= 4;	
			if(startFromItemNumber < 0)
			{
				startFromItemNumber = 0;
			}	
		}
		else if(_dir == "Down")
		{
			startFromItemNumber += 4;
			if(startFromItemNumber > currentTabSmithableItems.Count)
			{
				startFromItemNumber = currentTabSmithableItems.Count;
			}
		}
		
		refreshingItems = true;

	}
	
	public string GetThisInventoryItemString(int _buttonNumber)
	{
		Inventory_Item item = currentVisibleTabSmithableItems[_buttonNumber];
		// Returns "ID;amount;health", where amount is the craftable count set by SmithingRecipes.
		return item.ItemID.ToString() + ';' + item.ItemAmount.ToString() + ';' + item.CurrentHealth.ToString();
		
	}
		
}
