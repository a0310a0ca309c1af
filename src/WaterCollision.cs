/*
 * Puts out the fire on a player who enters this trigger by calling PlayerFire.StopFire.
 */
using UnityEngine;

public class WaterCollision : MonoBehaviour {

	private float lastTime;

	void OnTriggerEnter(Collider _collider)
    {
		if (Time.time>lastTime){
	        if  (_collider.tag == "Player" && _collider.GetComponent<PlayerFire>()!=null)
	        {
				_collider.GetComponent<PlayerFire>().StopFire();
	        }

			// The cooldown starts on any entry, so a non-player entering also blocks the player
			// for two seconds.
			lastTime = Time.time + 2.0f;
		}
        
    }
}
