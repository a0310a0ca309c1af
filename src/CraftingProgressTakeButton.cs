/*
 * Acts as a clickable GUITexture button that moves finished crafted items into the inventory. Each
 * frame, a left click inside the texture swaps in the hover texture and calls
 * TakeCraftedItemsToInventory on the object tagged "CraftingProgressPanel", unless
 * MainMenuManager's OverlapWindowString is non-empty and this button isn't tagged
 * "ConfirmDropButton". The hover texture reverts after hoverTimeLength seconds.
 */
using UnityEngine;

public class CraftingProgressTakeButton : MonoBehaviour
{
    public Rect thisButtonRect;
    GUITexture thisGUITexture;

    public float xSize;
    public float ySize;
    public float xHoverSize;
    public float yHoverSize;

    public Texture2D texture;
    public Texture2D hoverTexture;

    private float hoverTimeLast;
    private float hoverTimeLength = 0.75f;

    void Awake()
    {
        //cache the GUITexture for efficiency
        thisGUITexture = GetComponent<GUITexture>();
        //gets the active on-screen rect of the GUI element
        thisButtonRect = thisGUITexture.GetScreenRect();
    }

    void Start()
    {
        thisGUITexture.texture = texture;
    }

    void Update()
    {
        HandleInput();
        HandleHovering();
    }

    void HandleInput()
    {
        if (Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
                if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty
                    && transform.tag != "ConfirmDropButton")
            {
                return;
            }
            

            StartHover();

            GameObject.FindWithTag("CraftingProgressPanel").GetComponent<CraftingProgressPrefab>().TakeCraftedItemsToInventory();


        }    
    }

    void StartHover()
    {
        if (thisGUITexture != null)
        {
            thisGUITexture.texture = hoverTexture;
        }
        // Clicking at Time.time 10 keeps the hover texture until 10.75, after which HandleHovering
        // restores the normal one.
        hoverTimeLast = Time.time + hoverTimeLength;
    }

    void StopHover()
    {
        if (thisGUITexture != null)
        {
            thisGUITexture.texture = texture;
        }
    }

    void HandleHovering()
    {
        // Before any click hoverTimeLast is 0, so this reassigns the normal texture every frame.
        if (hoverTimeLast < Time.time)
        {
            StopHover();
        }
    }

}
