/*
 * Sizes the attached GUIText font to the smaller screen side divided by Ratio, and recomputes it
 * only when the resolution changes; Update caches the size and OnGUI applies it.
 */
using UnityEngine;

public class ScaleText : MonoBehaviour {
	
	public float _oldWidth = 0;
	public float _oldHeight = 0;
    public float _fontSize = 15;
    public float Ratio = 20.0f;


    void Awake() {
		// Example: at 1920x1080 with Ratio 20, the font size is 1080 / 20 = 54.
		if(_oldWidth != Screen.width || _oldHeight != Screen.height)
	        { _oldWidth = Screen.width; _oldHeight = Screen.height; _fontSize = Mathf.Min(Screen.width, Screen.height) / Ratio; GetComponent<GUIText>().fontSize = (int)_fontSize; }
    }

    void Update() {
		if(_oldWidth != Screen.width || _oldHeight != Screen.height)
	        { _oldWidth = Screen.width; _oldHeight = Screen.height; _fontSize = Mathf.Min(Screen.width, Screen.height) / Ratio; }
    }

    void OnGUI() {
        GetComponent<GUIText>().fontSize = (int)_fontSize;
    }
}
