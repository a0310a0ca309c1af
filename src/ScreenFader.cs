/*
 * Drives a full-screen GUITexture between black and clear with per-frame color lerps; an object
 * named ScreenFade(Clone) fades to black on start and, once alpha passes 0.5, syncs client storage
 * and loads the LoadingScreen scene.
 */
using UnityEngine;

public class ScreenFader : MonoBehaviour 
{
	private GUITexture texture;
	private bool fadingClear = false;
	private bool fadingBlack = false;
	private float fadeSpeed = .1f;
	private bool sceneStarting = true;
	
	void Awake ()
	{
		texture = GetComponent<GUITexture>();
		// Sized from the screen in Awake so the texture covers it before any fade starts.
		texture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		transform.position = new Vector3(0.5f, 0.5f, 1052f);
	}
	
	void Start () 
	{
		if (transform.name == "ScreenFade(Clone)")
		{
			StartFadingBlack();
		}
	}
	
	public void StartFadingClear()
	{
		texture.color = Color.black;
		fadeSpeed = 2f;
		fadingClear = true;
		fadingBlack = false;
	}
	
	public void StartFadingBlack()
	{
		texture.color = Color.clear;
		// At 0.2 each frame covers about 0.2 × deltaTime of the remaining gap, so fading to black
		// runs ten times slower than clearing at 2.
		fadeSpeed = .2f;
		fadingClear = false;
		fadingBlack = true;
	}

	void Update () 
	{
		if (fadingBlack)
		{
			FadeToBlack();
		}
		else if (fadingClear)
		{
			FadeToClear();
		}
	}

	private void FadeToClear()
	{	
		GUI.color = Color.black;
		texture.color = Color.Lerp(texture.color, Color.clear, fadeSpeed * Time.deltaTime);
	}

	private void FadeToBlack()
	{
		GUI.color = Color.clear;
		texture.color = Color.Lerp(texture.color, Color.black, fadeSpeed * Time.deltaTime);
		if (transform.name == "ScreenFade(Clone)")
		{
			if (texture.color.a > 0.5f)
			{
				ClientMemory.SyncStorage();
				Application.LoadLevel("LoadingScreen");
			}
		}
	}
}
