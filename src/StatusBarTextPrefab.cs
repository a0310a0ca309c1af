/*
 * Keeps a status message fully visible for three seconds, then fades its child text and its own
 * texture together. The object is destroyed once the fade is nearly complete.
 */
using UnityEngine;

public class StatusBarTextPrefab : MonoBehaviour
{
    private float timeStarted;
    private float timeToLiveFor = 3f;
    private bool startDying;
    private float alpha;

    private void Start()
    {
        timeStarted = Time.time;
    }

    private void Update()
    {
        if (startDying)
        {
            // Moving a deltaTime fraction of the way to zero each frame gives a roughly
            // exponential fade. Alpha falls from 1 to below 0.1 in about 2.3 seconds.
            alpha = Mathf.Lerp(alpha, 0f, 1f * Time.deltaTime);
            GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color(GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, alpha);
            GetComponent<GUITexture>().GetComponent<GUITexture>().color = new Color(GetComponent<GUITexture>().GetComponent<GUITexture>().color.r, GetComponent<GUITexture>().GetComponent<GUITexture>().color.g, GetComponent<GUITexture>().GetComponent<GUITexture>().color.b, alpha);
            if (alpha < .1)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            if (Time.time > timeStarted + timeToLiveFor)
            {
                alpha = 1f;
                startDying = true;
            }
        }
    }
}
