/*
 * Sets isInWater on the player's ThirdPersonUserControl while a Player-tagged collider is inside
 * this trigger and clears it when the collider leaves.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;

public class SwimFloor : MonoBehaviour {

	void OnTriggerEnter(Collider _collider)
    {
		if  (_collider.tag == "Player")
        {
			_collider.GetComponent<ThirdPersonUserControl>().isInWater = true;
		}		
	}

	void OnTriggerExit(Collider _collider)
    {
        if  (_collider.tag == "Player")
        {
			_collider.GetComponent<ThirdPersonUserControl>().isInWater = false;
        }        
	}

}
