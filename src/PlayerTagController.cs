/*
 * Moves this trigger with the local player's position each frame. Players tagged OtherPlayer that
 * enter it get their name tag filled with their Photon owner's nickname, and the tag is cleared
 * when they leave.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerTagController : MonoBehaviour {
    public Transform myPlayerTransform;
    public GameObject NameTagObject;

    void Start() {

        // The player is looked up once, so a later player object is not followed.
        myPlayerTransform = GameObject.FindWithTag("Player").transform;

    }
    private void Update() {
        if(myPlayerTransform != null) {
            // Only position is copied; rotation stays as it is.
            transform.position = myPlayerTransform.position;
        }
    }

    private void OnTriggerEnter(Collider _collider) {

        if(_collider.tag=="OtherPlayer") {
            _collider.transform.Find("PlayerTagHolder").transform.Find("PlayerTextTag").GetComponent<Text>().text = _collider.gameObject.GetComponent<PhotonView>().owner.NickName;
        }
    }

    private void OnTriggerExit(Collider _collider) {

        if(_collider.tag=="OtherPlayer") {
            _collider.transform.Find("PlayerTagHolder").transform.Find("PlayerTextTag").GetComponent<Text>().text = string.Empty;
        }
    }
}
