/*
 * Connects to Photon when the panel starts, then, once the lobby is joined, shows the selection
 * UI, fills in a saved or generated player name and starts a 45-second idle timer. CreateNewGame
 * publishes the player's custom properties and tries to join a random room whose lobby-visible
 * "password" is 0. If that fails, it creates a room with that property so later searches can match
 * it. Joining a room clears the timer and loads the LOBBY scene. The timer running out, in Update,
 * disconnects the client, and the disconnect callback spawns the disconnected panel.
 */
using UnityEngine;
using System.Collections;

public class GenderSelectPanelPrefab : Photon.PunBehaviour {
	
	public Texture2D SelectedTexture;
	public Texture2D UnselectedTexture;
	
	/// <summary>
	/// Makes repeated CreateNewGame calls do nothing until a room creation fails and clears it.
	/// </summary>
	private bool creatingNewGame = false;
	
	public Texture2D BlackTextureBG;
	public Texture2D GreyTextureBG;

	public GameObject GameModeSelectionObject;
	public GameObject SelectableGameObject;
	public GameObject ButtonsObjectHolder;

	public GameObject ServerStatusTextObject;
	private GUIText serverText;

	public string currentGender = "";
	public string currentMode = "";

	private MultiplayerMemory MpMemory;
	
	public int MAX_PLAYERS = 10;
	
	public UnityEngine.UI.Text NameText;
	public UnityEngine.UI.InputField NameTextField;

	/// <summary>
	/// Time.time deadline for the automatic disconnect, where -1 means none is pending; it is set
	/// on joining the lobby and cleared on joining a room.
	/// </summary>
	private float TimeTilDisconnect = -1;


	// Use this for initialization
	void Start () {
				
		// GameObject.Find returns null if no object is named MEMORY, so the GetComponent call
		// would then throw.
		MpMemory = GameObject.Find ("MEMORY").GetComponent<MultiplayerMemory>();
		MpMemory.PlayingOnline = true;

		ServerStatusTextObject.SetActive(true);
		
		SelectableGameObject.SetActive(false);
		
		serverText = ServerStatusTextObject.GetComponent<GUIText>();
		
		serverText.text = "Connecting...";
		SetNewGender(PlayerPrefs.GetString("CurrentGameGender"));
		
		// Entering the lobby automatically after connecting is what triggers OnJoinedLobby.
		PhotonNetwork.autoJoinLobby = true;

		// Photon keeps clients with different game version strings apart, so only clients using
		// "2.2" can see each other's rooms.
		PhotonNetwork.ConnectUsingSettings("2.2");
		
		
	}

	void Update() {
		// For example, joining the lobby at Time.time 10 gives a deadline of 55, and the first
		// frame after 55 disconnects; resetting to -1 first makes that happen once.
		if(TimeTilDisconnect != -1 && Time.time > TimeTilDisconnect) {
			TimeTilDisconnect = -1;
			PhotonNetwork.Disconnect();
		}
	}
	
	public void OnDisconnectedFromPhoton()
	{
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("","","Back","");
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/UI/DisconnectedPanel", typeof(GameObject)));
	}
	
	public override void OnJoinedLobby(){
		serverText = ServerStatusTextObject.GetComponent<GUIText>();
		serverText.text ="Connected online.";
		// Gives the player 45 seconds in the lobby to start a game before being disconnected.
		TimeTilDisconnect = Time.time + 45;

		SelectableGameObject.SetActive(true);


		// An empty saved name gets "Guest" plus a number from 1 to 999998, such as Guest48213,
		// which is stored so later sessions reuse it.
		if(PlayerPrefs.GetString("PlayerName") == "") {
			int randNum = Random.Range(1,999999);
			string newName = "Guest" + randNum.ToString();
			PlayerPrefs.SetString("PlayerName", newName);
			NameText.text = newName;
			NameTextField.text = newName;
		}
		else {
			string currentName = PlayerPrefs.GetString("PlayerName");
			NameText.text = currentName;
			NameTextField.text = currentName;
		}
		// Reapplies the saved gender and selects the "lms" mode now that the selection UI is
		// active.
		SetNewGender(PlayerPrefs.GetString("CurrentGameGender"));
		SetGameMode("lms");
		
	}
	
	void SetNewGender(string _gender)
	{
		currentGender = _gender;
		
	}

	public void SetGameMode(string _mode) {
		currentMode = _mode;
		// Only "lms" gets display text; any other mode is just stored.
		if(_mode == "lms" && GameObject.Find ("GameModeText") != null) {
			GameObject.Find ("GameModeText").GetComponent<GUIText>().text = "Last man standing";
        }
        if (GameObject.Find("GameModeText") != null)
        {
            GameObject.Find("GameModeButton").GetComponent<GameModeAction>().currentMode = _mode;
        }

	}
	
	public void CreateNewGame()
	{
		if(creatingNewGame) return;
		creatingNewGame = true;
		SetPlayerProperties();

		// Matches only rooms whose lobby "password" property is 0; an expected max player count of
		// 0 accepts any room size.
		ExitGames.Client.Photon.Hashtable expectedPwd; 
		expectedPwd = new ExitGames.Client.Photon.Hashtable () {{"password", 0}}; 
		PhotonNetwork.JoinRandomRoom(expectedPwd,0);
		
	}
	
	private void SetPlayerProperties()
	{
		string newPlayerName = NameTextField.text;
		PlayerPrefs.SetString("PlayerName",newPlayerName);
		PhotonNetwork.player.NickName = newPlayerName;
		NameText.text = newPlayerName;
		NameTextField.text = newPlayerName;
		// Without a chosen gender the player defaults to male, and that choice is saved.
		if(currentGender == "") {
			currentGender = "male";
			
			PlayerPrefs.SetString("CurrentGameGender",currentGender);
		}
		
		// Each player starts a match with these values, published to the room through Photon
		// custom properties.
		ExitGames.Client.Photon.Hashtable playerProperties = new ExitGames.Client.Photon.Hashtable ();
		playerProperties.Add("PlayerGender", currentGender);
		playerProperties.Add("IsReady", false);
		playerProperties.Add("IsAlive", true);
		playerProperties.Add("PlayerKills", 0);

		playerProperties.Add("DamageDealt", 0);
		playerProperties.Add("KilledBy", "Nature");
		playerProperties.Add("PositionKilled", -1);

		
		// Only the first matching flag sets StarColor, in the order admin black, gold, green, then
		// none.
		if(PlayerPrefs.GetInt("IsAdmin") == 1) {
			playerProperties.Add("StarColor", "black");
		}
		else if(PlayerPrefs.GetInt("PurchasedGold") == 1) {
			playerProperties.Add("StarColor", "gold");
		}
		else if(PlayerPrefs.GetInt("PurchasedGreen") == 1) {
			playerProperties.Add("StarColor", "green");
		}
		else {
			playerProperties.Add("StarColor", "none");
		}
		
		PhotonNetwork.player.SetCustomProperties(playerProperties);
		if(MultiplayerMemory.instance != null) {
            MultiplayerMemory.instance.playerCharacter = currentGender;
		}
	}
	
	public void OnFailedToConnectToPhoton(object parameters)
	{
		serverText.text ="Connection failed.";
	}
	
	public void OnPhotonRandomJoinFailed()
	{
		// The room name is a random number from 10000 to 9999999; exposing "password" 0 to the
		// lobby lets other players' JoinRandomRoom filter find this room.
		string name = Random.Range(10000,10000000).ToString();
		
		ExitGames.Client.Photon.Hashtable expectedPwd; 
		expectedPwd = new ExitGames.Client.Photon.Hashtable () {{"password", 0}}; 
		PhotonNetwork.CreateRoom(name, new RoomOptions() {MaxPlayers=(byte)MAX_PLAYERS, CustomRoomPropertiesForLobby=new string[]{"password"}, CustomRoomProperties=expectedPwd }, null);
	}
	
	public void OnPhotonCreateRoomFailed()
	{
		creatingNewGame = false;
	}
	
	public void OnJoinedRoom()
	{
		// Clears the deadline so Update cannot disconnect the client during the scene change.
		TimeTilDisconnect = -1;
		MpMemory.NextSceneToLoad = "LOBBY";
		
		Application.LoadLevel("LOBBY");
	}
	
	
	

}
