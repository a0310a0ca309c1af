using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game the way host/ does, with a PlayerPrefs file of its own.</summary>
public static class TestGame
{
    public static GameHost Start()
    {
        var prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + System.Guid.NewGuid().ToString("N") + ".prefs");
        return GameHost.Boot(prefs);
    }
}
