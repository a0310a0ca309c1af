/*
 * Registers minimap icons once at start, each tinted with its configured colour: the Player-tagged
 * object, every bridge, and every building only during an online session.
 */
using UnityEngine;

public class MinimapHelper : MonoBehaviour {
    public Color PlayerColor;

    public GameObject[] Buildings;
    public Color BuildingColor;

    public GameObject[] Bridges;
    public Color BridgeColor;

    void Start () {
        Minimap minimap = GetComponent<Minimap>();

        minimap.AddIcon(Minimap.IconType.Player, GameObject.FindWithTag("Player"));
        minimap.SetIconColor(GameObject.FindWithTag("Player"), PlayerColor);

        GameObject obj;
        int n;

        // Buildings get icons only when MultiplayerMemory reports online play; offline, just the
        // player and the bridges appear.
        if (GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline)
        {
            n = Buildings.Length;
            for (int i = 0; i < n; i++)
            {
                obj = Buildings[i];
                minimap.AddIcon(Minimap.IconType.Building, obj);
                minimap.SetIconColor(obj, BuildingColor);
            }
        }

        n = Bridges.Length;
        for (int i = 0; i < n; i++) {
            obj = Bridges[i];
            minimap.AddIcon(Minimap.IconType.Bridge, obj);
            minimap.SetIconColor(obj, BridgeColor);
        }
    }
}
