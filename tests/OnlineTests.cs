/*
 * Plays the online round through the title, gender panel, lobby and world, reading shown text from
 * either UI Text or GUIText. Rival adds a second player carrying the custom properties the round
 * reads. Calls on PhotonGameServer then act as that player's leaving, chat and damage. The checks
 * cover room counts, the chat's rate limit, the wait for every ready flag, the ranking at the end
 * and the failed-connection panel.
 */
using ExitGames.Client.Photon;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The online round against the Photon stand-in's game server: title, gender panel, lobby, world.</summary>
public class OnlineTests
{
    static string Shown(string name)
    {
        var go = GameObject.Find(name);
        // Falls back to GUIText when the object has no UI Text.
        return go.GetComponent<Text>() != null ? go.GetComponent<Text>().text : go.GetComponent<GUIText>().text;
    }

    // From the title's multiplayer button through the gender panel into the lobby.
    static GameHost Lobby(out string playerName)
    {
        var game = TestGame.Start();
        game.Do("tap StartMultiplayer");
        // The name is read before entering the lobby so tests can match it in the chat and the
        // ranking.
        playerName = Shown("NameText");
        game.Do("tap GameModeButton");
        return game;
    }

    // A second player, another client's, in this client's room.
    static PhotonPlayer Rival(bool ready)
    {
        // With ready false the rival holds the round back until its IsReady is set.
        return PhotonGameServer.JoinOther("Rival", new Hashtable { { "PlayerGender", "female" }, { "IsReady", ready }, { "IsAlive", true },
            { "PlayerKills", 0 }, { "DamageDealt", 0 }, { "KilledBy", "Nature" }, { "PositionKilled", -1 } });
    }

    [Fact]
    public void StartingMultiplayerMakesARoomAndReadyingUpStartsTheRoundOnline()
    {
        var game = TestGame.Start();
        game.Do("tap StartMultiplayer");
        Assert.Equal("Connected online.", Shown("ServerStatusText"));
        var playerName = Shown("NameText");
        // With no name chosen, the client is named Guest followed by digits.
        Assert.Matches("^Guest[0-9]+$", playerName);
        game.Do("tap GameModeButton");
        Assert.Equal("LOBBY", Application.loadedLevelName);
        Assert.Equal(playerName, PhotonNetwork.player.NickName);

        game.Do("tap ReadyButton");
        Assert.Equal("WORLD_MP", Application.loadedLevelName);
        // One player started and one is left, since only this client is in the room.
        Assert.Equal(1, PhotonNetwork.room.CustomProperties["PlayersStartCount"]);
        Assert.Equal(1, PhotonNetwork.room.CustomProperties["PlayersLeftCount"]);
        Assert.Equal("Players remaining: 1", Shown("PlayersLeftText"));
        Assert.StartsWith("Time remaining: ", Shown("TimeLeft"));
        Assert.NotNull(GameObject.Find("CanvasMP"));
        // The player object is renamed after its PhotonView ID.
        Assert.Equal("Player" + GameObject.FindWithTag("Player").GetComponent<PhotonView>().viewID, GameObject.FindWithTag("Player").name);
    }

    [Fact]
    public void AChatLineGoesToTheChatAndASecondOneTooSoonIsHeldBack()
    {
        var game = Lobby(out var playerName);
        game.Do("tap ReadyButton");
        game.Do("type InputChat hello all");
        game.Do("tap SendChatButton");
        Assert.Contains(playerName + ": hello all", Shown("ChatText"));
        game.Do("type InputChat again");
        game.Do("tap SendChatButton");
        // The second line follows at once, so it is held back and a warning shows instead.
        Assert.DoesNotContain("again", Shown("ChatText"));
        Assert.Contains("You typed too fast", Shown("ChatText"));
    }

    [Fact]
    public void AnotherPlayersChatLineShowsInTheChat()
    {
        var game = Lobby(out _);
        var rival = Rival(true);
        game.Do("tap ReadyButton");
        // Only log lines from here on are searched, so an earlier chat line cannot satisfy the
        // check.
        int from = game.Log.Count;
        // Sends RPC "c" as the rival to the GameNetworking view, as another client's chat arrives.
        PhotonGameServer.RpcFromOther(rival, PhotonView.Get(GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>()), "c", "Rival: hello");
        Assert.Contains("Chat: Rival: hello", game.Log.GetRange(from, game.Log.Count - from));
    }

    [Fact]
    public void TheRoundWaitsForEveryPlayerAndTheLastOneAliveWinsWithTheRanking()
    {
        var game = Lobby(out var playerName);
        var rival = Rival(false);
        game.Do("tap ReadyButton");
        // The rival is not ready yet, so the round does not start.
        Assert.Equal("LOBBY", Application.loadedLevelName);
        rival.SetCustomProperties(new Hashtable { { "IsReady", true } });
        // A tenth of a second lets the property change be handled.
        game.Do("wait 0.1");
        Assert.Equal("WORLD_MP", Application.loadedLevelName);
        Assert.Equal("Players remaining: 2", Shown("PlayersLeftText"));

        PhotonGameServer.LeaveOther(rival);
        game.Do("wait 0.1");
        // The rival leaving drops the count to 1, which ends the round with this player as winner.
        Assert.Equal(1, PhotonNetwork.room.CustomProperties["PlayersLeftCount"]);
        Assert.Equal("You came 1st!", Shown("PositionKilledText"));
        var rows = Object.FindObjectOfType<LmsStatsController>().PlayerCells;
        Assert.Equal(playerName, rows[0].transform.Find("PlayerNameText").GetComponent<GUIText>().text);
        Assert.Equal("Rival", rows[1].transform.Find("PlayerNameText").GetComponent<GUIText>().text);
        // Two players fill two rows, and the third row is hidden.
        Assert.False(rows[2].activeSelf);
        // GameObject.Find returns only active objects, so the stats holder is inactive here.
        Assert.Null(GameObject.Find("LMS_STATS"));
    }

    [Fact]
    public void AKilledPlayerSeesTheirPlacingAndTheirKiller()
    {
        var game = Lobby(out _);
        var rival = Rival(true);
        game.Do("tap ReadyButton");
        // The rival's client counts the kill in the room, then sends the damage.
        PhotonNetwork.room.SetCustomProperties(new Hashtable { { "PlayersLeftCount", 1 } });
        // 150 damage exceeds the starting 100 health, and the RPC's sender is named as the killer.
        PhotonGameServer.RpcFromOther(rival, GameObject.FindWithTag("Player").GetComponent<PhotonView>(), "DoNetworkDamage", 150);
        game.Do("wait 0.1");
        // With one player still in the room, the dead player places 2nd.
        Assert.Equal("You came 2nd!", Shown("PositionKilledText"));
        Assert.Equal("You was killed by Rival", Shown("KilledByText"));
    }

    [Fact]
    public void LeavingTheLobbyDisconnectsAndTheNoticeLeadsBackToTheTitle()
    {
        var game = Lobby(out _);
        game.Do("tap LeaveLobbyButton");
        // Leaving disconnects at once, and the title loads only after the confirm tap.
        Assert.False(PhotonNetwork.connected);
        game.Do("tap ConfirmDisconnectButton");
        Assert.Equal("Titlescreen", Application.loadedLevelName);
    }

    [Fact]
    public void AFailedConnectionIsShownOnThePanel()
    {
        var game = TestGame.Start();
        PhotonGameServer.Running = false;
        game.Do("tap StartMultiplayer");
        Assert.Equal("Connection failed.", Shown("ServerStatusText"));
        // Without a connection the mode button never appears.
        Assert.Null(GameObject.Find("GameModeButton"));
    }
}
