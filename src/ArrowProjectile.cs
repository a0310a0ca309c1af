/*
 * Flies the arrow once a positive power is set and stops it on its first hit.
 */
using UnityEngine;

public class ArrowProjectile : MonoBehaviour {

	float ShootPower;
	
	public void ShootArrow(float _power)
	{
		ShootPower = _power;
	}
	
	void Update()
	{
		if (ShootPower > 0)
		{
			// Camera forward is re-read every frame, so the arrow follows the view in flight;
			// speed is 100 whatever the power.
			GetComponent<Rigidbody>().velocity = (new Vector3(Camera.main.transform.forward.x, Camera.main.transform.forward.y, Camera.main.transform.forward.z)) * 100;
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		ShootPower = 0;
		Destroy(GetComponent<Rigidbody>());
	}
}
