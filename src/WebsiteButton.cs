using UnityEngine;

public class WebsiteButton : MonoBehaviour
{
	
	public void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		
		//Go to a particular url
		Application.OpenURL("http://website.example");
		
	}
	
}
