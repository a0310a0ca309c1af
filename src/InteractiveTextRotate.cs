/*
 * Turns the object toward the main camera about its vertical axis and then flips it 180 degrees.
 * It does this once in Awake and again every frame while the camera exists.
 */
using UnityEngine;

public class InteractiveTextRotate : MonoBehaviour 
{
    private Camera cam;

    private void Awake()
    {
        cam = Camera.main;
        Vector3 targetDir = cam.transform.position - transform.position;
        // Keeping only the height difference puts the look target at the camera's x and z but at
        // the object's own height, so the object turns without tilting.
        targetDir.x = targetDir.z = 0f;
        transform.LookAt(cam.transform.position - targetDir);
        transform.Rotate(0, 180, 0);
    }

    private void Update()
    {
        if (cam != null)
        {
            Vector3 targetDir = cam.transform.position - transform.position;
            targetDir.x = targetDir.z = 0f;
            transform.LookAt(cam.transform.position - targetDir);
            transform.Rotate(0, 180, 0);
        }
    }
}
