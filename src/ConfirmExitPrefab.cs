using UnityEngine;
using UnityEngine.UI;

public class ConfirmExitPrefab : MonoBehaviour
{
    public GUIText windowMainText;
    public GUIText windowText;
   
    private void Start()
    {
        GameObject.Find("OverlapConfirmButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Yes");
        GameObject.Find("OverlapDeclineButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("No");

        // Scenes 0 to 2 are treated as menu scenes, as the exit action does, so the prompt offers
        // leaving the game; any later scene offers a return to the menu instead.
        if (Application.loadedLevel < 3)
        {
            windowMainText.text = Languages.instance.Translate("Exit Game");
            windowText.text = Languages.instance.Translate("Are you sure you would like to exit the game") + "?";
        }
        else
        {
            windowMainText.text = Languages.instance.Translate("Back");
            windowText.text = Languages.instance.Translate("Are you sure you would like to exit to main menu") + "?";
        }
    }
}
