/*
 * Checkbox that shows or hides its "Tick" child and enables or disables the main camera's
 * AudioListener, keeping its state in ClientMemory under the object's name. Awake restores the
 * stored state, Update checks a single new touch or a left click against the GUITexture, and
 * ToggleTick flips the state between 1 and -1 and stores it again.
 */
using UnityEngine;

public class CheckboxEffect : MonoBehaviour {

	private int isTicked;

	private GameObject tick;
	private AudioListener audioListener;

	void Awake () {
		tick = transform.Find("Tick").gameObject;
		audioListener = Camera.main.GetComponent<AudioListener>();
		isTicked = ClientMemory.GetInt(transform.name);
		
		if( isTicked == 1 ){
            tick.SetActive(true);
		} else	{
            tick.SetActive(false);
        }
		// A stored -1 is an unticked box, which mutes the audio as unticking does.
		if( isTicked == -1 ){
            audioListener.enabled = false;
		}
    }

	void Update () {
		HandleInput();
	}

	private void HandleInput(){
		if(Input.touchCount == 1){
			Touch myTouch = Input.touches[0];

			if(myTouch.phase == TouchPhase.Began){
				if(GetComponent<GUITexture>().HitTest(myTouch.position)){
					ToggleTick();
				}
			}
		}else if(Input.GetMouseButtonDown(0)){
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
				ToggleTick();
			}
		}
	}

	private void ToggleTick(){
		// Any positive value counts as ticked and anything else as unticked, so a stored 0 shows
		// no tick, leaves audio on, and ticks on its first click.
		if(isTicked > 0){
            tick.SetActive(false);
            isTicked = -1;
            audioListener.enabled = false;
            ClientMemory.Set(transform.name, isTicked);

        } else if (isTicked < 1) {
            tick.SetActive(true);
            audioListener.enabled = true;
            isTicked = 1;
            ClientMemory.Set(transform.name, isTicked);
		}
	}
}
