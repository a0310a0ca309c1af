/*
 * Sends thisSetting to the parent's ChangeSetting handler when this box's GUITexture is pressed.
 */
using UnityEngine;

public class SettingCheckbox : MonoBehaviour {
	
	private Transform _transform;
	public string thisSetting = string.Empty;
	
	void Awake ()
	{
		_transform = transform;
	}
	
	void Update ()
	{
		HandleInput();
	}
	
	void HandleInput()
	{
		// With exactly one touch, only a touch starting this frame counts; otherwise, including
		// two or more touches, a left mouse press is tested.
		if(Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began && this.GetComponent<GUITexture>().HitTest(touch.position))
			{
				Clicked();
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0) && this.GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{
				Clicked();
			}
		}
	}
	
	void Clicked()
	{
		// GraphicsQuality or FogSetting on the row above takes this box's value.
		transform.parent.SendMessage("ChangeSetting", thisSetting);
	}
}
