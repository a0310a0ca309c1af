/*
 * A GUITexture button that takes off the equipped item in the cell number stored in ClientMemory,
 * then asks MainMenuManager to go back. A click swaps to the hover texture for 0.75 seconds, and
 * each Update restores the normal texture once that time has passed.
 */
using UnityEngine;

public class EquipItemTakeOff : MonoBehaviour {
	
	/// <summary>
	/// Filled from the texture's screen rect in Awake; clicks are tested with HitTest, not with
	/// this rect.
	/// </summary>
	public Rect thisButtonRect;
	private GUITexture thisGUITexture;
	
	public float xSize;
	public float ySize;
	public float xHoverSize;
	public float yHoverSize;
	
	public Texture2D texture;
	public Texture2D hoverTexture;
	
	/// <summary>
	/// Time at which the hover texture ends. Its starting value of 0 means the normal texture shows
	/// from the first frame.
	/// </summary>
	private float hoverTimeLast;
	private float hoverTimeLength = 0.75f;
	
	void Awake(){
		thisGUITexture = GetComponent<GUITexture>();
		thisButtonRect = thisGUITexture.GetScreenRect ();
	}
	
	void Start () {
		thisGUITexture.texture = texture;
	}
	
	void Update () {
		HandleInput();
		HandleHovering();
	}
	
	void HandleInput(){
		if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)){
			
			// While an overlap window is open, clicks are ignored unless this object is tagged
			// ConfirmDropButton.
			if(GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty && transform.tag != "ConfirmDropButton"){
				return;
			}
			
			StartHover();
			
			int cellNum = ClientMemory.GetInt("CurrentSelectedEquipItemDetailsCellNum");
			
			InventoryItemFunctions.UnwearItem(cellNum);
			
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty,string.Empty,"Back",string.Empty);
			
		}
	}
	
	void StartHover(){
		if(thisGUITexture != null){thisGUITexture.texture = hoverTexture;}
		
		hoverTimeLast = Time.time + hoverTimeLength;
	}
	void StopHover(){
		if(thisGUITexture != null){thisGUITexture.texture = texture;}
	}
	void HandleHovering(){
		if(hoverTimeLast < Time.time){
			StopHover();
		}
	}
}
