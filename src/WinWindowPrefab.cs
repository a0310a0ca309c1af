/*
 * Builds the win screen. Awake stops Photon scene sync, pauses input, sets PlayerDead in
 * GameController and fills the result texts with 1st place plus kills, damage and survival time
 * from the player's Photon properties. Start hides the match HUD texts and the in-play object, and
 * Update shows a reward ad once, three seconds after Awake.
 */
using UnityEngine;

public class WinWindowPrefab : MonoBehaviour {
	
	/// <summary>
	/// Zeroed after the ad is shown, so Update fires it only once.
	/// </summary>
	float timeToShowAd = 0f;
	
	void Awake () {
		
		timeToShowAd = Time.time + 3f;
		
		
		PhotonNetwork.automaticallySyncScene = false;
		
		GameController.instance.pausedInput = true;
		GameController.instance.PlayerDead = true;
		
		// Get game time
		float gameTimeStart = GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>().TimeGameStarted;
		
		// Both properties are unboxed with an int cast, so they must be stored as ints or the cast
		// throws.
		int playerKills = (int)PhotonNetwork.player.customProperties["PlayerKills"];
		int damageDealt = (int)PhotonNetwork.player.customProperties["DamageDealt"];
		
		// Survival time is truncated to whole seconds, so 95.9 becomes 95.
		float gameSurvivalTime = Time.time - gameTimeStart;
		int survivedSeconds = (int)gameSurvivalTime;
		
		int playersStartCount = (int)PhotonNetwork.room.CustomProperties["PlayersStartCount"];
		
		GameObject.Find("PositionKilledText").GetComponent<GUIText>().text = "You came 1st!";
		GameObject.Find("KilledPlayersText").GetComponent<GUIText>().text = "You killed " + playerKills.ToString() + " players, dealing " + damageDealt.ToString() + " damage.";
		GameObject.Find("SurvivedTimeText").GetComponent<GUIText>().text = "You survived " + TimeFunctions.GetMinsAndSecsFromSecs(survivedSeconds)  + ".";
		
		
		PlayerPrefs.SetInt("GameWasPlayed",1);
		PlayerPrefs.SetInt("IsPlayingGame",0);
	}
	
	void Update () {
		if(Time.time > timeToShowAd && timeToShowAd != 0f){
			timeToShowAd = 0f;
			
			// Unlike the death window, this does not set the ShowUnityAd pref before showing the
			// ad.
			GameObject.Find("ADS").GetComponent<RewardAds>().ShowAd();		
		}
	}
	
	void Start () {
		
		if(GameObject.Find("PlayersLeftText") != null){GameObject.Find("PlayersLeftText").SetActive(false);}
		if(GameObject.Find("TimeLeft") != null){GameObject.Find("TimeLeft").SetActive(false);}
		if(GameObject.Find("PlayerKillsText") != null){GameObject.Find("PlayerKillsText").SetActive(false);}
		
		
		// A MULTIPLAYER object with GameNetworking must exist here, as in Awake.
		GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>().INPLAY_OBJECT.SetActive(false);
	}
}
