/*
 * Opens a Twitter compose page with a fixed, pre-encoded invitation tweet.
 */
using UnityEngine;

public class ShareScoreTwitter : MonoBehaviour
{
	void ButtonAction ()
	{
		
		this.Action();
		
	}
	
	void Action()
	{
		// The room property is cast straight to int, so it must be set and hold an int, or this
		// throws.
		int newRank = (int)PhotonNetwork.room.customProperties["PlayersLeftCount"];
		string newRankString = newRank.ToString();
		// Only the exact values 1, 2 and 3 get special suffixes; any other rank, such as 4, gets
		// "th".
		if(newRank == 1)
			newRankString += "st";
		else if(newRank == 2)
			newRankString += "nd";
		else if(newRank == 3)
			newRankString += "rd";
		else
			newRankString += "th";
		
		//Share on Twitter
		Application.OpenURL("https://twitter.com/intent/tweet?text=Play%20ThriveX%20Survival%20with%20me%3A%20https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.example.ThriveXSurvival%20%23ThriveX%20%40sample_account");
	
	}
	
}
