// Stand-in for PUN classic's PhotonTargets, PhotonMessageInfo, [PunRPC], RoomOptions and TypedLobby.
using System;
using ExitGames.Client.Photon;

/// <summary>
/// PUN's OthersBuffered and ViaServer targets are missing here.
/// </summary>
public enum PhotonTargets { All, Others, MasterClient, AllBuffered }

public struct PhotonMessageInfo
{
    public PhotonPlayer sender { get; private set; }

    internal PhotonMessageInfo(PhotonPlayer sender) : this() { this.sender = sender; }
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public class RoomOptions
{
    public byte MaxPlayers { get; set; }
    public Hashtable CustomRoomProperties { get; set; }
    public string[] CustomRoomPropertiesForLobby { get; set; }
}

public class TypedLobby { }
