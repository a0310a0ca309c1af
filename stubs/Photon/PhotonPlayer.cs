// Stand-in for PUN classic's PhotonPlayer: a player with an actor number, a nickname and custom properties.
using ExitGames.Client.Photon;

public class PhotonPlayer
{
    public int ID { get; internal set; }
    public string NickName { get; set; }
    public string name { get { return NickName; } set { NickName = value; } }
    public Hashtable CustomProperties { get; private set; }
    public Hashtable customProperties { get { return CustomProperties; } }
    public bool isLocal { get { return this == PhotonNetwork.player; } }

    internal PhotonPlayer(int id, string nickName)
    {
        ID = id;
        NickName = nickName;
        CustomProperties = new Hashtable();
    }

    // Merges the given properties (a null value removes the key); in a room every client hears of the change.
    public void SetCustomProperties(Hashtable propertiesToSet)
    {
        Room.Merge(CustomProperties, propertiesToSet);
        Room room = PhotonNetwork.room;
        if (room != null && room.players.Contains(this))
        {
            PhotonNetwork.Send("OnPhotonPlayerPropertiesChanged", (object)new object[] { this, propertiesToSet });
        }
    }
}
