/*
 * Removes this object's Rigidbody when it hits a collider tagged as terrain or a building piece,
 * so physics stops moving it.
 */
using UnityEngine;

public class PhysicsBoxHandler : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.tag == "BuildingFoundation" || collision.collider.tag == "BuildingWood" || collision.collider.tag == "terrain" || collision.collider.tag == "building")
		{
		  Destroy(GetComponent<Rigidbody>());
		}
	}

}
