/*
 * Checks for a Player-tagged collider entering or leaving this trigger; neither check takes any
 * further action.
 */
using UnityEngine;

public class LadderClimb : MonoBehaviour {

	void OnTriggerEnter(Collider _collider)
    {
        if  (_collider.tag == "Player")
        {
        }        
    }

    void OnTriggerExit(Collider _collider)
    {
        if  (_collider.tag == "Player")
        {
        }        
    }

}
