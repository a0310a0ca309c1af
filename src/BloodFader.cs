/*
 * Shows the hit overlay texture at each GetHit call and fades it out over FadeMax seconds in
 * Update, then hides it; beenHit keeps Update idle between hits.
 */
using UnityEngine;

public class BloodFader : MonoBehaviour
{
	private GUITexture myTexture;
	private bool beenHit;
	public float FadeTime = 1f;
	private float FadeMax = 1f;
	
	void Start () 
	{
		myTexture = GetComponent<GUITexture>();
	}
	
	public void GetHit()
	{
		FadeTime = FadeMax;
		myTexture.enabled = true;
		Color changeAlpha = myTexture.color;
		changeAlpha.a = .75f;
		myTexture.color = changeAlpha;
		beenHit = true;
	}
	
	void Update ()
	{
		if (beenHit)
		{
			Color changeAlpha = myTexture.color;
			if (FadeTime <= 0f)
			{
				myTexture.enabled = false;
				beenHit = false;
				changeAlpha.a = 0;
			}
			else
			{
				// InverseLerp over 0..1 clamps the remaining fraction, e.g. FadeTime 0.4 with
				// FadeMax 1 gives alpha 0.4.
				float alphaResult = Mathf.InverseLerp(0f, 1f, FadeTime/FadeMax);
				changeAlpha.a = alphaResult;
			}
			myTexture.color = changeAlpha;
			FadeTime -= Time.deltaTime;
		}
	}
}
