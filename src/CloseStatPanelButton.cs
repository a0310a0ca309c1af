/*
 * Button handler that closes its panel by destroying the parent object.
 */
using UnityEngine;

public class CloseStatPanelButton : Photon.MonoBehaviour
{

    #region Private Functions

    void ButtonAction ()
    {
        Destroy (transform.parent.gameObject);
    }

    #endregion
}
