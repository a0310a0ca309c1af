/*
 * Slides a panel in one of four directions to show or hide it. ToggleVisible flips isVisible,
 * starts sliding, and broadcasts "ToggleVisiblex" with the new state to this object and its
 * children. Update then translates the transform each frame at SlideSpeed, toward dir when showing
 * and the opposite way when hiding. For Up and Down, the slide ends by snapping y to VisibleY or
 * HiddenY, read from localPosition when useLocalPos is set. Left and Right have no end check, so
 * those keep moving while isSliding stays true.
 */
using UnityEngine;

public class TopPanelEffect : MonoBehaviour {
	public enum Direction { Left, Right, Up, Down, };
	
	private Transform cachedTransform;
	public bool isVisible = false;
	public bool isSliding = false;
	public bool useLocalPos = false;
	//client effects
	public float SlideSpeed = .75f;
    public float VisibleY = .02f;
    public float HiddenY = -.32f;
    
    private Vector3 vec;
    
    public Direction dir = Direction.Right;
	
	 
	// Use this for initialization 
	private void Start () {
		if(dir == Direction.Left)
		{
			vec = Vector3.left;
		}
		else if(dir == Direction.Right)
		{
			vec = Vector3.right;
		}
		else if(dir == Direction.Up)
		{
			vec = Vector3.up;
		}
		else if(dir == Direction.Down)
		{
			vec = Vector3.down;
		}
		cachedTransform = transform;	
		// isVisible is cleared first so ToggleVisible sees a change. A panel set visible therefore
		// starts sliding in, while one set hidden stays where it is and sends no broadcast.
		bool curr = isVisible;
		isVisible = false;
		ToggleVisible(curr);
	}
	
	// Update is called once per frame
	private void Update () {
		if(isSliding)
		{
			if(isVisible)
			{
				if(dir == Direction.Left)
				{
					vec = Vector3.left;
				}
				else if(dir == Direction.Right)
				{
					vec = Vector3.right;
				}
				else if(dir == Direction.Up)
				{
					vec = Vector3.up;
				}
				else if(dir == Direction.Down)
				{
					vec = Vector3.down;
				}
			}
			else
			{
				if(dir == Direction.Left)
				{
					vec = Vector3.right;
				}
				else if(dir == Direction.Right)
				{
					vec = Vector3.left;
				}
				else if(dir == Direction.Up)
				{
					vec = Vector3.down;
				}
				else if(dir == Direction.Down)
				{
					vec = Vector3.up;
				}
			}
			
			if(isVisible)
			{
				// Translate uses the object's local axes, so a rotated panel slides along its own
				// direction.
				cachedTransform.Translate(vec * SlideSpeed * Time.deltaTime);	
			}
			else
			{
				cachedTransform.Translate(vec * SlideSpeed * Time.deltaTime);		
			}
			
			 
			// For Down, a y below VisibleY snaps to VisibleY; otherwise, a y above HiddenY snaps
			// to HiddenY.
			if (dir == Direction.Down) 
			{
				Vector3 pos = cachedTransform.position;
				if(useLocalPos)
				{
					pos = cachedTransform.localPosition;
				}
		            
		        if (pos.y < VisibleY)
		        {
					if(useLocalPos)
					{
						cachedTransform.localPosition = new Vector3(cachedTransform.localPosition.x, VisibleY, cachedTransform.localPosition.z);
					}
					else
					{
		            	cachedTransform.position = new Vector3(cachedTransform.position.x, VisibleY, cachedTransform.position.z);
					}
		            isSliding = false;
		        }
		        else if (pos.y > HiddenY)
		        {
					if(useLocalPos)
					{
						cachedTransform.localPosition = new Vector3(cachedTransform.localPosition.x, HiddenY, cachedTransform.localPosition.z);
					}
					else
					{
		            	cachedTransform.position = new Vector3(cachedTransform.position.x, HiddenY, cachedTransform.position.z);
					}
		            isSliding = false;
		        }
			}
			else if (dir == Direction.Up) 
			{
		        
				Vector3 pos = cachedTransform.position;
				if(useLocalPos)
				{
					pos = cachedTransform.localPosition;
				}
		        // Moving up past VisibleY snaps there and stops; moving down past HiddenY snaps
		        // there and stops.
		        if (pos.y > VisibleY)
		        {
					if(useLocalPos)
					{
						cachedTransform.localPosition = new Vector3(cachedTransform.localPosition.x, VisibleY, cachedTransform.localPosition.z);
					}
					else
					{
		            	cachedTransform.position = new Vector3(cachedTransform.position.x, VisibleY, cachedTransform.position.z);
					}
		            isSliding = false;
		        }
		        else if (pos.y < HiddenY)
		        {
					if(useLocalPos)
					{
						cachedTransform.localPosition = new Vector3(cachedTransform.localPosition.x, HiddenY, cachedTransform.localPosition.z);
					}
					else
					{
		            	transform.position = new Vector3(cachedTransform.position.x, HiddenY, cachedTransform.position.z);
					}
		            isSliding = false;
		        }	
			
			}
		}
	
	}
	
	public void ToggleVisible(bool _toggle)
	{
		// Asking for the current state does nothing, so a slide in progress is not restarted.
		if(_toggle != isVisible)
		{
			isVisible = _toggle;
			isSliding = true;
			// DontRequireReceiver lets the broadcast pass silently when no component handles
			// ToggleVisiblex.
			gameObject.BroadcastMessage("ToggleVisiblex", isVisible, SendMessageOptions.DontRequireReceiver);
		}
	}
}
