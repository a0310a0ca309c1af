/*
 * Measures how far the player moves in one second with the vertical axis held, first on land and
 * then in the water. In the water the distance must be half the land distance, to two decimal
 * places, with walk toggled or not.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;
using Xunit;

public class AssetsTests
{
    [Fact]
    public void ThePlayerWadesAtHalfSpeedEvenWhenWalking()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        var player = GameObject.FindWithTag("Player").transform;
        Input.SetAxis("Vertical", 1f);
        var from = player.position;
        game.Do("wait 1");
        float onLand = Vector3.Distance(from, player.position);
        Assert.True(onLand > 1f);

        game.Do("near Daylight Water");
        from = player.position;
        game.Do("wait 1");
        Assert.Equal(onLand / 2, Vector3.Distance(from, player.position), 2);

        // ToggleWalk switches to walking, yet the water distance must still be half of the land
        // run.
        player.GetComponent<ThirdPersonUserControl>().ToggleWalk();
        from = player.position;
        game.Do("wait 1");
        Assert.Equal(onLand / 2, Vector3.Distance(from, player.position), 2);
    }
}
