/*
 * Forwards a take-button press to the GameCrafting widget's TryTake, which acts only when
 * finished.
 */
using UnityEngine;

public class CraftingWidgetTakeButton : MonoBehaviour {
	
	private Transform myTransform;
	
	void Start () {
		myTransform = transform;
	}
	
	void ButtonAction () {
		GameObject.Find("GameCrafting").GetComponent<GameCraftingWidget>().TryTake();
	}
}
