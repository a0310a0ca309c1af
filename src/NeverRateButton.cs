/*
 * Sets the NeverRateAgain flag in PlayerPrefs, then asks the main menu manager to go Back.
 */
using UnityEngine;

public class NeverRateButton : MonoBehaviour
{
	void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		
		PlayerPrefs.SetInt("NeverRateAgain", 1);
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("", "", "Back", "");
		
	}
	
}
