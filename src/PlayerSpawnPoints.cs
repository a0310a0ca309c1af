/*
 * Returns the position of the Spawns entry at index; GameNetworking passes 0 to 20.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerSpawnPoints : MonoBehaviour
{

    public List<GameObject> Spawns;

    public Vector3 GetSpawnPoint(int index) {
        return Spawns[index].transform.position;
    }
}
