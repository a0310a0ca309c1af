/*
 * On ButtonAction, scenes with build index above 2 either save the single-player game and route
 * through LoadingScreen to Titlescreen, or leave the Photon room and disconnect. The first three
 * scenes quit the application instead. The online path finishes in OnLeftRoom.
 */
using UnityEngine;

public class ConfirmExitEffect : Photon.MonoBehaviour {

	void Start () {
	
	}

    void ButtonAction()
    {
        // Save and quit
        if (Application.loadedLevel > 2) // saves when not on menu
        {
            if (!GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline)
            {
                if (GameObject.Find("MEMORY") != null && GameObject.Find("SINGLE SAVING") != null)
                {
                    GameObject.Find("SINGLE SAVING").GetComponent<SinglePlayerSaving>().SaveEverything();
                    UIFunctions.DoStatusBarWarning("Exiting...");
                    // OnLeftRoom sets the same two preferences, so both exit paths reach
                    // LoadingScreen with NextLoadLevel set to Titlescreen.
                    PlayerPrefs.SetInt("ShowUnityAd", 1);
                    PlayerPrefs.SetString("NextLoadLevel", "Titlescreen");
                    Application.LoadLevel("LoadingScreen");
                }
            }
            else
            {
                // Is online
                if (PhotonNetwork.connected)
                {
                    PhotonNetwork.LeaveRoom();
                    PhotonNetwork.Disconnect();
                }
            }
        } else {
            Application.Quit();
        }
    }

    public void OnLeftRoom(){
        PlayerPrefs.SetInt("ShowUnityAd", 1);
        PlayerPrefs.SetString("NextLoadLevel", "Titlescreen");
        Application.LoadLevel("LoadingScreen");
    }
}
