/*
 * Stores the music setting in PlayerPrefs "MusicVolume": 0 means music on at volume 0.3, and any
 * other value means muted. Awake applies the stored setting, and ButtonAction flips it and saves 0
 * or -1.
 */
using UnityEngine;

public class MusicVolumeToggle : MonoBehaviour {
	
	//buttons
	public Texture2D Speaker;
	public Texture2D mutedSpeaker;
	
	private GUITexture thisTexture;
	private AudioSource musicSource;
	
	void Awake(){
		thisTexture = GetComponent<GUITexture>();
		musicSource = GameObject.Find("ThemeMusic").GetComponent<AudioSource>();
		// GetInt returns 0 for a missing key, so music starts on until the player mutes it.
		if(PlayerPrefs.GetInt("MusicVolume") == 0)
		{
			thisTexture.texture = Speaker;
			musicSource.volume = 0.3f;
		}
		else
		{
			thisTexture.texture = mutedSpeaker;
			musicSource.volume = 0.0f;
		}
	}
	
	void ButtonAction()
	{
		if(PlayerPrefs.GetInt("MusicVolume") == 0)
		{
			PlayerPrefs.SetInt("MusicVolume",-1);
			thisTexture.texture = mutedSpeaker;
			musicSource.volume = 0.0f;
		}
		else
		{
			PlayerPrefs.SetInt("MusicVolume", 0);
			thisTexture.texture = Speaker;
			musicSource.volume = 0.3f;
		}
	}
}
