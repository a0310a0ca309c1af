/*
 * Checks an entered code: it needs online time first, then an unexpired key, then a match with one
 * of two built-in codes. It then swaps to the finish panel with the result and, on success, stores
 * the expiry timestamp.
 */
using UnityEngine;

public class RedeemPanel : MonoBehaviour {

	public UnityEngine.UI.Text RedeemCodeText;
	public UnityEngine.UI.InputField RedeemCodeTextField;

	public GameObject RedeemHolder;
	public GameObject FinishHolder;

	public GUIText FinishMessageText;
	
	private string code1 = "ALPHA1";
	private string code2 = "YOUTUBE3481";
	private int expiryDate = 1506660790;

	public void SubmitCode () {
		// Upper-casing makes the match case-insensitive.
		string enteredCode = RedeemCodeTextField.text.ToUpper();

		bool success = false;

		string messageText = ""; 

		// online time request
		if(TimeOnlineFunctions.GetOnlineUnixTime() == -1) {
			messageText = "Failed.  No internet access.";
			success = false;
		}
		else if(TimeOnlineFunctions.GetOnlineUnixTime() > expiryDate) {
			messageText = "Failed.  Expired key.";
			success = false;
		}
		else if(enteredCode == code1 || enteredCode == code2)
		{
			messageText = "Success.  Free unlimited plays until 29th Septemember!";
			success = true;
		} 
		else {
			messageText = "Failed.  Invalid key.";
			success = false;
		}

		RedeemHolder.SetActive(false);
		FinishHolder.SetActive(true);

		FinishMessageText.text = messageText;

		if(success) {
			// Stores the expiry timestamp itself, on the same scale as the online time, rather
			// than a simple flag.
			PlayerPrefs.SetInt("UnlimitedPlayTime", expiryDate);

		}
	}
}
