/*
 * Switches the character preview between male and female and keeps the choice in PlayerPrefs under
 * CurrentGameGender. Start restores the saved value, each button action flips it, and ShowGender
 * applies it.
 */
using UnityEngine;

public class ToggleGenderButton : MonoBehaviour
{
	
	string currentGender = "";
	
	public GameObject GenderImage;
	public Texture2D MaleImageTexture;
	public Texture2D FemaleImageTexture;
	public GameObject MaleObject;
	public GameObject FemaleObject;
	
	void Start()
	{
		
		currentGender = PlayerPrefs.GetString("CurrentGameGender");
		ShowGender(currentGender);
		
	}
	
	void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		
		ToggleGender(currentGender);
	
	}
	
	void ToggleGender(string _currGender)
	{
		
		// Anything other than "male", including an empty value, flips to male.
		if(_currGender == "male")
		{
			
			currentGender = "female";
			
		}else{
			
			//female
			currentGender = "male";
			
		}
		
		ShowGender(currentGender);
		
	}
	
	void ShowGender(string _gender)
	{
		
		if(_gender == "male")
		{
			
			GenderImage.GetComponent<GUITexture>().texture = MaleImageTexture;
			FemaleObject.SetActive(false);
			MaleObject.SetActive(true);
			PlayerPrefs.SetString("CurrentGameGender", "male");
			
		}else{
			
			// Any value other than "male", such as an empty first-run preference, shows and saves
			// female.
			GenderImage.GetComponent<GUITexture>().texture = FemaleImageTexture;
			MaleObject.SetActive(false);
			FemaleObject.SetActive(true);
			PlayerPrefs.SetString("CurrentGameGender", "female");
			
		}
		
	}
	
}
