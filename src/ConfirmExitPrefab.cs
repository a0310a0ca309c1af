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

        // Scene 0 is treated as the main menu, so the prompt offers leaving the game; any later
        // scene offers a return to the menu instead.
        if (Application.loadedLevel < 1)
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
