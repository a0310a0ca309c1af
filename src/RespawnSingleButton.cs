/*
 * A button whose ButtonAction shows a "Respawning..." status and then loads the WORLD_MP level.
 */
using UnityEngine;

public class RespawnSingleButton : MonoBehaviour {
	
	void ButtonAction() {
		Action();
	}
	
	void Action () {
		UIFunctions.DoStatusBarWarning("Respawning...");
		 
		Application.LoadLevel("WORLD_MP");
		
	}
}
