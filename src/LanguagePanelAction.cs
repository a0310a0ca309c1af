/*
 * On press, calls the main menu manager's window toggle with "Language" in its last argument.
 */
using UnityEngine;

public class LanguagePanelAction : MonoBehaviour
{

    #region Private Functions

    void ButtonAction ()
    {
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, string.Empty, "Language");
    }

    #endregion
}
