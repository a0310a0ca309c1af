using UnityEngine;

public class WebsiteButtonCustom : MonoBehaviour
{
	
	public string url;
	
	void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		
		//Go to a particular url
		Application.OpenURL(url);
		
	}
	
}
