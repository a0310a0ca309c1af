/*
 * Drives a GUITexture button that switches the crafting item details panel between its recipe view
 * and its positive/negative effects view. Update polls for a left-mouse press inside the texture
 * each frame. Clicks are discarded while MainMenuManager's OverlapWindowString is non-empty,
 * unless the object is tagged ConfirmDropButton. A valid click shows hoverTexture for 0.75
 * seconds. It then calls ToggleDetailsRecipe on the CraftingItemDetailsPrefab found by tag.
 */
using UnityEngine;

public class CraftingItemDetailsDetailsRecipeBtn : MonoBehaviour {

    public Rect thisButtonRect;
    private GUITexture thisGUITexture;
    public float xSize;
    public float ySize;
    public float xHoverSize;
    public float yHoverSize;
    public Texture2D texture;
    public Texture2D hoverTexture;
    private float hoverTimeLast = 0.0f;
    private float hoverTimeLength = 0.75f;
    
    //------------------------------------------------------------------------------------
    //-------------------------------BUTTON FUNCTIONS-------------------------------------
    //------------------------------------------------------------------------------------
    
    void Awake()
    {
        //set variables
        thisGUITexture = GetComponent<GUITexture>();
        // GetScreenRect yields a Rect struct, so this keeps the rectangle from Awake and does not
        // follow later layout changes.
        thisButtonRect = this.thisGUITexture.GetScreenRect();
    }
    
    void Start () 
    {
        //setup button
        thisGUITexture.texture = texture;
    }

    void Update()
    {
        HandleInput();
        // Called after HandleInput so that a click made this frame has already moved hoverTimeLast
        // beyond Time.time.
        HandleHovering();
    }
    
    private void HandleInput()
    {
        //mouse clicked down
        if (Input.GetMouseButtonDown (0))
        {
            //if user clicked on button
            if (GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                
                //see if any windows are open, if so, then return
                if(GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty)
                {
                    if(this.transform.tag != "ConfirmDropButton")
                    {
                        // Leaves before any feedback or toggle, so a blocked click also shows no
                        // pressed texture.
                        return;
                    }
                }
                
                //show button being clicked visually
                StartHover();
                
                //change details/recipe button click
                GameObject.FindWithTag("CraftingItemDetailsPanel").GetComponent<CraftingItemDetailsPrefab>().ToggleDetailsRecipe();

            }
        }    
    }

    private void StartHover()
    {
        if(this.thisGUITexture != null)
        {
            this.thisGUITexture.texture = hoverTexture;
        }
        
        // With the default 0.75 second length, a click at 2.0 keeps the hover texture until just
        // after 2.75.
        hoverTimeLast = Time.time + hoverTimeLength;      
    }
    
    private void StopHover()
    {   
        if(this.thisGUITexture != null)
        {
            this.thisGUITexture.texture = texture;
        }
    }
    
    private void HandleHovering()
    {
        // After the deadline passes, StopHover runs every frame and keeps reapplying the normal
        // texture.
        if(this.hoverTimeLast < Time.time)
        {
            this.StopHover();
        }
    
    }
}
