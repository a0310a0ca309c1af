/*
 * Tab button that, on a new single touch or a left click inside its GUITexture, first sends "Back"
 * to the MainMenuManager if a crafting or equipment details panel is open. It then asks the
 * CraftingPanelPrefab, found by tag in Awake, to open the craft or equip panel chosen by this
 * object's name.
 */
using UnityEngine;

public class CraftEquipToggleButton : MonoBehaviour {
	
	CraftingPanelPrefab craftPanel;
	
	void Awake () {
		craftPanel = GameObject.FindWithTag("CraftPanel").GetComponent<CraftingPanelPrefab>();
	}

	void Update () {
		HandleInput();
	}
	
	private void HandleInput(){
		if(Input.touchCount == 1){
			Touch myTouch = Input.touches[0];

			if(myTouch.phase == TouchPhase.Began){
				if(GetComponent<GUITexture>().HitTest(myTouch.position)){
					ClickButton();
				}
			}
		}
		else if(Input.GetMouseButtonDown(0)){
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
				ClickButton();
			}
		}
	}
	
	private void ClickButton(){
		if(GameObject.FindWithTag("CraftingItemDetailsPanel") != null){
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("","","Back","");
		}else if(GameObject.FindWithTag("EquipItemDetailsPanel") != null){
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("","","Back","");
		}
		// An object with any other name only closes the details panel.
		if(transform.name == "CraftingPanelBtn"){
			craftPanel.OpenCraftingOrEquipPanel("craft");
		}else if(transform.name == "EquipPanelBtn"){
			craftPanel.OpenCraftingOrEquipPanel("equip");
		}
	}
}
