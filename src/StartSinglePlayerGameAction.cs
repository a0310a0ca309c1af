/*
 * With PlayOnline set, stores 0 under "StartingMultiplayer" and opens the gender panel. Otherwise
 * it marks MultiplayerMemory offline, copies the saved gender into it, shows a loading warning and
 * loads WORLD_MP.
 */
using UnityEngine;

public class StartSinglePlayerGameAction: MonoBehaviour {

	public bool PlayOnline = true;
	
	private void ButtonAction () {	
		if(PlayOnline)
		{
			PlayerPrefs.SetInt("StartingMultiplayer", 0); //0 = false, 1 = true
			GameObject.Find ("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "GenderSelectPanel", string.Empty);
		}
		else
		{
			GameObject.Find ("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline = false;
			GameObject.Find ("MEMORY").GetComponent<MultiplayerMemory>().playerGender = PlayerPrefs.GetString("CurrentGameGender");
			UIFunctions.DoStatusBarWarning("Loading...");
			Application.LoadLevel("WORLD_MP");
		}
	}
}
