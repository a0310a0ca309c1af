/*
 * Slides a panel between a shown and a hidden position whenever ToggleVisible changes its state.
 * ToggleVisible sets isVisible, starts the slide and broadcasts ToggleVisiblex to the panel's
 * children. Each frame, Update then moves the transform in its own space at SlideSpeed units per
 * second: toward dir when showing, opposite when hiding. Only Left and Right snap x to VisibleX or
 * HiddenX and stop.
 */
using UnityEngine;

public class SidePanelEffect : MonoBehaviour {

    public float SlideSpeed = 0.75f;
    public float VisibleX = 0.02f;
    public float HiddenX = -0.32f;
    private Transform cachedTransform;

    public bool isVisible = false;
	public bool isSliding = false;
	public bool useLocalPos = false;

    private Vector3 vec;
    public enum Direction
    {
        Left,
        Right,
        Up,
        Down
    }
    public Direction dir;

    void Start()
    {
		if (dir == Direction.Left)
			vec = Vector3.left;
		else if (dir == Direction.Right)
			vec = Vector3.right;
		else if (dir == Direction.Up)
			vec = Vector3.up;
		else if (dir == Direction.Down)
			vec = Vector3.down;
        cachedTransform = transform;
		
		// Clearing isVisible lets ToggleVisible(true) see a change and slide a panel that starts
		// visible into place; one that starts hidden gets no slide.
		bool b = isVisible;
		isVisible = false;
		ToggleVisible(b);
    }
	
	
	void Update(){
		
        if (isSliding)
        {
			// The direction is rebuilt every frame, so flipping isVisible mid-slide reverses the
			// panel from where it is.
			if(isVisible){
				if (dir == Direction.Left)
					vec = Vector3.left;
				else if (dir == Direction.Right)
					vec = Vector3.right;
				else if (dir == Direction.Up)
					vec = Vector3.up;
				else if (dir == Direction.Down)
					vec = Vector3.down;
        	}else{
				
				if (dir == Direction.Left)
					vec = Vector3.right;
				else if (dir == Direction.Right)
					vec = Vector3.left;
				else if (dir == Direction.Up)
					vec = Vector3.down;
				else if (dir == Direction.Down)
					vec = Vector3.up;
			}
            if (isVisible)
                cachedTransform.Translate(vec * SlideSpeed * Time.deltaTime);
            else
				cachedTransform.Translate(vec * SlideSpeed * Time.deltaTime);
			if(dir == Direction.Left){
				// Both bounds are tested whatever the direction, so the panel must start between
				// them. A panel starting beyond either bound snaps to it and stops on the first
				// frame.
				Vector3 pos = cachedTransform.position;
				if(useLocalPos)
					pos = cachedTransform.localPosition;
	            // Left passes VisibleX below it and HiddenX above it, so VisibleX must lie left of
	            // HiddenX; the defaults, with VisibleX above HiddenX, suit Right.
	            if (pos.x < VisibleX)
	            {
					if(useLocalPos)
						cachedTransform.localPosition = new Vector3(VisibleX, cachedTransform.localPosition.y, cachedTransform.localPosition.z);
					else
	                	cachedTransform.position = new Vector3(VisibleX, cachedTransform.position.y, cachedTransform.position.z);
	                isSliding = false;
	            }
	            else if (pos.x > HiddenX)
	            {
					
					if(useLocalPos)
						cachedTransform.localPosition = new Vector3(HiddenX, cachedTransform.localPosition.y, cachedTransform.localPosition.z);
					else
	                	cachedTransform.position = new Vector3(HiddenX, cachedTransform.position.y, cachedTransform.position.z);
	                isSliding = false;
	
	            }
			}else if(dir == Direction.Right){
				// With the defaults, a panel shown from x = -0.32 moves right at 0.75 per second
				// and passes 0.02 after about 0.45 s. It then snaps to 0.02 and stops.
				Vector3 pos = cachedTransform.position;
				if(useLocalPos)
					pos = cachedTransform.localPosition;
	            // Right slides the other way, so it passes VisibleX above it and HiddenX below it.
	            if (pos.x > VisibleX)
	            {
					if(useLocalPos)
						cachedTransform.localPosition = new Vector3(VisibleX, cachedTransform.localPosition.y, cachedTransform.localPosition.z);
					else
	                	cachedTransform.position = new Vector3(VisibleX, cachedTransform.position.y, cachedTransform.position.z);
	                isSliding = false;
	            }
	            else if (pos.x < HiddenX)
	            {
					if(useLocalPos)
						cachedTransform.localPosition = new Vector3(HiddenX, cachedTransform.localPosition.y, cachedTransform.localPosition.z);
					else
	                	cachedTransform.position = new Vector3(HiddenX, cachedTransform.position.y, cachedTransform.position.z);
	                isSliding = false;
	
	            }
			}
        }
    }
	
	
	
	
	
	
    /// <summary>
    /// An unchanged state does nothing, so repeated calls neither restart the slide nor broadcast
    /// again.
    /// </summary>
    public void ToggleVisible(bool _toggle)
    {
        if (_toggle != isVisible)
        {
            isVisible = _toggle;
			isSliding = true;
            gameObject.BroadcastMessage("ToggleVisiblex", isVisible , SendMessageOptions.DontRequireReceiver);
        }
        
    }
}
