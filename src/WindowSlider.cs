/*
 * Scales a window open after Start and can shrink it away on SlideClose. Update grows the even
 * scale at shrinkSpeed per second up to targetScale. When closing, it shrinks the scale until x
 * drops under startScale and then destroys the object.
 */
using UnityEngine;

public class WindowSlider : MonoBehaviour {
	
	private Transform cachedTransform;
	
	private bool isClosing = false;
	
	private bool isSliding = false;
	
	
	//client effects
	public float SlideSpeed = .75f;
	private float startScale = .5f;
	public float targetScale = 1f;
	public float shrinkSpeed = 2f;
	
	 
	 
	// Use this for initialization 
	private void Start () {
		cachedTransform = transform;
		SlideOpen();
	}
	
	// Update is called once per frame
	private void Update () {
		if(isSliding)
		{
			if(isClosing)
			{
				transform.localScale -= (Vector3.one * Time.deltaTime) * shrinkSpeed;
				
				if(transform.localScale.x < startScale)
				{
					// Scale is reset to one just before Destroy; for example, from 1 at speed 2
					// this point is reached after about .25 seconds.
					transform.localScale = Vector3.one;
					isSliding = false;
					isClosing = false;
					
					Destroy(gameObject);
					
					
				}
			}
			else
			{
					transform.localScale += (Vector3.one * Time.deltaTime) * shrinkSpeed;
				// Opening snaps to targetScale.
				if(transform.localScale.x > targetScale)
				{
					transform.localScale = Vector3.one * targetScale;
					isSliding = false;
				}
			}
		}
	
	}
	
	public void SlideOpen()
	{
		isSliding = true;
		isClosing = false;
	}
	 
	public void SlideClose()
	{
		isClosing = true;
		isSliding = true;
	}
}
