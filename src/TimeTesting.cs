/*
 * Start and Update are empty, so this component does nothing.
 */
using UnityEngine;

public class TimeTesting : MonoBehaviour {
	void Start(){
	}

	void Update(){
	}
}
