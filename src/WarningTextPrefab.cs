/*
 * Keeps a warning text fully visible for three seconds, then fades only its child text's alpha.
 * The object is destroyed once alpha falls below 0.1.
 */
using UnityEngine;

public class WarningTextPrefab : MonoBehaviour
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
            alpha = Mathf.Lerp(alpha, 0f, 1f * Time.deltaTime);
            GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color(GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, alpha);
            if (alpha < .1)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            if (Time.time > timeStarted + timeToLiveFor)
            {
                // Alpha is reset to 1 when the fade starts, so the fade always begins from fully
                // opaque whatever the text's original alpha was.
                alpha = 1f;
                startDying = true;
            }
        }
    }
}
