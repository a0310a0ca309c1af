using UnityEngine;

public class Scaler : MonoBehaviour {
	// This script is used to scale a guiTexture up as much as possible to fit the screen aspect ratio. Without distorting the texture's aspect ratio.
	
	private GUITexture myGUITexture;
	
	void Awake () {
		myGUITexture = gameObject.GetComponent("GUITexture") as GUITexture;
	}


	void Start () {
		//Texture Dimensions:
		int tHeight = GetComponent<GUITexture>().texture.height / 2 ;
		int tWidth = GetComponent<GUITexture>().texture.width / 2;
		
		//Screen Dimensions:
		int sHeight = Screen.height ;
		int sWidth = Screen.width;
		
		//Screen Ratio:
		float sRatio = (float)sWidth / sHeight;
		
		//Desired size for the texture
		float tRatio  = (float)tWidth/tHeight;
	
		
		int newWidth;
		int newHeight;
		
	
		// The ratios are compared to pick which screen side the texture fills.
		if(tRatio <= sRatio) {
			// Screen is wider than the texture, fill the screen with the little fella.
			newHeight = sHeight;
			newWidth = (int)(sHeight * tRatio);
	
		}
		else
		{
			// Texture is wider than the screen, fit the screen height with the biggest texture with proper aspect ratio.
			newWidth = sWidth;
			newHeight = (int)(newWidth/tRatio);
			
		}
		// This centres the texture horizontally. With sWidth 1920 and newWidth 1440, x = 960 - 720
		// = 240. The y inset always comes out as 0.
		float x = (sWidth/2)-(newWidth/2);
		myGUITexture.pixelInset = new Rect(x, newHeight-newHeight, newWidth, newHeight);

	}
}
