using System.Linq;
using UnityEngine;
using Xunit;

public class WindowsTests
{
    static int OpenUpdatesPanels()
    {
        return EngineLoop.AllObjects(true).Count(g => g.GetComponent<UpdatesPanel>() != null);
    }

    [Fact]
    public void ATapOpensTheUpdatesWindowAndItsCloseButtonGoesBack()
    {
        var game = TestGame.Start();
        var manager = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
        game.Do("tap UpdatesButton");
        Assert.Equal("Updates", manager.WindowString);
        Assert.True(manager.anyWindowOpen);
        Assert.Equal(1, OpenUpdatesPanels());

        game.Do("tap CloseUpdatesButton");
        game.Do("wait 1");
        Assert.Equal("", manager.WindowString);
        Assert.False(manager.anyWindowOpen);
        Assert.Equal(0, OpenUpdatesPanels());
    }

    [Fact]
    public void BackClosesTheTopLayerAndAKeptSlotKeepsItsWindow()
    {
        TestGame.Start();
        var manager = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
        manager.ToggleWindowPanel("", "Updates", "", "");
        var right = EngineLoop.AllObjects(true).Single(g => g.GetComponent<UpdatesPanel>() != null);
        manager.ToggleWindowPanel("Updates", "Updates", "", "");
        manager.ToggleWindowPanel(manager.LeftPanelString, manager.RightPanelString, manager.WindowString, "Updates");
        EngineLoop.Frame();
        Assert.Equal(3, OpenUpdatesPanels());

        // Setting the state under the overlap directly, as a decline button does, leaves no way
        // back into the overlap.
        manager.ToggleWindowPanel("Updates", "Updates", "", "");
        manager.ToggleWindowPanel("", "", "Back", "");
        EngineLoop.Run(1);
        Assert.Equal(new[] { "", "Updates", "", "" }, new[] { manager.LeftPanelString, manager.RightPanelString, manager.WindowString, manager.OverlapWindowString });
        Assert.True(right != null && right.activeInHierarchy);
        Assert.Equal(1, OpenUpdatesPanels());

        manager.ToggleWindowPanel("", "", "Back", "");
        manager.ToggleWindowPanel("", "", "Back", "");
        EngineLoop.Run(1);
        Assert.False(manager.anyWindowOpen);
        Assert.Equal(0, OpenUpdatesPanels());
    }

    [Fact]
    public void AStatusBarWarningShowsItsTextThenFadesAway()
    {
        var game = TestGame.Start();
        UIFunctions.DoStatusBarWarning("Saved.");
        Assert.Contains("StatusBarTextLine: Saved.", game.Do("look"));
        game.Do("wait 4");
        Assert.Contains("Saved.", game.Do("look"));
        game.Do("wait 2");
        Assert.DoesNotContain("Saved.", game.Do("look"));
    }

    [Fact]
    public void SinglePlayerFromTheTitleReachesTheWorldOfflineWithTheHud()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        Assert.Contains("Scene: WORLD_MP", game.Log);
        Assert.False(GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline);
        Assert.Equal("PlayerMale", GameObject.FindWithTag("Player").name);
        Assert.NotNull(GameObject.Find("ConstantInventory"));
        Assert.NotNull(GameObject.Find("ChatPanel"));
    }
}
