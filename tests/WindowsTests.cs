/*
 * Checks the window manager and the HUD: the updates window opening and closing, layered panels
 * closed by Back, the fading status bar, the world reached from single player, hunger, thirst and
 * starvation ticks, and which action buttons a held gun or an interactive object shows.
 * ToggleWindowPanel takes the left, right, window and overlap names in that order, as the state
 * array asserted later shows.
 */
using System.Linq;
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;
using Xunit;

public class WindowsTests
{
    /// <summary>
    /// Counts panels by their UpdatesPanel component, so each open slot using the updates panel
    /// adds one.
    /// </summary>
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
        // The one-second wait lets the close run before the state is read.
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
        // The right-slot panel is kept so it can be shown later that Back leaves that same object
        // active.
        var right = EngineLoop.AllObjects(true).Single(g => g.GetComponent<UpdatesPanel>() != null);
        manager.ToggleWindowPanel("Updates", "Updates", "", "");
        manager.ToggleWindowPanel(manager.LeftPanelString, manager.RightPanelString, manager.WindowString, "Updates");
        EngineLoop.Frame();
        // Right, left and overlap each hold an updates panel, giving 3.
        Assert.Equal(3, OpenUpdatesPanels());

        // Setting the state under the overlap directly, as a decline button does, leaves no way
        // back into the overlap.
        manager.ToggleWindowPanel("Updates", "Updates", "", "");
        manager.ToggleWindowPanel("", "", "Back", "");
        EngineLoop.Run(1);
        // One Back clears the left slot and leaves only the right one.
        Assert.Equal(new[] { "", "Updates", "", "" }, new[] { manager.LeftPanelString, manager.RightPanelString, manager.WindowString, manager.OverlapWindowString });
        Assert.True(right != null && right.activeInHierarchy);
        Assert.Equal(1, OpenUpdatesPanels());

        manager.ToggleWindowPanel("", "", "Back", "");
        // Two more Backs close the remaining windows.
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
        // Still shown after 4 s and gone by 6 s.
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
        Assert.Contains("HealthText: 100%", game.Do("look"));

        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("", "", "Updates", "");
        // A window opened through the manager is seen as open by the player's controls.
        Assert.True(GameObject.FindWithTag("Player").GetComponent<ThirdPersonUserControl>().IsAnyWindowOpen);
    }

    [Fact]
    public void PlayerTicksLowerHungerAndThirstAndStarvationCostsHealth()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        game.Do("wait 12");
        var bars = game.Do("look");
        Assert.Contains("HealthText: 100%", bars);
        Assert.Contains("HungerText: 98%", bars);
        // In 12 s hunger drops by 2 and thirst by 4, while health stays full.
        Assert.Contains("ThirstText: 96%", bars);

        PlayerFunctions.SetPlayerHunger(0);
        game.Do("wait 12");
        // With hunger at 0, the next 12 s cost 10 health.
        Assert.Contains("HealthText: 90%", game.Do("look"));
    }

    [Fact]
    public void AHeldGunShowsReloadAimAndItsAmmoAndAnInteractiveObjectItsOwnButtons()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        InventoryItemFunctions.AddItemToInventory(InventoryItemList.getItemClass("Pistol"), false);
        var ammo = InventoryItemList.getItemClass("Ammo");
        ammo.ItemAmount = 20;
        InventoryItemFunctions.AddItemToInventory(ammo, false);
        UIFunctions.DoAmmoInfoText();
        UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
        // A clip of 7 over the 20 rounds added.
        Assert.Contains("AmmoInfoText: 7 / 20", game.Do("look"));
        Assert.True(Shown("ReloadButtonImage") && Shown("AimActionButtonImage") && Shown("ActionButtonImage_Use"));
        Assert.False(Shown("ActionButtonImage_Interact"));

        UIFunctions.DoActionButtonDisplay(null);
        // With no item passed, the interact buttons show and the gun buttons hide.
        Assert.True(Shown("ActionButtonImage_Interact") && Shown("SecondaryActionButtonImage_Interact"));
        Assert.False(Shown("ReloadButtonImage") || Shown("ActionButtonImage_Use"));
    }

    /// <summary>
    /// A button counts as shown when its GUITexture holds its own ButtonTexture.
    /// </summary>
    static bool Shown(string button)
    {
        var display = GameObject.Find(button).GetComponent<GameScreenButtonDisplay>();
        return display.GetComponent<GUITexture>().texture == display.ButtonTexture;
    }
}
