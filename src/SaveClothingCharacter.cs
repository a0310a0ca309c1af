/*
 * Closes the outfit editor. It restores the shirt icon on the toggle, saves the character, shows
 * gender selection again and hides the clothing customizer.
 */
using UnityEngine;

public class SaveClothingCharacter : MonoBehaviour {
	
	public GameObject genderSelection;
	
	private GUITexture toggleButtonTexture;
	private CustomizeCharacterToggle toggleButton;
	
	// Use this for initialization
	void Start () {
		toggleButtonTexture = GameObject.Find("ClothesIcon").GetComponent<GUITexture>();
		toggleButton = GameObject.Find("ClothesIcon").GetComponent<CustomizeCharacterToggle>();
	}
	
	void ButtonAction() {
		
		Action();
		
	}
	
	public void Action() {
		toggleButtonTexture.texture = toggleButton.shirtIconTexture;
		// Clearing this flag lets the toggle open the editor again on its next press.
		toggleButton.isShowingCustomization = false;
		SaveCharacter();
		genderSelection.SetActive(true);
		toggleButton.ClothingCustomizer.SetActive(false);
	}
	
	void SaveCharacter(){
		GameObject.Find("Customization").GetComponent<CharacterCustomization>().SaveCharacter();
	}
}
