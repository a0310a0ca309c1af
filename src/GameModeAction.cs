using UnityEngine;

public class GameModeAction : MonoBehaviour
{
    public string currentMode;

    /// <summary>
    /// Reached by name through messages such as BroadcastMessage("ButtonAction"), so the name must
    /// not change.
    /// </summary>
    void ButtonAction()
    {
        Action();
    }

    void Action()
    {
        // Selects this button's mode on the panel it sits in and starts a game of it.
        GenderSelectPanelPrefab panel = transform.root.GetComponent<GenderSelectPanelPrefab>();
        panel.SetGameMode(currentMode);
        panel.CreateNewGame();
    }
}
