/*
 * Drags a GUITexture knob sideways between MinDragX and MaxDragX and stores its position as the
 * "AimSensitivity" value in ClientMemory. Update starts a drag when a left click hits the texture
 * and ends it on release. While dragging, LateUpdate moves the knob by the mouse delta, clamps it,
 * and calls Moved. Moved turns the position into a value and passes it to OrbitCamera outside the
 * first scene. When not dragging, the knob is placed from the stored value every frame.
 */
using UnityEngine;

public class SliderKnob : MonoBehaviour
{	
	public float MinDragX = 0f;
	public float MaxDragX = 0f;
	
	private bool isDragging = false;

	
	private float lastXPos = 0f;
	
	
	private float currValue = 0f;
	
	// Use this for initialization
	private void Awake () 
	{
		currValue = ClientMemory.GetFloat("AimSensitivity");
	}
	
	// Update is called once per frame
	private void Update () 
	{
	    if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) 
		{
          lastXPos = Input.mousePosition.x;
          isDragging = true;            
      }
      if (Input.GetMouseButtonUp(0)) 
		{
          isDragging = false;            
      }
	}
	
	
	
	private void LateUpdate()
	{
		Transform trans = transform;
		if (isDragging)
		{
			Vector3 mousePos = new Vector3(Input.mousePosition.x, transform.position.y, 11.218f);
			
			float distVal = 0f;
			float moveVal = 0f;
			
			if(mousePos.x > lastXPos)
			{
				distVal = mousePos.x - lastXPos;
				moveVal = 1f;
			}
			else if(mousePos.x < lastXPos)
			{
				distVal = lastXPos - mousePos.x;	
				moveVal = -1f;
			}
			
				
			
			float xMove = 0f;
			
			if(moveVal == -1f)
			{
				xMove = -distVal;
			}
			else if(moveVal == 1f)
			{
				xMove = distVal;	
			}
			
			// The pixel delta is divided by screen width to get a screen fraction before moving.
			xMove /= Screen.width;
			
			
			trans.Translate(new Vector3(xMove, 0f, 0f));
			
			lastXPos = Input.mousePosition.x;
			
			
			float currXPos = trans.position.x;
			
			//LIMIT SCROLL
			if(currXPos < MinDragX)
			{
				currXPos = MinDragX;	
			}
			else if(currXPos > MaxDragX)
			{
				currXPos = MaxDragX;	
			}
			
			trans.position = new Vector3(currXPos, trans.position.y, trans.position.z);
			
			Moved();
			
		}
		else
		{
			//UPDATE POSITION BASED ON PLAYERPREFS
			float newXPos = .25f + currValue * .5f;
			// This is the inverse of Moved: a value of 1 places the knob at x = .25 + .5 = .75.
			trans.position = new Vector3(newXPos, trans.position.y, trans.position.z);
		}
	}
	
	private void Moved()
	{
		//INTERPET NEW VALUE FROM MINDRAG AND MAX DRAG,,,MIN = 0, MAX = 2
		float currPos = transform.position.x;
		// Example: x = .75 gives (.75 - .25) * 2 = 1.
		float firstVal = (currPos) - .25f;
		float secondVal = firstVal * 2;
		
		currValue = secondVal;
		
		ClientMemory.Set("AimSensitivity", secondVal);
		
		// Level index 0 is skipped, so Camera.main is not asked for an OrbitCamera there.
		if(Application.loadedLevel > 0)
		{
			OrbitCamera orbit = Camera.main.GetComponent<OrbitCamera>();
			orbit.SetSensitivity(currValue);
		}
		
		
	}
}
