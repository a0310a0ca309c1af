using UnityEngine;

public class CustomizeCharacterToggle : MonoBehaviour {
	
	public GameObject ClothingCustomizer;
	private GUITexture myTexture;
	
	public Texture2D shirtIconTexture;
	
	public bool isShowingCustomization;
	
	// Use this for initialization
	void Start () {
		myTexture = GetComponent<GUITexture>();
	}
	
	void ButtonAction() {
		
		Action();
		
	}
	
	/// <summary>
	/// This only opens the customizer. SaveClothingCharacter.Action clears the flag, so presses
	/// while it is open do nothing.
	/// </summary>
	public void Action() {
		
		if(!isShowingCustomization){
			isShowingCustomization = true;
			ClothingCustomizer.SetActive(true);
			CharacterCustomization customizeScript =  GameObject.Find("Customization").GetComponent<CharacterCustomization>();
			// Editing starts from the saved outfit, so a save keeps the slots left untouched.
			customizeScript.LoadClothing();
			customizeScript.BuyMaskHolder.SetActive(false);
			customizeScript.BuyShirtHolder.SetActive(false);
			customizeScript.BuyPantsHolder.SetActive(false);
			GameObject.Find("Gender").gameObject.SetActive(false);
			// Hides this icon while customizing. SaveClothingCharacter restores shirtIconTexture.
			myTexture.texture = null;
		}
		
	}
	
}
