/*
 * Opens the Google+ share page with the game's store listing as the shared link.
 */
using UnityEngine;

public class ShareScoreGoogle : MonoBehaviour
{
	void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		
		Application.OpenURL("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.example.ThriveXSurvival");
	
	}
	
}
