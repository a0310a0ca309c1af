/*
 * Stores two rects, a label and two textures from its constructor; Show draws only the label in
 * BtnRect with GUI.Label, so call it during OnGUI.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	public string Label;
	public Texture2D Image;
	public Texture2D HoverImage;
	
	public Rect BtnRect;
	public Rect BtnHoverRect;
	
	
	 
	
	public Button (Rect _rect, Rect _hoveredRect, string _label, Texture2D _image, Texture2D _hoveredImage)
	{
		BtnRect = _rect;
		BtnHoverRect = _hoveredRect;
		Label = _label;
		Image = _image;
		HoverImage = _hoveredImage;
	}
	
	public void Show()
	{
		GUI.Label(BtnRect, Label);
	}
	
}
