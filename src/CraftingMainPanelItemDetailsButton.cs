/*
 * Opens the crafting item details window when this GUITexture is clicked. It takes the cell number
 * from the object's name and stores that number and the crafting panel's item string in
 * ClientMemory. Only then does it toggle and refresh the details panel, so the panel can read
 * those values.
 */
using UnityEngine;

public class CraftingMainPanelItemDetailsButton : MonoBehaviour
{
	
	public Rect thisButtonRect;
    private GUITexture thisGUITexture;

    void Awake()
    {

        thisGUITexture = GetComponent<GUITexture>();
        thisButtonRect = thisGUITexture.GetScreenRect();
    }

    void Start()
    {


    }

    void Update()
    {

        this.HandleInput();


    }
	
	public void SetActive(bool active) {
		
		
		
	}
	
	void HandleInput()
    {

        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
			
			// The name must look like "CraftItem 3", which selects cell 3; names with another
			// first word do nothing.
			string[] splitString = transform.name.Split(' ');
			
			if(splitString[0] == "CraftItem")
			{
	
				ClientMemory.Set("CurrentSelectedCraftItemDetailsCellNum", int.Parse(splitString[1]));
				ClientMemory.Set("CurrentSelectedCraftableItem", GameObject.FindWithTag("CraftingPanel").GetComponent<CraftingMainPanelPrefab>().GetThisInventoryItemString(int.Parse(splitString[1])));
				
				GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("ItemDetails Craft", "Crafting", "", "");
	            GameObject.FindWithTag("CraftingItemDetailsPanel").GetComponent<CraftingItemDetailsPrefab>().UpdateDisplay("ItemDetailsCraft");
				
			}
			
			
        }

    }
	
	
}
