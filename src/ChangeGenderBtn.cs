/*
 * Button handler that calls SwitchGender with an empty string on the "Gender" object's
 * ChangeGender.
 */
using UnityEngine;

public class ChangeGenderBtn : MonoBehaviour {


	void Start () {
	
	}
	
	void ButtonAction () {
        Action();
	}

    public void Action()
    {
        GameObject.Find("Gender").GetComponent<ChangeGender>().SwitchGender("");
	}
}
