/*
 * Destroys its game object once more than one second has passed since Start.
 */
using UnityEngine;

public class ImpactParticleDie : MonoBehaviour {

	float TimeToDie;
	// Use this for initialization
	void Start () {
		TimeToDie = Time.time + 1f;
	}
	
	void Update () {
	
		if (Time.time > TimeToDie)
		{
			Destroy(this.gameObject);
		}
	}
}
