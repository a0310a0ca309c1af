/*
 * On a tap or left click that begins inside this object's GUITexture, swaps in the hover texture
 * and, if enabled, fades the texture to alpha 0.1. After 0.25 seconds it restores the normal look
 * and broadcasts ButtonAction to this object and its children. The action therefore fires when the
 * highlight ends, not on the press itself.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour
{
	
	private float hoverTime;
	private float hovertimeHighlighted = 0.25f;
	
	public float xSize;
	public float ySize;
	
	public float xHoverSize;
	public float yHoverSize;
	
	//Textures
	public Texture2D texture;
	public Texture2D hoverTexture;
	
	private GUITexture thisTexture;
	private Color defaultColor;
	
	public bool DoTransparentEffect = true;
	
	void Start(){
		thisTexture = GetComponent<GUITexture>();
		// The resting color is captured once here, and every highlight ends by restoring it.
		defaultColor = thisTexture.color;
	}
	
	void Update(){
		
		HandleHovering();
		HandleInput();
		
	}
	
	void HandleInput()
	{
		
		if(Input.touchCount == 1)
		{
			Touch touch0 = Input.touches[0];
			if(touch0.phase == TouchPhase.Began && thisTexture.HitTest(touch0.position))	{
				StartHover();
			}
		}
		else if(Input.GetMouseButtonDown(0) && thisTexture.HitTest(Input.mousePosition))
		{
			StartHover();
		}
		
	}
	
	void StartHover(){
		// hoverTime holds the time the highlight ends, and 0 means idle. For example, a press at
		// time 3.0 ends the highlight at 3.25, and pressing again before then pushes the end out.
		hoverTime = Time.time + hovertimeHighlighted;
		if(hoverTexture != null){
			thisTexture.texture = hoverTexture;
		}
		if(DoTransparentEffect){
			Color tempColor = thisTexture.color;
			tempColor.a = 0.1f;
			thisTexture.color = tempColor;
		}
	}
	
	void HandleHovering()
	{
		
		// The zero check keeps idle buttons from firing. The highlight is undone on the first
		// frame after it ends.
		if(hoverTime != 0 && hoverTime < Time.time){
			if(texture != null){
				thisTexture.texture = texture;
			}
			if(DoTransparentEffect){
				thisTexture.color = defaultColor;
			}
			hoverTime = 0;
			
			gameObject.BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
}
