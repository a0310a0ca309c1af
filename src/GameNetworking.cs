using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;
using UnityEngine.UI;
using ExitGames.Client.Photon;

public class GameNetworking : MonoBehaviour {

    public Transform PlayerPrefabM;
    public Transform PlayerPrefabF;
    public GameObject INPLAY_OBJECT;
    public float TimeGameStarted;
    public GameObject LmsStatManagePrefab;

    private bool isMinimized;
    private float timeTilDisconnect;
    public bool IsPlayingOnline = true;

    public AudioSource soundToPlayChat;
    public MultiplayerMemory MemoryClass;

    [Header("Online Objects")]
    public GameObject BuildingsContainer;

    [Header("Offline Objects")]
    public GameObject SinglePlayerSaving;

    //rad sync
    private float timeToSyncRad = 60f;

    //offline ads
    private float nextLoadAdTime;
    private float nextShowAdTime;

    private void OnApplicationPause(bool pauseStatus) {

        if(IsPlayingOnline==false) {
            PlayerPrefs.SetInt("IsPlayingGame", 0);
            return;
        }

        PlayerPrefs.SetInt("IsPlayingGame", 1);

        if(pauseStatus) {
            timeTilDisconnect = Time.time + 40;
            isMinimized = true;
        }
        else {
            timeTilDisconnect = 0f;
            isMinimized = false;
        }
    }

    public void Disconnect() {

        if(IsPlayingOnline==false) {
            return;
        }

        PhotonNetwork.Disconnect();
    }

    private void OnLevelWasLoaded() {
        MemoryClass = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>();
        IsPlayingOnline = MemoryClass.PlayingOnline;

        PhotonNetwork.isMessageQueueRunning = true;

        if(IsPlayingOnline) {
            SinglePlayerSaving.SetActive(false);
        }


        if(IsPlayingOnline==true) {
            if(PhotonNetwork.connected==false) {
                GameObject mObj = (GameObject)Instantiate(Resources.Load("Prefabs/UI/DisconnectedPanel", typeof(GameObject)));
                return;
            }

            GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Fog.Mode = TOD_FogType.None;
            GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Day.SkyColor.mode = GradientMode.Blend;

            if (GameObject.Find("LMS_STATS")==null) {
                Instantiate(LmsStatManagePrefab, Vector3.zero, Quaternion.identity);
            }
            else {
                GameObject.Find("LMS_STATS").GetComponent<LmsStats>().ClearGetData();
            }


            GameObject.Find("PlayersLeftText").GetComponent<Text>().text = "Players remaining: " + PhotonNetwork.playerList.Length.ToString();

            //where will the player spawn
            Transform spawnCharacterType;

            //what gender is the character?
            string characterGender = PhotonNetwork.player.CustomProperties["PlayerGender"].ToString();

            //where are the potential spawn locations?
            int GetPlayerSpawn = UnityEngine.Random.Range(0, 21);

            if(characterGender=="male") {
                spawnCharacterType = PlayerPrefabM;
            }
            else if(characterGender=="female") {
                spawnCharacterType = PlayerPrefabF;
            }
            else {
                spawnCharacterType = null;
            }

            //spawn the character at the location
            Vector3 spawnPosVector = GameObject.Find("PlayerSpawns").GetComponent<PlayerSpawnPoints>().GetSpawnPoint(GetPlayerSpawn);

            GameObject myPlayer = PhotonNetwork.Instantiate("Multiplayer/Characters/" + spawnCharacterType.name, spawnPosVector, Quaternion.identity, 0);
            myPlayer.tag = "Player";
            myPlayer.name = "Player" + myPlayer.GetComponent<PhotonView>().viewID;
            myPlayer.GetComponent<Rigidbody>().useGravity = true;
            myPlayer.AddComponent<ThirdPersonCharacter>();

            string charGenderType = string.Empty;
            if(PlayerPrefs.GetString("CurrentGameGender")=="male") {
                charGenderType = PlayerPrefs.GetString("MaleOutfit");
            }
            else if(PlayerPrefs.GetString("CurrentGameGender")== "female") {
                charGenderType = PlayerPrefs.GetString("FemaleOutfit");
            }
            myPlayer.transform.Find("PlayerVisuals").transform.Find("CosmeticHolder").GetComponent<CosmeticsHolder>().DoVisualClothing(PlayerPrefs.GetString("CurrentGameGender"), charGenderType, true);


            timeToSyncRad = Time.time + 60f;




            //play chat sound
            soundToPlayChat = GetComponent<AudioSource>();

            //if first time playing, then dont pop ads while inside a multiplayer game
            PlayerPrefs.SetInt("GameWasPlayed", 1);
            TimeGameStarted = Time.time;


            GameObject.Find("ADS").GetComponent<FullscreenAd>().ShowAd();
        }
        else {
            PhotonNetwork.offlineMode = true;
            PhotonNetwork.CreateRoom("some name");





            Destroy(GameObject.Find("RAD CONTROLLER"));
            Destroy(GameObject.Find("CanvasMP"));
            Destroy(GameObject.Find("StartChatButton"));
            Destroy(GameObject.Find("InputChat"));

            BuildingsContainer.SetActive(false);
            GameObject.Find("PlayersLeftText").GetComponent<Text>().text = string.Empty;

            nextLoadAdTime = Time.time + 1f;
            nextShowAdTime = Time.time + 31f;
        }

    }


    public void OnPhotonPlayerDisconnected(PhotonPlayer _player) {

        if(IsPlayingOnline==false) {
            return;
        }

        bool mPlayerAlive = (bool)_player.CustomProperties["IsAlive"];

        if(mPlayerAlive && PhotonNetwork.room.CustomProperties["PlayersLeftCount"]!=null) {

            int newPlayersLeft = (int)PhotonNetwork.room.CustomProperties["PlayersLeftCount"] - 1;

            Room mroom = PhotonNetwork.room;
            Hashtable mHash = new Hashtable() { { "PlayersLeftCount", newPlayersLeft } };
            mroom.SetCustomProperties(mHash);

            //update last man stats panel
            GameObject.Find("LMS_STATS").GetComponent<LmsStats>().ChangeRankOfPlayer(_player.ID, newPlayersLeft + 1);
        }

        if(PhotonNetwork.room.CustomProperties["PlayersLeftCount"]!=null && (int)PhotonNetwork.room.CustomProperties["PlayersLeftCount"] < 1) {
            return;
        }

        UpdatePlayersAliveText();
    }



    public void OnDisconnectedFromPhoton() {

        if(IsPlayingOnline==false) {
            return;
        }

        if(GameObject.Find("INPLAY")!=null) {
            GameObject.Find("INPLAY").SetActive(false);
        }

        GameObject dcPanelObj = (GameObject)Instantiate(Resources.Load("Prefabs/UI/DisconnectedPanel", typeof(GameObject)));
#if(UNITY_ANDROID || UNITY_IOS)
        PlayerPrefs.SetInt("IsPlayingGame", 0);

#else
        PlayerPrefs.SetInt("IsPlayingGame", 0);

#endif
    }


    public void AddChatMessageToAllPlayers(string _msg) {

        if(IsPlayingOnline==false) {
            return;
        }

        PhotonView myPhotonView = PhotonView.Get(this);
        myPhotonView.RPC("c", PhotonTargets.Others, _msg); 
    }

    [PunRPC]
    void c(string chatMsg, PhotonMessageInfo info) {
        soundToPlayChat.Play();
        ChatFunctions.AddChatMessage("game", chatMsg);
    }

    public int GetPlayersAliveCount() {

        int PlayerCount = PhotonNetwork.playerList.Length;
        int aliveCount = 0;

        for(int i = 0; i < PlayerCount; i++) {
            if((bool)PhotonNetwork.playerList[i].customProperties["IsAlive"]) {
                aliveCount++;
            }
        }

        return aliveCount;
    }

    private void UpdatePlayersAliveText() {
        if(IsPlayingOnline==false) {
            return;
        }

        if(GameObject.Find("PlayersLeftText")!=null) {
            GameObject.Find("PlayersLeftText").GetComponent<Text>().text = "Players remaining: " + GetPlayersAliveCount().ToString();
        }

        if(GetPlayersAliveCount()==1) {          //if last man left

            bool MyIsAlive = (bool)PhotonNetwork.player.customProperties["IsAlive"];

            if(MyIsAlive) { //if im the only alive
                GameController.instance.pausedInput = true;
                if(GameObject.Find("_Manager")!=null) {
                    GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty,string.Empty,"Win",string.Empty);
                }
                if(GameObject.Find("_PlayerManager")!=null) {
                    GameObject.Find("_PlayerManager").SetActive(false);
                }

                PhotonView mPhotonView = PhotonView.Get(this);
                mPhotonView.RPC("ste", PhotonTargets.All);
            }



            if(GameObject.Find("PlayersLeftText")!=null) {
                GameObject.Find("PlayersLeftText").SetActive(false);
            }
            if(GameObject.Find("TimeLeft")!=null) {
                GameObject.Find("TimeLeft").SetActive(false);
            }
            if(GameObject.Find("PlayerKillsText")!=null) {
                GameObject.Find("PlayerKillsText").SetActive(false);
            }
        }

    }

    public void MyPlayerDied() {

        if(IsPlayingOnline==false) {
            return;
        }

        PhotonPlayer pPlayer = PhotonNetwork.player;
        Hashtable myHash = new Hashtable() { { "IsAlive", false } };
        pPlayer.SetCustomProperties(myHash);

        PhotonView myPhotonView = PhotonView.Get(this);
        myPhotonView.RPC("pd", PhotonTargets.Others);
    }

    private void Update() {

        if(IsPlayingOnline==false) {
            //fill ads for offline mode
            if(Time.time>nextLoadAdTime) {
                GameObject.Find("ADS").GetComponent<FullscreenAd>().RequestShowInterstitial();
                nextLoadAdTime = Time.time + 480f;
            }
            if(Time.time>nextShowAdTime) {
                GameObject.Find("ADS").GetComponent<FullscreenAd>().ShowAd();
                nextShowAdTime = Time.time + 480f;
            }
            return;
        }
        else {
            if(isMinimized && Time.time>timeTilDisconnect && timeTilDisconnect!=0f) {
                PhotonNetwork.Disconnect();
            }

            //sync start rad so if player joins, they can see the radiation map as its currently growing...
            if(Time.time>timeToSyncRad) {
                if(PhotonNetwork.isMasterClient) {
                    float r_totalShrinkTime = GameObject.Find("RAD CONTROLLER").GetComponent<RadiationController>().currentShrinkTime;
                    GetComponent<RpcHandler>().SyncRadGameTime(PhotonTargets.Others, r_totalShrinkTime);
                    timeToSyncRad = Time.time + 10000f;
                }
            }
        }

    }

    [PunRPC]
    private void pd(PhotonMessageInfo info) {
        UpdatePlayersAliveText();
    }

    [PunRPC]
    private void ste(PhotonMessageInfo info) {
        if(GameObject.Find("LMS_STATS")!=null) {
            GameObject.Find("LMS_STATS").GetComponent<LmsStats>().IsGameRestarting = true;
        }


        PhotonPlayer pPlayer = PhotonNetwork.player;
        Hashtable myHash = new Hashtable() { { "IsReady", false } };
        pPlayer.SetCustomProperties(myHash);

        PhotonPlayer pPlayer2 = PhotonNetwork.player;
        Hashtable myHash2 = new Hashtable() { { "IsAlive", true } };
        pPlayer2.SetCustomProperties(myHash2);

        //RESET MY KILLS FOR NEXT ROUND
        PhotonPlayer pPlayer3 = PhotonNetwork.player;
        Hashtable myHash3 = new Hashtable() { { "PlayerKills", 0 } };
        pPlayer3.SetCustomProperties(myHash3);

        //RESET MY DAMAGE DEALT FOR NEXT ROUND
        PhotonPlayer pPlayer4 = PhotonNetwork.player;
        Hashtable myHash4 = new Hashtable() { { "DamageDealt", 0 } };
        pPlayer4.SetCustomProperties(myHash4);

        //RESET KILLED BY CUSTOM PROPERY IN CASE IM KILLED BEFORE I CAN UPDATE IT
        PhotonPlayer pPlayer5 = PhotonNetwork.player;
        Hashtable myHash5 = new Hashtable() { { "KilledBy", "Nature" } };
        pPlayer5.SetCustomProperties(myHash5);

        PhotonPlayer pPlayer6 = PhotonNetwork.player;
        Hashtable myHash6 = new Hashtable() { { "PositionKilled", -1 } };
        pPlayer6.SetCustomProperties(myHash6);


    }


    public void UpdatePlayerWeapon(string itemName) {

        if(IsPlayingOnline==false) {
            return;
        }

        if(GameObject.FindWithTag("Player") == null) {
            return;
        }

        PhotonView myPhotonView = PhotonView.Get(this);
        int myViewID = GameObject.FindWithTag("Player").GetComponent<PhotonView>().viewID;
        myPhotonView.RPC("wep", PhotonTargets.Others, myViewID, itemName); 
    }

    [PunRPC]
    void wep(int playerViewID, string itemName, PhotonMessageInfo info) {

        if(PhotonView.Find(playerViewID)!=null) {
            GameObject mPlayer = PhotonView.Find(playerViewID).gameObject;
            Transform[] mTrans = mPlayer.GetComponentsInChildren<Transform>();
            foreach(Transform trans in mTrans) {
                if(trans.name=="WeaponHolder") {
                    Inventory_Item itemClass = InventoryItemList.getItemClass(itemName);
                    trans.gameObject.GetComponent<WeaponHolder>().WearWeapon(itemClass, false, playerViewID);
                    break;
                }
            }
        }
    }

}
