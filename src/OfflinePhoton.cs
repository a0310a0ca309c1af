/*
 * Puts Photon into offline mode on Awake and creates a local room.
 */
using UnityEngine;

public class OfflinePhoton : MonoBehaviour{
	private void Awake(){
		PhotonNetwork.offlineMode = true;
		PhotonNetwork.CreateRoom("some name");
	}

	void Update () {
	
	}
}
