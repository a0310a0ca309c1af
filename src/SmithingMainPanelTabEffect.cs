/*
 * Loads a smithing tab when its button is left-clicked; the tab index is the number after the
 * space in an object name of the form "SmithTab N", and it is passed to the panel's LoadTab.
 */
using UnityEngine;

public class SmithingMainPanelTabEffect : MonoBehaviour {

	public Rect thisButtonRect;
	GUITexture thisGUITexture;
	
	// Awake
	void Awake ()
	{
		thisGUITexture = GetComponent<GUITexture>();
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start ()
	{

	}
	// Update is called once per frame
	void Update () 
	{
		HandleInput();
	}
	
	void HandleInput()
	{
		if((Input.GetMouseButtonDown(0)) && ((GetComponent<GUITexture>()).HitTest(Input.mousePosition)))
		{
			string[] splitName = transform.name.Split(' ');
			if(splitName[0] == "SmithTab")
			{
				GameObject.FindWithTag("SmithingPanel").GetComponent<SmithingMainPanelPrefab>().LoadTab(int.Parse(splitName[1]));	
			}
			
			
		}
	}
}
