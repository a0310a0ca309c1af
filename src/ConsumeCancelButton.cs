/*
 * Cancels the progress of the ConsumeUI component on the ConsumeUI object when the button action
 * runs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

public class ConsumeCancelButton : MonoBehaviour
{
    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        GameObject.Find("ConsumeUI").GetComponent<ConsumeUI>().CancelProgress();
    }
}
