/*
 * Opens a fixed web page through Application.OpenURL when the button's action runs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

public class ChangesButton : MonoBehaviour
{
    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        Application.OpenURL("http://www.gamestudio.example/recent-changes/");
    }
}
