/*
 * Fills a results table from the LmsStats object found at Start, putting each player's name, kills
 * and damage into the cell given by their killed rank, and then destroys the stats object.
 */
using UnityEngine;
using System.Collections.Generic;

public class LmsStatsController : MonoBehaviour
{
    LmsStats statsManager;
    public List<GameObject> PlayerCells = new List<GameObject>();
    // Use this for initialization
    void Start ()
    {
        statsManager = GameObject.Find("LMS_STATS").GetComponent<LmsStats>();
        RefreshStats();
    }

    void RefreshStats ()
    {
        int _playerCount = statsManager.PlayerIds.Count;

        // One cell is activated per player, so PlayerCells needs at least as many entries as there
        // are player IDs.
        for (int i = 0; i < _playerCount; i++)
        {
            PlayerCells[i].SetActive(true);
        }

        for (int i = 0; i < _playerCount; i++)
        {
            // Ranks are 1-based, so rank 3 fills PlayerCells[2]; a rank of -1 goes into the first
            // cell.
            int _id = statsManager.PlayerKilledRank[i];
            if(_id == -1)
            {
                _id = 1;
            }

            PlayerCells[_id-1].SetActive(true);
            PlayerCells[_id-1].transform.Find("PlayerNameText").GetComponent<GUIText>().text = statsManager.PlayerNames[i];
            PlayerCells[_id-1].transform.Find("PlayerKillsText").GetComponent<GUIText>().text = statsManager.PlayerKills[i].ToString();
            PlayerCells[_id-1].transform.Find("PlayerDamageText").GetComponent<GUIText>().text = statsManager.PlayerDamageDealt[i].ToString();

            Destroy(GameObject.Find("LMS_STATS").gameObject);
        }
    }
}
