/*
 * Drives the crafting and smithing windows by tapping named objects and reading the "look" text,
 * then checks the inventory and the stored finish times. Each test enters the world with one item
 * given, starts a job, waits in real time for a take button and takes the result. The last test
 * boots twice on the same prefs file, so the running craft must survive the restart.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

public class CraftingTests
{
    /// <summary>
    /// A null prefs starts the default test game, and a path boots a host on that prefs file
    /// instead, so a later Boot on the same path sees what this run saved. The item is given after
    /// StartGame, once the world is entered.
    /// </summary>
    static GameHost InWorldWith(string item, int amount, string prefs = null)
    {
        var game = prefs == null ? TestGame.Start() : GameHost.Boot(prefs);
        game.Do("tap StartGame");
        var give = InventoryItemList.getItemClass(item);
        give.ItemAmount = amount;
        InventoryItemFunctions.AddItemToInventory(give, false);
        return game;
    }

    static int Held(string item)
    {
        // Totals the amount over every slot holding the item, so split stacks still count.
        return InventoryItemFunctions.GetTotalItemAmountInInventory(InventoryItemList.getItemClass(item));
    }

    static string TapAndLook(GameHost game, params string[] names)
    {
        foreach (var name in names)
            game.Do("tap " + name);
        return game.Do("look");
    }

    /// <summary>The timers count in real seconds: runs frames until the object shows, for at most 5 s.</summary>
    static void WaitFor(GameHost game, string name)
    {
        // Each pass advances the game by 0.1 s and sleeps 100 ms, so the real clock the timers
        // read moves as well. At the deadline it returns without failing, and the asserts after it
        // decide.
        for (var until = DateTime.UtcNow.AddSeconds(5); GameObject.Find(name) == null && DateTime.UtcNow < until; Thread.Sleep(100))
            game.Do("wait 0.1");
    }

    [Fact]
    public void CraftingTwoStringsTakesTheFibreRunsTheTimerAndTakeGivesTenString()
    {
        var game = InWorldWith("Fiber", 7);
        Assert.Contains("CraftTabTypeText: Materials", TapAndLook(game, "CraftingButton", "CraftTab 4"));
        var details = TapAndLook(game, "CraftItem 1", "AddQuantity", "AddQuantity");
        Assert.Contains("ItemDetailsNameText: String", details);
        Assert.Contains("CraftQuantityText: 2", details);
        // With quantity 2 the panel shows totals: 6 fibre in and 10 string out, which is 3 fibre
        // and 5 string per craft.
        Assert.Contains("RecipeText 0: 6 Fiber", details);
        Assert.Contains("CraftedAmountText: 10", details);
        Assert.Contains("CraftTimeText: 2 seconds", details);

        game.Do("tap CraftItemDetailsButton Craft");
        // 7 fibre less the 6 used leaves 1.
        Assert.Equal(1, Held("Fiber"));
        Assert.Null(GameObject.FindWithTag("CraftingItemDetailsPanel"));
        Assert.Contains("CraftingAmountText: 10", game.Do("look"));
        // The 2 s timer has only just started, so the time left reads 0:01 or 0:02.
        Assert.Matches("CraftTimeLeftText: 0:0[12]", game.Do("look"));

        WaitFor(game, "CraftingTakeButton");
        game.Do("tap CraftingTakeButton");
        Assert.Equal(10, Held("String"));
        // Taking clears the stored finish time back to 0, and the recipe list shows again.
        Assert.Equal(0, ClientMemory.GetInt("CraftingFinishTime"));
        Assert.Null(GameObject.Find("CraftTakeButton"));
        Assert.NotNull(GameObject.Find("CraftItem 0"));
    }

    [Fact]
    public void ACraftIsRefusedWithoutTheIngredients()
    {
        var game = InWorldWith("Fiber", 3);
        var details = TapAndLook(game, "CraftingButton", "CraftTab 4", "CraftItem 2");
        Assert.Contains("ItemDetailsNameText: Cloth", details);
        Assert.Contains("CraftQuantityText: 0", details);
        Assert.Null(GameObject.Find("CraftItemDetailsButton Craft"));
        // An ingredient the inventory falls short of is drawn in this red.
        Assert.Equal(new Color(1f, 0.27f, 0.27f, 1f), GameObject.Find("RecipeText 0").GetComponent<GUIText>().color);

        // The fibre is there when the details open but gone by the time Craft is pressed.
        game.Do("tap CraftItem 1");
        // The fibre is removed after the details opened, so the Craft press must find the
        // shortfall itself rather than rely on what the panel showed.
        InventoryItemFunctions.RemovePlayerInventoryItem(InventoryItemList.getItemClass("Fiber"), 3);
        game.Do("tap CraftItemDetailsButton Craft");
        Assert.Equal(0, ClientMemory.GetInt("CraftingFinishTime"));
        Assert.NotNull(GameObject.FindWithTag("CraftingItemDetailsPanel"));
        Assert.Null(GameObject.Find("CraftTakeButton"));
    }

    [Fact]
    public void SmithingAnIronBladeTakesTheIngotsAndTakeGivesTheBlade()
    {
        var game = InWorldWith("Iron ingot", 12);
        Assert.Contains("SmithTabTypeText: Iron", TapAndLook(game, "SmithingButton"));
        var details = TapAndLook(game, "SmithItem 0", "AddQuantity", "AddQuantity");
        Assert.Contains("ItemDetailsNameText: Iron machete blade", details);
        Assert.Contains("SmithQuantityText: 2", details);
        // 10 ingots for two blades, so 12 less 10 leaves the 2 checked below.
        Assert.Contains("RecipeText 0: 10 Iron ingot", details);

        game.Do("tap SmithItemDetailsButton Smith");
        Assert.Equal(2, Held("Iron ingot"));
        Assert.Null(GameObject.FindWithTag("SmithingItemDetailsPanel"));
        Assert.Contains("SmithingNameText: Iron machete blade", game.Do("look"));

        WaitFor(game, "SmithingTakeButton");
        game.Do("tap SmithingTakeButton");
        Assert.Equal(2, Held("Iron machete blade"));
        Assert.Equal(0, ClientMemory.GetInt("SmithingFinishTime"));
        Assert.NotNull(GameObject.Find("SmithItem 0"));
    }

    [Fact]
    public void ACraftGoesOnAfterLeavingTheWorldAndTheHudTakeGivesTheWholeBatch()
    {
        // A fresh temp prefs file for each run keeps this test clear of what other runs saved.
        var prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".prefs");
        var game = InWorldWith("Fiber", 3, prefs);
        TapAndLook(game, "CraftingButton", "CraftTab 4", "CraftItem 1", "CraftItemDetailsButton Craft");
        // The quantity starts at 1 here, so one craft takes all 3 fibre.
        Assert.Equal(0, Held("Fiber"));

        // Booting again on the same file leaves and re-enters the game, and the HUD icon shows the
        // craft still running.
        game = GameHost.Boot(prefs);
        game.Do("tap StartGame");
        Assert.NotNull(GameObject.Find("CraftItemIcon"));
        WaitFor(game, "CraftTakeText");
        Assert.Contains("CraftTakeText: Take", game.Do("look"));
        game.Do("tap CraftTakeButton");
        // One batch gives 5 string, matching the first test's 10 for two.
        Assert.Equal(5, Held("String"));
        Assert.Null(GameObject.Find("CraftItemIcon"));
    }
}
