/*
 * Button handler that has the ScopeDisplayController on "ScopeSelected" attach or detach the
 * scope. Action is public for direct calls.
 */
using UnityEngine;

public class attachDetachButton : MonoBehaviour
{

    #region Public Functions

    void Start ()
    {

    }

    #endregion

    #region Private Fucntions

    void ButtonAction ()
    {
        Action ();
    }

    public void Action ()
    {
        GameObject.Find("ScopeSelected").GetComponent<ScopeDisplayController>().AttachDetachScope();
    }

    #endregion

}
