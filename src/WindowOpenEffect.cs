/*
 * After Start, grows the object's scale evenly from its scene value at shrinkSpeed per second,
 * snapping to targetScale once x exceeds it; for example, 0.5 at speed 2 reaches 1 in 0.25
 * seconds.
 */
using UnityEngine;

public class WindowOpenEffect : MonoBehaviour {
	private bool expanding = false;
	public bool shrinking = false;
	public float targetScale = 1f;
	public float shrinkSpeed = 2f;
	
	
	// Use this for initialization 
	private void Start () {
		expanding = true;
	}
	
	// Update is called once per frame
	private void Update () {
			if(expanding)
			{
				transform.localScale += (Vector3.one * Time.deltaTime) * shrinkSpeed;
				if(transform.localScale.x > targetScale)
				{
					transform.localScale = Vector3.one * targetScale;
					expanding = false;
				}
				
			}
	}
}
