/*
 * Checks how the lobby's leave button and the title scene treat the Photon connection. The tests
 * connect directly with ConnectUsingSettings rather than through the title.
 */
using UnityEngine;
using Xunit;

public class PhotonTests
{
    [Fact]
    public void LeavingTheLobbyWhileConnectedDisconnectsAndStaysForTheDisconnect()
    {
        var game = TestGame.Start();
        PhotonNetwork.ConnectUsingSettings("2.2");
        PhotonNetwork.CreateRoom("room");
        Application.LoadLevel("LOBBY");
        game.Do("wait 0.1");
        game.Do("tap LeaveLobbyButton");
        Assert.False(PhotonNetwork.connected);
        Assert.Null(PhotonNetwork.room);
        // While connected, leaving only disconnects and clears the room, and the scene stays for
        // the disconnect notice.
        Assert.Equal("LOBBY", Application.loadedLevelName);
    }

    [Fact]
    public void LeavingTheLobbyWhenNotConnectedLoadsTheTitle()
    {
        var game = TestGame.Start();
        Application.LoadLevel("LOBBY");
        game.Do("wait 0.1");
        game.Do("tap LeaveLobbyButton");
        // Without a connection the title loads at once.
        Assert.Equal("Titlescreen", Application.loadedLevelName);
    }

    [Fact]
    public void TheTitlesAppSettingsDisconnectsAConnectedClient()
    {
        var game = TestGame.Start();
        PhotonNetwork.ConnectUsingSettings("2.2");
        Application.LoadLevel("Titlescreen");
        game.Do("wait 0.1");
        // Loading the title disconnects a client that is still connected.
        Assert.False(PhotonNetwork.connected);
    }
}
