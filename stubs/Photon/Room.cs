// Stand-in for PUN classic's RoomInfo and Room: a room's name, size, players and custom properties.
using System.Collections.Generic;
using ExitGames.Client.Photon;

public class RoomInfo
{
    public Hashtable CustomProperties { get; private set; }
    public Hashtable customProperties { get { return CustomProperties; } }

    internal RoomInfo()
    {
        CustomProperties = new Hashtable();
    }
}

public class Room : RoomInfo
{
    /// <summary>
    /// These are internal here, while PUN's Room exposes its name and player limit publicly.
    /// </summary>
    internal readonly string name;
    internal readonly byte maxPlayers;
    internal readonly List<string> lobbyProperties = new List<string>();
    internal readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
    internal int lastActor;

    internal Room(string name, RoomOptions options)
    {
        this.name = name;
        if (options == null) return;
        maxPlayers = options.MaxPlayers;
        Merge(CustomProperties, options.CustomRoomProperties);
        if (options.CustomRoomPropertiesForLobby != null) lobbyProperties.AddRange(options.CustomRoomPropertiesForLobby);
    }

    // The player with the lowest actor number leads the room.
    internal PhotonPlayer masterClient { get { return players.Count == 0 ? null : players[0]; } }

    public void SetCustomProperties(Hashtable propertiesToSet)
    {
        Merge(CustomProperties, propertiesToSet);
        PhotonNetwork.Send("OnPhotonCustomRoomPropertiesChanged", propertiesToSet);
    }

    internal static void Merge(Hashtable into, Hashtable changes)
    {
        if (changes == null) return;
        foreach (KeyValuePair<object, object> entry in changes)
        {
            if (entry.Value == null) into.Remove(entry.Key);
            else into[entry.Key] = entry.Value;
        }
    }
}
