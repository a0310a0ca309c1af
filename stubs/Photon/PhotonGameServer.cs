// Stand-in for the Photon game server (matchmaking and rooms), kept inside the process: no network.
using System.Collections.Generic;
using ExitGames.Client.Photon;

public static class PhotonGameServer
{
    // Whether the server answers; while false a connection fails.
    public static bool Running = true;

    static readonly List<Room> rooms = new List<Room>();

    internal static Room Create(string name, RoomOptions options)
    {
        if (name == null) name = System.Guid.NewGuid().ToString();
        if (rooms.Exists(r => r.name == name)) return null;
        Room room = new Room(name, options);
        rooms.Add(room);
        return room;
    }

    // An open room with space, of the asked size (0: any), whose lobby-listed properties hold the expected values.
    internal static Room FindRandom(Hashtable expected, byte maxPlayers)
    {
        return rooms.Find(r => (r.maxPlayers == 0 || r.players.Count < r.maxPlayers)
            && (maxPlayers == 0 || r.maxPlayers == maxPlayers) && Matches(r, expected));
    }

    static bool Matches(Room room, Hashtable expected)
    {
        if (expected == null) return true;
        foreach (KeyValuePair<object, object> entry in expected)
        {
            if (!room.lobbyProperties.Contains(entry.Key as string) || !Equals(room.CustomProperties[entry.Key], entry.Value)) return false;
        }
        return true;
    }

    internal static void Join(Room room, PhotonPlayer player)
    {
        player.ID = ++room.lastActor;
        room.players.Add(player);
    }

    // An empty room closes.
    internal static void Leave(Room room, PhotonPlayer player)
    {
        room.players.Remove(player);
        player.ID = -1;
        if (room.players.Count == 0) rooms.Remove(room);
    }

    // Another client, outside this process, joins the room this client is in, its player holding the given properties.
    public static PhotonPlayer JoinOther(string nickName, Hashtable properties)
    {
        PhotonPlayer other = new PhotonPlayer(-1, nickName);
        Room.Merge(other.CustomProperties, properties);
        Join(PhotonNetwork.room, other);
        PhotonNetwork.Send("OnPhotonPlayerConnected", other);
        return other;
    }

    // That client leaves the room; its player keeps its number for the callback, as PUN's does.
    public static void LeaveOther(PhotonPlayer other)
    {
        PhotonNetwork.room.players.Remove(other);
        PhotonNetwork.Send("OnPhotonPlayerDisconnected", other);
    }

    // That client's RPC on a view reaches this client, as the sender.
    public static void RpcFromOther(PhotonPlayer other, PhotonView view, string methodName, params object[] parameters)
    {
        view.Execute(methodName, parameters, other);
    }

    internal static void Reset()
    {
        rooms.Clear();
        Running = true;
    }
}
