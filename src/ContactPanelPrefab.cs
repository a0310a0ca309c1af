/*
 * Sets translated labels on the contact panel's rate, website and email buttons once, when the
 * panel starts.
 */
using UnityEngine;

public class ContactPanelPrefab : MonoBehaviour
{
	
	void Start ()
	{
		
		GameObject.Find("Button_Rate").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Rate") + "!";
		GameObject.Find("Button_Website").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Twitter");
		GameObject.Find("Button_Email").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Contact");
		
	}
	
	
	
}
