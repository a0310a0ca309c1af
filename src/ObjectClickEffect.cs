/*
 * Makes a 3D object clickable. A left click whose raycast hits an object of this name tints it
 * with hoverColor for half a second, but only while the manager reports no window open. Once that
 * time passes, it restores normalColor and broadcasts ButtonAction to this object and its
 * children.
 */
using UnityEngine;

public class ObjectClickEffect : MonoBehaviour {
	public Rect thisButtonRect;
	public Color normalColor;
	public Color hoverColor;
	private float hoverUntilTime;
	private bool isHighlighted = false;

	private MainMenuManager manager;


	void Awake () {
		manager = GameObject.Find ("_Manager").GetComponent<MainMenuManager>();
		hoverUntilTime = 0;
		gameObject.GetComponent<Renderer>().material.color = normalColor;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit = new RaycastHit();

			bool isHit = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);

			if(isHit){
				// Names are compared, not objects, so a hit on any object with this name counts.
				if(hit.transform.gameObject.name == transform.name && !manager.anyWindowOpen){
					gameObject.GetComponent<Renderer>().material.color = hoverColor;
					isHighlighted = true;
					hoverUntilTime = Time.time + 0.5f;
				}
			}else{}
		}

		if(hoverUntilTime < Time.time && isHighlighted){
			isHighlighted = false;
			gameObject.GetComponent<Renderer>().material.color = normalColor;
			gameObject.BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);
		}
	}
}
