/*
 * Turns a left click on one smithable-item slot into opening that item's details window, with the
 * slot index taken from the object's own name. The index and the item's text form are saved in
 * ClientMemory before the details panel is toggled and redrawn, so that panel can read them.
 */
using UnityEngine;

public class SmithingMainPanelItemDetailsButton : MonoBehaviour {

	public Rect thisButtonRect;
	GUITexture thisGUITexture;
	
	// Awake
	void Awake ()
	{
		thisGUITexture = GetComponent<GUITexture>();
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start ()
	{

	}
	// Update is called once per frame
	void Update () 
	{
		HandleInput();
	}
	
	public void SetActive(bool active)
	{
		

	}
	
	void HandleInput()
	{
		if((Input.GetMouseButtonDown(0)) && ((GetComponent<GUITexture>()).HitTest(Input.mousePosition)))
		{
			// A name such as "SmithItem 3" splits into the prefix and slot 3.
			string[] splitName = transform.name.Split(' ');
			if(splitName[0] == "SmithItem")
			{
				ClientMemory.Set("CurrentSelectedSmithItemDetailsCellNum", int.Parse(splitName[1]));
				ClientMemory.Set("CurrentSelectedSmithableItem", GameObject.FindWithTag("SmithingPanel").GetComponent<SmithingMainPanelPrefab>().GetThisInventoryItemString(int.Parse(splitName[1])));


				GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("ItemDetails Smith", "Smithing", "", "");
				GameObject.FindWithTag("SmithingItemDetailsPanel").GetComponent<SmithingItemDetailsPrefab>().UpdateDisplay("ItemDetailsSmith");

			}

		}
	}
}
