/*
 * On press, leaves the current scene and loads the "Titlescreen" scene by name.
 */
using UnityEngine;

public class ConfirmDisconnectButton : MonoBehaviour
{

    #region Private Functions

    void ButtonAction ()
    {
        Action ();
    }

    void Action ()
    {
        Application.LoadLevel ("Titlescreen");
    }

    #endregion

}
