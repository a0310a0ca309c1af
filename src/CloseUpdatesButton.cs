/*
 * Closes the window by asking the main menu manager to toggle its panel with the Back action.
 */
using UnityEngine;

public class CloseUpdatesButton : MonoBehaviour
{
    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
    }
}
