/*
 * Drags a GUITexture knob along x between MinDragX and MaxDragX and maps its position onto a 0 to
 * 1 setting. The setting is chosen by the part of the object's name after the first underscore. On
 * the first frame after Start, Update reads the stored setting from PlayerPrefs or ClientMemory
 * and places the knob. After that, a left click on the texture starts a drag that LateUpdate
 * follows with the mouse. The release branch turns the clamped position back into a value and
 * hands it to SettingsManager or ClientMemory.
 */
using UnityEngine;

public class SliderKnobDraw : MonoBehaviour
{	
	public float MinDragX = 0f;
	public float MaxDragX = 0f;
	
	private bool isDragging = false;

	
	private float lastXPos = 0f;
	
	
	private float currValue = 0f;
	
	private string splitName;
	
	/// <summary>
	/// Holds the Start time until the one-time load in Update runs, then holds -1 to mark that load
	/// as done.
	/// </summary>
	private float timeToLoad = 0f;
	
	private Transform _trans;
	
	private SettingsManager settingsManager;
	private OrbitCamera orbitCamera = null;
	// Use this for initialization
	private void Start () 
	{
		settingsManager = GameObject.Find ("_SettingsManager").GetComponent<SettingsManager>();
		if(Application.loadedLevel > 0)
		{
			orbitCamera = Camera.main.GetComponent<OrbitCamera>();
		}
		_trans = transform;
		timeToLoad = Time.time;

	
	}
	
	// Update is called once per frame
	private void Update () 
	{


		if(Time.time > timeToLoad && timeToLoad != -1)
		{
			timeToLoad = -1;

			// Takes the second underscore-separated token, so "Knob_SFXVolume" yields "SFXVolume";
			// a name with no underscore throws here.
			splitName = transform.name.Split ("_"[0])[1];

			if(splitName == "DrawDistance")
			{
				currValue = PlayerPrefs.GetFloat("DrawDistance");
			}
			else if(splitName == "CameraSensitivity")
			{
				// The CameraSensitivity knob reads the "AimSensitivity" key, and the
				// AimSensitivity knob reads "AimingSensitivity".
				currValue = PlayerPrefs.GetFloat("AimSensitivity");
			}
			else if(splitName == "AimSensitivity")
			{
				currValue = PlayerPrefs.GetFloat("AimingSensitivity");
			}
			else if(splitName == "AmbienceVolume")
			{
				currValue = ClientMemory.GetFloat("AmbienceVolume");
			}
			else if(splitName == "SecondaryAmbienceVolume")
			{
				currValue = ClientMemory.GetFloat("SecondaryAmbienceVolume");
			}
			else if(splitName == "SFXVolume")
			{
				currValue = ClientMemory.GetFloat("SFXVolume");
			}

			// Maps the 0 to 1 value onto x from .34 to .7; a name that matches no branch leaves
			// currValue at 0 and puts the knob at .34.
			float xPos = Mathf.Lerp(.34f, .7f, currValue);
			_trans.position = new Vector3(xPos, _trans.position.y, _trans.position.z);
		}

	    if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) 
		{
          lastXPos = Input.mousePosition.x;
          isDragging = true;            
      	}

		
		
      	// The value is committed only on release.
      	if (Input.GetMouseButtonUp(0) && isDragging) 
		{
          isDragging = false;  
			
			float currXPos = transform.position.x;


			//LIMIT SCROLL
			if(currXPos < MinDragX)
			{
				currXPos = MinDragX;	
			}
			else if(currXPos > MaxDragX)
			{
				currXPos = MaxDragX;	
			}
			
			// InverseLerp clamps to 0 to 1; for example, x = .52 gives (.52 - .34) / .36 = .5.
			float result = Mathf. InverseLerp(.34f, .7f, currXPos);


			currValue = result;

			if(splitName == "CameraSensitivity")
			{
					if(settingsManager != null)
				{
					settingsManager.SetMouseSensitivity(currValue, true);
				}
			}
			else if(splitName == "AimSensitivity")
			{
				if(settingsManager != null)
				{
					settingsManager.SetAimSensitivity(currValue, true);
				}				
			}
			else if(splitName == "DrawDistance")
			{
				if(settingsManager != null)
				{
					settingsManager.SetDrawDistance(currValue, true);
				}	
			}
			else if(splitName == "AmbienceVolume" || splitName == "SecondaryAmbienceVolume" || splitName == "SFXVolume")
			{
				// Volume values are written under the same key that selected the branch.
				ClientMemory.Set(splitName, currValue);
			}
			
			
      }
	}
	
	
	
	private void LateUpdate()
	{
		
		if (isDragging)
		{
			Vector3 mousePos = new Vector3(Input.mousePosition.x, transform.position.y, 11.218f);
			
			float distVal = 0f;
			float moveVal = 0f;
			
			if(mousePos.x > lastXPos)
			{
				distVal = mousePos.x - lastXPos;
				moveVal = 1f;
			}
			else if(mousePos.x < lastXPos)
			{
				distVal = lastXPos - mousePos.x;	
				moveVal = -1f;
			}
			
				
			
			float xMove = 0f;
			
			if(moveVal == -1f)
			{
				xMove = -distVal;
			}
			else if(moveVal == 1f)
			{
				xMove = distVal;	
			}
			
			// Converts the pixel delta to a screen fraction before translating.
			xMove /= Screen.width;
			
			
			_trans.Translate(new Vector3(xMove, 0f, 0f));
			
			lastXPos = Input.mousePosition.x;
			
			
			float currXPos = _trans.position.x;
			
			//LIMIT SCROLL
			if(currXPos < MinDragX)
			{
				currXPos = MinDragX;	
			}
			else if(currXPos > MaxDragX)
			{
				currXPos = MaxDragX;	
			}
			
			_trans.position = new Vector3(currXPos, _trans.position.y, _trans.position.z);
		}

	}
}
