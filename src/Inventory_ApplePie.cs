/*
 * Defines the apple pie item with ID 9, which stacks, starts with a current and maximum health of
 * 75, and is crafted under the Consumables tab.
 */
using UnityEngine;

public class Inventory_ApplePie : Inventory_Item
{
    public Inventory_ApplePie()
    {
        ItemID = 9;
        ItemName = "Apple Pie";
        PluralName = "Apple Pies";
        ItemDescription = "Healthy and delicious.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/apple-pie", typeof(Texture2D));
        ItemIsStackable = true;
        ItemAmount = 1;
        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 75;
        CurrentHealth = 75;
        ItemWearable = false;
        ItemCraftable = true;
        CraftingTabType = "Consumables";
        // A single craft takes 1 wheat and 2 apples. Each is given as a new item instance that
        // carries the required amount.
        Inventory_Wheat neededWheat = new Inventory_Wheat();
        neededWheat.ItemAmount = 1;
        Inventory_Apple neededApple = new Inventory_Apple();
        neededApple.ItemAmount = 2;
        ItemsNeededToCraft.Add(neededWheat);
        ItemsNeededToCraft.Add(neededApple);
    }
}
