using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;
using Xunit;

public class AssetsTests
{
    [Fact]
    public void DeployedObjectsComeBackWhenTheWorldIsPlayedAgain()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        var saver = GameObject.Find("SINGLE SAVING").GetComponent<DeployableSaveManager>();
        var turned = new Quaternion(0f, 0.6f, 0f, 0.8f);
        saver.SaveThisDeploy(new GameObject("a"), "Firepit", new Vector3(1f, 2f, 3.25f), turned);
        saver.SaveThisDeploy(new GameObject("b"), "Firepit", new Vector3(-4f, 0f, 6f), Quaternion.identity, "slots");
        game.Do("wait 0.1");

        game = GameHost.Boot(PlayerPrefs.FilePath);
        game.Do("tap StartGame");
        var loader = GameObject.Find("SINGLE SAVING").GetComponent<DeployableSaveManager>();
        Assert.Equal(2, loader.DeployedGameObjects.Count);
        var first = loader.DeployedGameObjects[0];
        var second = loader.DeployedGameObjects[1];
        Assert.StartsWith("Deployed_Firepit", first.name);
        Assert.Equal(new Vector3(1f, 2f, 3.25f), first.transform.position);
        Assert.Equal(turned, first.transform.rotation);
        Assert.Equal(new Vector3(-4f, 0f, 6f), second.transform.position);
        Assert.Equal("", loader.GetThisDeployableParamData(first));
        Assert.Equal("slots", loader.GetThisDeployableParamData(second));
    }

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

        player.GetComponent<ThirdPersonUserControl>().ToggleWalk();
        from = player.position;
        game.Do("wait 1");
        Assert.Equal(onLand / 2, Vector3.Distance(from, player.position), 2);
    }
}
