/*
 * Button component carrying a public float time, default 0, next to a ButtonAction receiver.
 */
using UnityEngine;

public class SetDayTimeAction : MonoBehaviour {
	
	public float time = 0;

	void ButtonAction () {
	}
}
