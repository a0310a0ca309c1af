/*
 * Holds a gender cell string and forwards ButtonAction calls to Action.
 */
using UnityEngine;

public class GenderCellSelect : MonoBehaviour
{
    public string genderCell;

    void ButtonAction()
    {
        Action();
    }
    
    void Action()
    {
        
    }
}
