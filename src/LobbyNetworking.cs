using UnityEngine;
using ExitGames.Client.Photon;

/// <summary>
/// The lobby's room: once every player in it is ready, the master client sets the round's player
/// counts and loads WORLD_MP, which the other players follow.
/// </summary>
public class LobbyNetworking : MonoBehaviour {

    private void Start() {
        PhotonNetwork.automaticallySyncScene = true;
    }

    private void OnPhotonPlayerPropertiesChanged(object[] playerAndUpdatedProps) {
        if(PhotonNetwork.isMasterClient==false) {
            return;
        }

        for(int i = 0; i < PhotonNetwork.playerList.Length; i++) {
            if((bool)PhotonNetwork.playerList[i].CustomProperties["IsReady"]==false) {
                return;
            }
        }

        int playersCount = PhotonNetwork.playerList.Length;
        Hashtable mHash = new Hashtable() { { "PlayersStartCount", playersCount }, { "PlayersLeftCount", playersCount } };
        PhotonNetwork.room.SetCustomProperties(mHash);

        PhotonNetwork.LoadLevel("WORLD_MP");
    }

    public void OnDisconnectedFromPhoton() {
        GameObject dcPanelObj = (GameObject)Instantiate(Resources.Load("Prefabs/UI/DisconnectedPanel", typeof(GameObject)));
    }
}
