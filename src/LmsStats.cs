/*
 * Keeps per-player last-man-standing stats in five parallel lists that share one index per player,
 * filled in Photon's player list order. Start names the object LMS_STATS, which GameNetworking
 * looks it up by, and fills the lists. Photon's property-changed callback then copies damage,
 * kills and kill position into them. ClearGetData rebuilds everything, and ChangeRankOfPlayer sets
 * a rank directly.
 */
using System.Collections.Generic;
using UnityEngine;
using ExitGames.Client.Photon;

public class LmsStats : MonoBehaviour {

    public GameObject LmsStatPanelPrefab;


    public List<int> PlayerIds = new List<int>();
    public List<string> PlayerNames = new List<string>();
    public List<int> PlayerDamageDealt = new List<int>();
    public List<int> PlayerKills = new List<int>();
    public List<int> PlayerKilledRank = new List<int>();

    /// <summary>
    /// Set by GameNetworking's round-reset RPC; while true, property updates are ignored.
    /// </summary>
    public bool IsGameRestarting;

    private void Start() {
        transform.name = "LMS_STATS";
        GetData();
    }


    private void OnPhotonPlayerPropertiesChanged(object[] playerAndUpdatedProps) {
        if(IsGameRestarting) {
            return;
        }

        PhotonPlayer myPlayer = playerAndUpdatedProps[0] as PhotonPlayer;
        // The player must already be in PlayerIds; GetData only captures players present at that
        // time.
        int myPlayerIndex = PlayerIds.IndexOf(myPlayer.ID);

        #region DAMAGE DEALT

        PlayerDamageDealt[myPlayerIndex] = (int)myPlayer.customProperties["DamageDealt"];


        #endregion

        #region PLAYER KILLS

        PlayerKills[myPlayerIndex] = (int)myPlayer.customProperties["PlayerKills"];

        #endregion

        #region PLAYER RANK

        // -1 is the value a round reset writes, so a stored rank, including one set by
        // ChangeRankOfPlayer, is kept until a real position arrives.
        if((int)myPlayer.customProperties["PositionKilled"] != -1) {
            PlayerKilledRank[myPlayerIndex] = (int)myPlayer.customProperties["PositionKilled"];
        }

        #endregion

    }

    private void GetData() {
        for(int i = 0; i < PhotonNetwork.playerList.Length; i++) {
            PlayerIds.Add(PhotonNetwork.playerList[i].ID);
            PlayerNames.Add(PhotonNetwork.playerList[i].name);
            // Each player must already have DamageDealt, PlayerKills and PositionKilled
            // properties, or the casts fail.
            PlayerDamageDealt.Add((int)PhotonNetwork.playerList[i].customProperties["DamageDealt"]);
            PlayerKills.Add((int)PhotonNetwork.playerList[i].customProperties["PlayerKills"]);
            PlayerKilledRank.Add((int)PhotonNetwork.playerList[i].customProperties["PositionKilled"]);
        }
    }

    public void ClearGetData() {
        PlayerIds.Clear();
        PlayerNames.Clear();
        PlayerDamageDealt.Clear();
        PlayerKills.Clear();
        PlayerKilledRank.Clear();

        GetData();
    }

    /// <summary>
    /// GameNetworking passes the count left plus one; if 5 remain and an alive player leaves, the
    /// count drops to 4 and that player gets rank 5.
    /// </summary>
    public void ChangeRankOfPlayer(int playerId, int rank) {
        int myPlayerIndex = PlayerIds.IndexOf(playerId);
        PlayerKilledRank[myPlayerIndex] = rank;
    }

}
