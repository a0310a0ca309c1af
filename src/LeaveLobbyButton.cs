/*
 * Inside a Photon connection, leaves the room and disconnects. Otherwise it loads the title screen
 * straight away.
 */
using UnityEngine;

public class LeaveLobbyButton : MonoBehaviour
{

    #region Private Functions

    void ButtonAction ()
    {
        Action ();
    }

    private void Action ()
    {
        if (PhotonNetwork.connected)
        {
            PhotonNetwork.LeaveRoom();
            PhotonNetwork.Disconnect();
        } else
        {
            Application.LoadLevel("Titlescreen");
        }

    }

    #endregion
}
