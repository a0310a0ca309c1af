// Stand-in for PUN classic's PhotonNetwork: offline mode with a local room, or a connection to the
// in-process PhotonGameServer. Callbacks reach every active behaviour by name, as PUN sends them.
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;

public static class PhotonNetwork
{
    static bool online;
    static bool offline;
    static bool queueRunning = true;
    static readonly List<object[]> held = new List<object[]>();
    static int lastViewId;

    public static bool autoJoinLobby { get; set; } = true;
    public static bool automaticallySyncScene { get; set; }
    public static PhotonPlayer player { get; private set; } = new PhotonPlayer(-1, "");
    public static Room room { get; private set; }
    public static bool connected { get { return online || offline; } }
    public static bool isMasterClient { get { return offline || (room != null && room.masterClient == player); } }
    public static PhotonPlayer[] playerList { get { return room == null ? new PhotonPlayer[0] : room.players.ToArray(); } }
    public static string playerName { get { return player.NickName; } set { player.NickName = value; } }

    public static bool offlineMode
    {
        get { return offline; }
        set
        {
            if (value && online) { Debug.LogWarning("PhotonNetwork: offline mode can't start while connected."); return; }
            if (!value && offline) room = null;
            // Turning offline mode on sends no callback here, while PUN classic sends
            // OnConnectedToMaster at once.
            offline = value;
        }
    }

    // While false, what the server sends is held, then delivered in order once it is true again.
    public static bool isMessageQueueRunning
    {
        get { return queueRunning; }
        set
        {
            queueRunning = value;
            while (queueRunning && held.Count > 0)
            {
                object[] message = held[0];
                held.RemoveAt(0);
                EngineLoop.Broadcast((string)message[0], (object[])message[1]);
            }
        }
    }

    internal static void Send(string callback, params object[] args)
    {
        if (queueRunning || offline) EngineLoop.Broadcast(callback, args);
        else held.Add(new object[] { callback, args });
    }

    public static bool ConnectUsingSettings(string gameVersion)
    {
        if (connected) { Debug.LogWarning("PhotonNetwork: already connected."); return false; }
        if (!PhotonGameServer.Running)
        {
            Send("OnFailedToConnectToPhoton", "ExceptionOnConnect");
            return true;
        }
        online = true;
        // The callback comes at once inside this call, and OnConnectedToPhoton is never sent,
        // while PUN connects asynchronously and sends OnConnectedToPhoton first.
        Send(autoJoinLobby ? "OnJoinedLobby" : "OnConnectedToMaster");
        return true;
    }

    public static bool CreateRoom(string roomName)
    {
        return CreateRoom(roomName, null, null);
    }

    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        if (!connected || room != null) { Debug.LogWarning("PhotonNetwork: CreateRoom needs a connection and no room."); return false; }
        Room created = offline ? new Room(roomName, roomOptions) : PhotonGameServer.Create(roomName, roomOptions);
        if (created == null)
        {
            Send("OnPhotonCreateRoomFailed", (object)new object[] { (short)32766, "A game with this name exists already." });
            return true;
        }
        Enter(created);
        Send("OnCreatedRoom");
        Send("OnJoinedRoom");
        return true;
    }

    public static bool JoinRandomRoom(Hashtable expectedCustomRoomProperties, byte expectedMaxPlayers)
    {
        if (!connected || room != null) { Debug.LogWarning("PhotonNetwork: JoinRandomRoom needs a connection and no room."); return false; }
        Room found = offline ? new Room("offline room", null) : PhotonGameServer.FindRandom(expectedCustomRoomProperties, expectedMaxPlayers);
        if (found == null)
        {
            Send("OnPhotonRandomJoinFailed", (object)new object[] { (short)32760, "No match found." });
            return true;
        }
        Enter(found);
        Send("OnJoinedRoom");
        return true;
    }

    static void Enter(Room entered)
    {
        PhotonGameServer.Join(entered, player);
        room = entered;
    }

    public static bool LeaveRoom()
    {
        if (room == null) { Debug.LogWarning("PhotonNetwork: LeaveRoom outside a room."); return false; }
        PhotonGameServer.Leave(room, player);
        room = null;
        // Only OnLeftRoom follows here, while PUN classic goes back to the master server
        // afterwards and, with autoJoinLobby, sends OnJoinedLobby again.
        Send("OnLeftRoom");
        return true;
    }

    public static void Disconnect()
    {
        if (!connected) return;
        if (room != null) PhotonGameServer.Leave(room, player);
        room = null;
        online = false;
        offline = false;
        Send("OnDisconnectedFromPhoton");
    }

    // The master client loads a level for the room; with automaticallySyncScene the room's other clients, all
    // outside this process, follow it.
    public static void LoadLevel(string levelName)
    {
        Application.LoadLevel(levelName);
    }

    // Instantiates Resources/<prefabName>; its views get new ids, the local owner and the given data.
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data = null)
    {
        GameObject prefab = (GameObject)Resources.Load(prefabName, typeof(GameObject));
        if (room == null || prefab == null) { Debug.LogWarning("PhotonNetwork: can't instantiate " + prefabName + "."); return null; }
        // The group is ignored here, and the new object's behaviours get no OnPhotonInstantiate
        // message, which PUN sends.
        GameObject instance = (GameObject)Object.Instantiate(prefab, position, rotation);
        foreach (PhotonView view in instance.GetComponentsInChildren<PhotonView>())
        {
            view.viewID = player.ID * 1000 + ++lastViewId;
            view.owner = player;
            view.instantiationData = data;
        }
        return instance;
    }

    // A scene object: the room owns it and the master client controls it, so it stays when its creator leaves.
    public static GameObject InstantiateSceneObject(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data)
    {
        if (!isMasterClient) { Debug.LogWarning("PhotonNetwork: only the master client instantiates scene objects."); return null; }
        GameObject instance = Instantiate(prefabName, position, rotation, group, data);
        if (instance != null) foreach (PhotonView view in instance.GetComponentsInChildren<PhotonView>()) view.owner = null;
        return instance;
    }

    public static void Destroy(GameObject targetGo)
    {
        // This destroys only the local object, with no ownership check, while PUN refuses a client
        // that neither owns the object nor is the master client and removes it for the whole room.
        Object.Destroy(targetGo);
    }

    internal static void Reset()
    {
        online = offline = automaticallySyncScene = false;
        queueRunning = autoJoinLobby = true;
        held.Clear();
        lastViewId = 0;
        player = new PhotonPlayer(-1, "");
        room = null;
        PhotonGameServer.Reset();
    }
}
