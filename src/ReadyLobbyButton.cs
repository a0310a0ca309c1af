using UnityEngine;

public class ReadyLobbyButton : MonoBehaviour
{

    #region Private Functions

    void ButtonAction ()
    {
        Action ();
    }

    private void Action ()
    {
        ExitGames.Client.Photon.Hashtable readyProperty = new ExitGames.Client.Photon.Hashtable ();
        // Only ever sets IsReady true; nothing here clears it.
        readyProperty.Add("IsReady", true);
        PhotonNetwork.player.SetCustomProperties(readyProperty);
    }

    #endregion
}
