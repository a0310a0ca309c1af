/*
 * Each frame, watches one or two touches for one that begins inside this GUITexture. On a hit it
 * broadcasts ButtonAction at once and can flash the pressed color for 0.1 seconds. There is no
 * mouse handling. Touch counts above two are ignored.
 */
using UnityEngine;
using System.Collections;

public class ControlPanelButtonEffect : MonoBehaviour {
	
	Transform _transform;
	public Rect	thisButtonRect;
	
	GUITexture thisGUITexture;
	public bool DoesDoAlphaEffect;
	public Color NormalTextureColor = new Color(1f,1f,1f,.5f);
	public Color PressedTextureColor = new Color(1f,1f,1f,.75f);
	
	void Awake(){
	
		thisGUITexture = GetComponent<GUITexture>();
		// The screen rectangle is taken once in Awake. It is not refreshed if the layout changes
		// later.
		thisButtonRect = thisGUITexture.GetScreenRect();
		_transform = transform;
		
	}

	void Update () 
	{
		HandleInput();
	}
	
	void HandleInput(){
		
		if(Input.touchCount == 1)
		{
			Touch touch0 = Input.touches[0];
			if(touch0.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch0.position))	{
				gameObject.BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);
				if(DoesDoAlphaEffect)
				{
					StartCoroutine(PressedButton());
				}
			}
		}
		else if(Input.touchCount == 2) //fix for mobile phones
		{
			Touch touch0 = Input.touches[0];
			Touch touch1 = Input.touches[1];
			// The first touch is checked first, so at most one broadcast is sent per frame even if
			// both touches begin on the button.
			if(touch0.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch0.position))	{
				gameObject.BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);
				if(DoesDoAlphaEffect)
				{
					StartCoroutine(PressedButton());
				}
			}else if(touch1.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch1.position))	{
				gameObject.BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);
				if(DoesDoAlphaEffect)
				{
					StartCoroutine(PressedButton());
				}
			}
		}
		
	}
	
	IEnumerator PressedButton()
	{
		thisGUITexture.color = PressedTextureColor;
		
		yield return new WaitForSeconds(0.1f);
		
		// After the flash the color goes to NormalTextureColor, not back to whatever color was set
		// before.
		thisGUITexture.color = NormalTextureColor;
	}
}
