/*
 * Switches between the recipe selection view and the smithing progress view. On start the stored
 * finish time decides: 0 shows selection, and -1 or any positive timestamp shows progress.
 */
using UnityEngine;

public class SmithingPanelPrefab : MonoBehaviour {

	public GameObject SmithProgressObject;
	public GameObject SmithSelectionObject;
	// Use this for initialization
	void Start () 
	{
	
		int finishTime = ClientMemory.GetInt("SmithingFinishTime");

		if(finishTime == 0)
		{
			SmithSelectionObject.SetActive(true);
		}
		else if(finishTime == -1 || finishTime > 0)
		{
			SmithProgressObject.SetActive(true);
		}


	}
	
	public void StartSmithingProgress()
	{
		SmithProgressObject.SetActive(true);
		// Restart rereads the new job from ClientMemory.
		SmithProgressObject.GetComponent<SmithingProgressPrefab>().Restart();
		SmithSelectionObject.SetActive(false);
		
	}

	public void StopSmithingProgress()
	{
		
		SmithProgressObject.SetActive(false);
		SmithSelectionObject.SetActive(true);
		
	}

}
