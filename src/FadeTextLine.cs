/*
 * Once StartDie is called, fades the alpha of a child GUIText by easing it toward zero each frame,
 * and snaps the color to zero once alpha falls below 0.25.
 */
using UnityEngine;

public class FadeTextLine : MonoBehaviour
{
	public bool startDying = false;
	private float alpha;
	private float timeToDie;
	public float timeToDieTimeAmount;
	
	void Start () {
		alpha = 1.0f;
	}
	
	public void StartDie()
	{
		alpha = 1.0f;
		startDying = true;
	}

	void Update () {
		if (startDying)
		{
			// At rate 0.5 and 60 fps alpha keeps about 99.2% per frame, so it takes roughly 2.8
			// seconds to fall below 0.25.
			alpha = Mathf.Lerp(alpha, 0f, 0.5f * Time.deltaTime);
			GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color(GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, alpha);
			if (alpha < .25f)
			{ 	
				GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color(GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, 0f);
			}
		}
	}
}
