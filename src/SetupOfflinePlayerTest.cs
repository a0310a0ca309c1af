/*
 * On Start, retags the first object tagged OtherPlayer as Player and adds a controllable
 * ThirdPersonCharacter to it.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;

public class SetupOfflinePlayerTest : MonoBehaviour {
	void Start () {
		GameObject p = GameObject.FindWithTag("OtherPlayer");
		p.transform.tag = "Player";  // OtherPlayer wird in player geändert
		ThirdPersonCharacter Isctrl = p.AddComponent<ThirdPersonCharacter>();
		Isctrl.IsControllable = true;
	}
	void Update () {
	
	}
}
