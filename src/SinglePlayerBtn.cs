/*
 * Opens another app's Play Store listing through a market link.
 */
using UnityEngine;

public class SinglePlayerBtn : MonoBehaviour
{
	void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		
		//Go to Play Store
		Application.OpenURL("market://details?id=com.example.ThriveIslandsFree");
	
	}
	
}
