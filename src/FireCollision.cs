/*
 * Trigger that sets an entering Player-tagged collider on fire through its PlayerFire component.
 */
using UnityEngine;

public class FireCollision : MonoBehaviour {

	private float lastTime;

	void OnTriggerEnter(Collider _collider)
    {
        if (Time.time>lastTime)
        {
			if  (_collider.tag == "Player"){
				_collider.GetComponent<PlayerFire>().SetOnFire();

				// A two-second cooldown, started only when a player is ignited.
				lastTime = Time.time + 2.0f;
			}  
        }
        
    }
}
