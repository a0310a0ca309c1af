/*
 * Switches the crafting panel to a tab when this GUITexture is clicked, taking the tab index from
 * the object's name.
 */
using UnityEngine;

public class CraftingMainPanelTabEffect : MonoBehaviour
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
	
	void HandleInput()
    {

        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
			
			// A name such as "CraftTab 2" loads tab 2; names with another first word do nothing.
			string[] splitString = transform.name.Split(' ');
			
			if(splitString[0] == "CraftTab")
				GameObject.FindWithTag("CraftingPanel").GetComponent<CraftingMainPanelPrefab>().LoadTab(int.Parse(splitString[1]));    

        }

    }
	
}
