/*
 * Relays ButtonAction to the mask, shirt or pants switch on the "Customization" object, passing
 * directionSwitch. Any other switchClothingType value does nothing.
 */
using UnityEngine;

public class CustomizeCharacterSwitchItem : MonoBehaviour {
	
	public string switchClothingType;
	public string directionSwitch;
	
	void Start () {
		
	}
	
	void ButtonAction() {
		
		Action();
		
	}
	
	public void Action() {
		
		if(switchClothingType == "mask"){
			GameObject.Find("Customization").GetComponent<CharacterCustomization>().SwitchMask(directionSwitch);
		}
		
		if(switchClothingType == "shirt"){
			GameObject.Find("Customization").GetComponent<CharacterCustomization>().SwitchShirt(directionSwitch);
		}
		
		if(switchClothingType == "pants"){
			GameObject.Find("Customization").GetComponent<CharacterCustomization>().SwitchPants(directionSwitch);
		}
		
	}
	
}
