/*
 * Opens the game's store listing through Application.OpenURL; when askRate is set, it first stores
 * the NeverRateAgain preference as 1.
 */
using UnityEngine;

public class RateButton : MonoBehaviour
{
    public bool askRate = false;

    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        if (askRate)
        {
            PlayerPrefs.SetInt("NeverRateAgain", 1);

        }
        Application.OpenURL("market://details?id=com.examplestudio.ThriveXSurvival"); //external link
    }
}
