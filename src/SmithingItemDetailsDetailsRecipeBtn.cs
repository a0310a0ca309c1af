/*
 * Toggles the recipe details on the smithing item details panel when its GUITexture is clicked,
 * showing the hover texture for 0.75 seconds after each accepted press. While MainMenuManager's
 * OverlapWindowString is non-empty, presses are dropped unless this object is tagged
 * ConfirmDropButton.
 */
using UnityEngine;

public class SmithingItemDetailsDetailsRecipeBtn : MonoBehaviour {

    public Rect thisButtonRect;
    private GUITexture thisGUITexture;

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
        thisGUITexture = this.GetComponent<GUITexture>();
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
        if (Input.GetMouseButtonDown(0) && this.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty &&
                transform.tag != "ConfirmDropButton")
            {
                return;
            }

            StartHover();
            GameObject.FindWithTag("SmithingItemDetailsPanel").GetComponent<SmithingItemDetailsPrefab>().ToggleDetailsRecipe();
        }
    }

    private void StartHover()
    {
        if (thisGUITexture != null)
        {
            thisGUITexture.texture = hoverTexture;
        }

        // Each press pushes the end time forward, so presses at 4.0 and 4.5 keep the hover texture
        // until 5.25.
        hoverTimeLast = Time.time + hoverTimeLength;
    }

    private void StopHover()
    {
        if (thisGUITexture != null)
        {
            thisGUITexture.texture = texture;
        }
    }

    private void HandleHovering()
    {
        // hoverTimeLast starts at 0, so the normal texture is reapplied every frame in which no
        // press is still within its 0.75 seconds.
        if (hoverTimeLast < Time.time)
        {
            StopHover();
        }
    }
}
