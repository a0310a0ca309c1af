/*
 * Opens a mailto link with a fixed recipient and subject and an empty body.
 */
using UnityEngine;

public class EmailButton : MonoBehaviour
{
	void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		
		string to = "contact@mail.example";
        string subject = MyEscapeURL("Ingame Contact");
        string body = MyEscapeURL("");
        Application.OpenURL("mailto:"+to+"?subject=" + subject + "&body=" + body);
	
	}
	
	string MyEscapeURL (string url)
    {
        // EscapeURL writes spaces as '+', which mailto does not decode, so they are replaced with
        // %20.
        return WWW.EscapeURL(url).Replace("+","%20");
    }
	
}
