/*
 * Opens the Facebook sharer page with the game's store listing as the shared link.
 */
using UnityEngine;

public class ShareScoreFacebook : MonoBehaviour
{
	void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		
		Application.OpenURL("http://www.facebook.com/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.ThriveXSurvival");
	
	}
	
}
