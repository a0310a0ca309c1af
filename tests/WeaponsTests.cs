/*
 * Tests melee and gun handling in a single-player world: club damage on the boar, clip and ammo
 * counts through firing and reloading, a duplicate gun refused, and scopes attached through the
 * Scopes window. Items come from the weapons crate or are added straight to the inventory, then
 * held by tapping ConstantCell 0.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponsTests
{
    static GameHost World()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        game.Do("wait 1");
        return game;
    }

    // The weapons crate beside the spawn gives a pistol, ammo, a red dot scope, then a second pistol.
    static void TakeFromCrate(GameHost game, int times)
    {
        game.Do("near Weapons crate");
        for (int i = 0; i < times; i++)
        {
            game.Do("tap ActionButtonImage_Interact");
            game.Do("wait 1");
        }
    }

    /// <summary>
    /// Counts slots by name, not amounts, so one stack counts once.
    /// </summary>
    static int Count(string itemName)
    {
        return InventoryItemFunctions.GetInventoryItems().Count(i => i.ItemName == itemName);
    }

    static Inventory_Item Gun(string name)
    {
        return GameObject.Find("_Controllers").GetComponent<GunAmmoManager>().FindGun(name);
    }

    [Fact]
    public void AClubSwungAtTheBoarTakesItsHealthShowsTheEnemyBarAndTheKillingBlowLeavesItsCarcass()
    {
        var game = World();
        InventoryItemFunctions.AddItemToInventory(new Inventory_Club());
        game.Do("tap ConstantCell 0");
        game.Do("near Boar");
        game.Do("tap ActionButtonImage_Use");
        game.Do("wait 1");
        // Each swing takes 25: one leaves 75, and three more reach 0 and replace the boar with its
        // carcass at (2, 0, 2).
        Assert.Equal(75, GameObject.Find("Boar").GetComponent<AnimalBrain>().CurrentHealth);
        Assert.Contains("EnemyHealthText: 75%", game.Do("look"));

        for (int i = 0; i < 3; i++)
        {
            game.Do("tap ActionButtonImage_Use");
            game.Do("wait 1");
        }
        Assert.Null(GameObject.Find("Boar"));
        Assert.Equal(new Vector3(2, 0, 2), GameObject.Find("BoarCarcass(Clone)").transform.position);
        Assert.Contains("EnemyHealthText: 0%", game.Do("look"));
    }

    [Fact]
    public void AGunIsKeptOnceFiresFromItsClipAndReloadsFromTheAmmo()
    {
        var game = World();
        TakeFromCrate(game, 2);
        game.Do("tap ConstantCell 0");
        // Shown as clip / spare ammo: a full pistol clip of 7 and the crate's 10 rounds.
        Assert.Contains("AmmoInfoText: 7 / 10", game.Do("look"));

        game.Do("tap ActionButtonImage_Use");
        game.Do("tap ActionButtonImage_Use");
        Assert.Contains("AmmoInfoText: 5 / 10", game.Do("look"));
        Assert.True(Camera.main.GetComponent<OrbitCamera>().GetPitch() < 0, "the recoil lifts the camera");

        game.Do("tap ReloadButtonImage");
        // The reload moves the 2 missing rounds from the 10 spare, giving 7 / 8.
        Assert.Contains("AmmoInfoText: 7 / 8", game.Do("look"));
        game.Do("wait 2");

        // A second pistol, as a supply crate's loot may hold one.
        Assert.Null(InventoryItemFunctions.AddItemToInventory(new Inventory_Pistol(), true));
        Assert.Contains("You already have this gun.", game.Do("look"));
        Assert.Equal(1, Count("Pistol"));

        // With fewer spare rounds than the clip lacks, the reload adds them to what it holds.
        for (int i = 0; i < 7; i++) game.Do("tap ActionButtonImage_Use");
        game.Do("tap ReloadButtonImage");
        game.Do("wait 3");
        game.Do("tap ActionButtonImage_Use");
        game.Do("tap ActionButtonImage_Use");
        Assert.Contains("AmmoInfoText: 5 / 1", game.Do("look"));
        game.Do("tap ReloadButtonImage");
        // Seven shots empty the clip; the reload gives 7 / 1, two shots 5 / 1, and the last spare
        // round makes 6 / 0.
        Assert.Contains("AmmoInfoText: 6 / 0", game.Do("look"));
    }

    [Fact]
    public void AGunInALoadedInventoryIsKnownOnItsFirstShotWithItsFullClip()
    {
        var game = World();
        // Sixteen comma-separated slots, the first with id 174 and amount 1, the rest with id 0.
        MultiplayerMemory.instance.PlayerInventory = "174;1;0" + string.Concat(Enumerable.Repeat(",0;1;0", 15));
        game.Do("tap ConstantCell 0");
        game.Do("tap ActionButtonImage_Use");
        // One shot leaves 29, so the gun was known with a full clip of 30 before firing.
        Assert.Contains("AmmoInfoText: 29 / 0", game.Do("look"));
    }

    [Fact]
    public void AScopeFromTheScopesWindowGoesOnTheHeldGunShowsWhenAimingAndComesBackOff()
    {
        var game = World();
        var manager = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
        TakeFromCrate(game, 3);
        game.Do("tap ConstantCell 0");
        game.Do("tap AttachDetachButton");
        Assert.Equal("Scopes", manager.WindowString);
        // The window offers only scopes the player carries, so no 4x button appears.
        Assert.Null(GameObject.Find("FourXScopeButton"));

        game.Do("tap RedDotScopeButton");
        Assert.Equal("Red dot scope", Gun("Pistol").CurrentScopeAttached);
        // Attaching takes the scope out of the inventory; detaching below puts it back and clears
        // CurrentScopeAttached.
        Assert.Equal(0, Count("Red dot scope"));
        Assert.Contains("AttachText: Detach", game.Do("look"));

        game.Do("tap CloseScopesButton");
        game.Do("tap AimActionButtonImage");
        Assert.NotNull(GameObject.Find("RedDotScopeOverlay"));
        // Aiming with the red dot shows its overlay and narrows the field of view to 30.
        Assert.Equal(30, Camera.main.fieldOfView);
        game.Do("wait 0.5");
        game.Do("tap AimActionButtonImage");

        game.Do("tap AttachDetachButton");
        Assert.Equal("", Gun("Pistol").CurrentScopeAttached);
        Assert.Equal(1, Count("Red dot scope"));
        Assert.Contains("AttachText: Attach", game.Do("look"));
    }

    [Fact]
    public void AScopeTheGunDoesNotTakeIsRefusedAndKept()
    {
        var game = World();
        TakeFromCrate(game, 1);
        InventoryItemFunctions.AddItemToInventory(new Inventory_4xScope());
        game.Do("tap ConstantCell 0");
        game.Do("tap AttachDetachButton");
        game.Do("tap FourXScopeButton");
        // The refused 4x scope stays in the inventory, and the gun keeps no scope.
        Assert.Contains("This scope can't be attached to this gun.", game.Do("look"));
        Assert.Equal("", Gun("Pistol").CurrentScopeAttached);
        Assert.Equal(1, Count("4x scope"));
    }

}
