/*
 * Slides a panel in one of four directions to show or hide it. ToggleVisible flips isVisible, sets
 * isSliding, and broadcasts "ToggleVisiblex" to this object and its children. Update then
 * translates along dir while showing, or against it while hiding, at SlideSpeed units per second.
 * Up and Down slides end by snapping y to VisibleY or HiddenY, using localPosition when
 * useLocalPos is set; Left and Right have no end check.
 */
using UnityEngine;

public class TopPanelEnemyEffect : MonoBehaviour {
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
		// Passing the opposite of the scene value always starts a slide: a panel set hidden slides
		// in, and one set visible slides out.
		bool curr = !isVisible;
		ToggleVisible(curr);
	}
	
	// Update is called once per frame
	private void Update () {
		if(isSliding)
		{
			// vec is rebuilt every frame, so changing dir or isVisible mid-slide turns the panel
			// at once.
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
				// Time.deltaTime keeps the speed independent of frame rate: a SlideSpeed of .75
				// moves .75 units per second along local axes.
				cachedTransform.Translate(vec * SlideSpeed * Time.deltaTime);	
			}
			else
			{
				cachedTransform.Translate(vec * SlideSpeed * Time.deltaTime);		
			}
			
			 
			if (dir == Direction.Down) 
			{
				Vector3 pos = cachedTransform.position;
				if(useLocalPos)
				{
					pos = cachedTransform.localPosition;
				}
		            
		        // Down snaps to VisibleY when y is below it; failing that, it snaps to HiddenY
		        // when y is above it.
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
		        // Past VisibleY or below HiddenY it snaps there and stops.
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
		// A call with the current state is ignored, leaving any running slide and its direction
		// untouched.
		if(_toggle != isVisible)
		{
			isVisible = _toggle;
			isSliding = true;
			// The message carries the new isVisible, and DontRequireReceiver keeps it from failing
			// when nothing handles it.
			gameObject.BroadcastMessage("ToggleVisiblex", isVisible, SendMessageOptions.DontRequireReceiver);
		}
	}
}
