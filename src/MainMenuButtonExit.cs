/*
 * On ButtonAction, shows an "Exiting..." status warning and loads the Titlescreen scene.
 */
using UnityEngine;

public class MainMenuButtonExit : Photon.MonoBehaviour {
	void ButtonAction () {
		UIFunctions.DoStatusBarWarning("Exiting...");
		Application.LoadLevel("Titlescreen");
	}
}
