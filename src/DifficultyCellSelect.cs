/*
 * Holds a difficulty cell string and forwards ButtonAction calls to Action.
 */
using UnityEngine;

public class DifficultyCellSelect : MonoBehaviour
{
    public string difficultyCell;

    void ButtonAction()
    {
        Action();
    }

    void Action()
    {

    }
}
