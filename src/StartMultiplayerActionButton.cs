/*
 * Stores 1 under "StartingMultiplayer", then asks the MainMenuManager on "_Manager" to open
 * "GenderSelectPanel".
 */
using UnityEngine;

public class StartMultiplayerActionButton: MonoBehaviour {
	
	private void ButtonAction () {	
		PlayerPrefs.SetInt("StartingMultiplayer", 1); //0 = false, 1 = true
		GameObject.Find ("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "GenderSelectPanel", string.Empty);
	}
}
