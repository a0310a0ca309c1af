/*
 * Button handler that asks the CharacterCustomization on the "Customization" object to buy the
 * item named by itemType.
 */
using UnityEngine;

public class BuyCharacterItem : MonoBehaviour {
	public string itemType = "";
	
	void Start () {
	
	}
	
	void ButtonAction () {
        Action();
	}

    public void Action(){
        GameObject.Find("Customization").GetComponent<CharacterCustomization>().BuyCharacterItem(itemType);
	}
}
