/*
 * Shows the button texture with a label, or a transparent texture with no label. Pressing the
 * button wears the selected inventory item, but only on the object named "ClothesWearButton".
 */
using UnityEngine;

public class GameScreenButtonDisplay : MonoBehaviour {
	
	//buttons
	public Texture2D transparentTexture;
	public Texture2D ButtonTexture;
	
	private GUITexture thisTexture;
	private GUIText thisText;
	
	// Use this for initialization
	void Start () {
		
		thisTexture = GetComponent<GUITexture>();
		
		// If the child "ThisButtonText" is missing, thisText stays null, so DoButtonDisplay
		// depends on that child existing.
		if(transform.Find("ThisButtonText") != null){
			thisText = transform.Find("ThisButtonText").GetComponent<GUIText>();
		}
	}
	
	public void DoButtonDisplay(bool isVisible, string btnText){
		if(isVisible){
			thisTexture.texture = ButtonTexture;
			thisText.text = btnText;
		}else{
			thisTexture.texture = transparentTexture;
			thisText.text = string.Empty;
		}
	}
	
	void ButtonAction() {
		//do wear or unequip action
		if(transform.name == "ClothesWearButton"){
			int myIndex = InventoryItemFunctions.GetSelectedConstantInventoryCellNum();
			InventoryItemFunctions.WearItem(myIndex);
		}
	}
}
