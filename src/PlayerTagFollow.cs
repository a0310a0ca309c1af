/*
 * Moves this UI element each frame to the followed object's screen position, shifted by Offset in
 * pixels.
 */
using UnityEngine;

public class PlayerTagFollow : MonoBehaviour {

    public GameObject playerFollowing;
    public Vector3 Offset = new Vector3(0f, 50f, 0f);

    private void Update() {
        if(playerFollowing != null) {
            transform.position = Camera.main.WorldToScreenPoint(playerFollowing.transform.position) + Offset;
        }
    }

}
