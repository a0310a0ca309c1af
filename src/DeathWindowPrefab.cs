/*
 * Builds the screen shown when the local player dies. Awake pauses input, runs the player's death,
 * hides the player manager and fills the result texts. When the MEMORY object reports online play,
 * it tells GameNetworking of the death, shows the multiplayer panel with kills, damage, survival
 * time and finishing place, and marks the player not alive in its Photon properties. Otherwise it
 * shows the single-player panel and sets JustDied. Start hides the in-play object, and Update
 * shows a reward ad once, three seconds after Awake.
 */
using UnityEngine;
using System.Collections;

public class DeathWindowPrefab : MonoBehaviour {
	
	public GameObject LeaveButton;
	
	/// <summary>
	/// Time at which the ad is due; 0 means it has already been shown, so Update fires it only
	/// once.
	/// </summary>
	float timeToShowAd = 0f;
	
	public GameObject MultiplayerParent;
	public GameObject SingleplayerParent;
	
	void Awake () {
		timeToShowAd = Time.time + 3f;
		
		//We pause and setup the manager at the Awake, so that the world can load 
		//before the death screen. It fixes the problem of the death screen loading before the
		//latency lag fix.
		
		GameController.instance.pausedInput = true;
		GameController.instance.PlayerDead = true;
		
		GameObject.FindWithTag("Player").GetComponent<PlayerDeath>().DoDeath();
		
		GameObject.Find("_PlayerManager").SetActive(false);
		

		
		GameObject.Find("PositionKilledText").GetComponent<GUIText>().text = "You was killed by " + PlayerPrefs.GetString("KilledByName");
		// Without a MEMORY object, neither panel is enabled and only the killed-by text above is
		// set.
		if(GameObject.Find("MEMORY") != null){
			//Online
			if(GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline == true){
				
				MultiplayerParent.SetActive(true);
				
				GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>().MyPlayerDied();
				
				// Get game time
				float gameTimeStart = GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>().TimeGameStarted;
				
				// Both properties are unboxed with an int cast, so they must be stored as ints or
				// the cast throws.
				int playerKills = (int)PhotonNetwork.player.customProperties["PlayerKills"];
				int damageDealt = (int)PhotonNetwork.player.customProperties["DamageDealt"];
				
				// Example: a game started at 10.2 and a death at 130.7 give 120.5, which truncates
				// to 120 seconds.
				float gameSurvivalTime = Time.time - gameTimeStart;
				int survivedSeconds = (int)gameSurvivalTime;
				
				if(PhotonNetwork.room.customProperties != null){
					// One is added to the room's count of players left to give this player's
					// finishing place: a count of 2 shows "3rd".
					int playersLeftCount = (int)PhotonNetwork.room.customProperties["PlayersLeftCount"] + 1;
					int playersStartCount = (int)PhotonNetwork.room.customProperties["PlayersStartCount"];
					
					string strPositionAsWord = playersLeftCount.ToString();
					
					// Only 1, 2 and 3 get their own suffixes; every other number gets "th".
					if(playersLeftCount == 1){
						strPositionAsWord = strPositionAsWord + "st";
					}else if(playersLeftCount == 2){
						strPositionAsWord = strPositionAsWord + "nd";
					}else if(playersLeftCount == 3){
						strPositionAsWord = strPositionAsWord + "rd";		
					}else{
						strPositionAsWord = strPositionAsWord + "th";	
					}
					
					if(playersLeftCount == 0){playersLeftCount = 1;}
					
					PhotonPlayer player = PhotonNetwork.player;
					// IsAlive = false is published through Photon's player custom properties,
					// which other clients in the room receive.
					ExitGames.Client.Photon.Hashtable setPropFalse = new ExitGames.Client.Photon.Hashtable();
					setPropFalse.Add("IsAlive", false);
					player.SetCustomProperties(setPropFalse);
					
					GameObject.Find("KilledPlayersText").GetComponent<GUIText>().text = "You killed " + playerKills.ToString() + " players, dealing " + damageDealt.ToString() + " damage.";
					GameObject.Find("SurvivedTimeText").GetComponent<GUIText>().text = "You survived " + TimeFunctions.GetMinsAndSecsFromSecs(survivedSeconds)  + ".";
					GameObject.Find("PositionKilledText").GetComponent<GUIText>().text = "You came " + strPositionAsWord + "!";
					GameObject.Find("KilledByText").GetComponent<GUIText>().text = "You was killed by " + PlayerPrefs.GetString("KilledByName");
				}
				
				PlayerPrefs.SetInt("GameWasPlayed",1);
				PlayerPrefs.SetInt("IsPlayingGame",0);
				
				//Singleplayer
			}else{
				PlayerPrefsX.SetBool("IsInCave",false);
				
				SingleplayerParent.SetActive(true);
				
				PlayerPrefs.SetInt("JustDied",1);
			}
		}
	}
	
	/// <summary>
	/// Zeroing timeToShowAd makes this fire once. The ShowUnityAd pref is set before
	/// RewardAds.ShowAd is called.
	/// </summary>
	void Update () {
		if(Time.time > timeToShowAd && timeToShowAd != 0f){
			timeToShowAd = 0f;
			
			PlayerPrefs.SetInt("ShowUnityAd",1);
			
			GameObject.Find("ADS").GetComponent<RewardAds>().ShowAd();		
		}
	}
	
	void Start () {
		
		if(GameObject.Find("MEMORY") != null){
			//Online
			if(GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline == true){
				
				// With scene sync off, this client no longer follows the master client's level
				// loads.
				PhotonNetwork.automaticallySyncScene = false;
				
				
				
				// When one player is still alive, the match HUD texts are hidden if they exist.
				if(GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>().GetPlayersAliveCount() == 1){
					if(GameObject.Find("PlayersLeftText") != null){GameObject.Find("PlayersLeftText").SetActive(false);}
					if(GameObject.Find("TimeLeft") != null){GameObject.Find("TimeLeft").SetActive(false);}
					if(GameObject.Find("PlayerKillsText") != null){GameObject.Find("PlayerKillsText").SetActive(false);}
				}
			}
		}
		
		
		// This runs in both modes, so a MULTIPLAYER object with GameNetworking must exist even
		// offline.
		GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>().INPLAY_OBJECT.SetActive(false);
		
		
	}
	
	/// <summary>
	/// Sets NextLoadLevel to Titlescreen and loads LoadingScreen. The MEMORY object must exist
	/// here, because it is read without a null check.
	/// </summary>
	public void RespawnSinglePlayer(){
		
		Debug.LogWarning("EXITX_1");
		
		//Leave the room, it will be send into loading screen level
		if(GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline == false){
			PhotonNetwork.LeaveRoom();
		}
		
		Debug.LogWarning("EXITX_2");
		
		PlayerPrefs.SetString("NextLoadLevel","Titlescreen");
		Application.LoadLevel("LoadingScreen");
		
		Debug.LogWarning("EXITX_3");
	}
}
