using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The contents of a random-loot crate, rolled the first time it is opened. Entries are
/// "name;amount;rarity" as in AnimalLoot: an entry is kept when its rarity is at least a roll of
/// 0..99. The roll is repeated until something is kept, then the list is padded with empty slots to
/// the 16 cells of the container window.
/// </summary>
public class GenerateRandomLoot {
    static string[] PossibleItemsAndAmounts = {
        "Pistol;1;15", "Uzi;1;8", "AKG;1;5", "Ammo;30;50", "Bandage;2;40", "First aid kit;1;10", "Painkillers;1;20",
        "Helmet L1;1;15", "Armor vest L1;1;15", "Apple;3;50", "Waterskin;1;30", "Stone hatchet;1;25" };
    const int containerSize = 16;

    public static List<Inventory_Item> GetListLoot() {
        List<Inventory_Item> loot = new List<Inventory_Item>();
        while(loot.Count == 0) {
            foreach(string s in PossibleItemsAndAmounts) {
                string[] spl = s.Split(new char[] { ';' });
                if(int.Parse(spl[2]) >= Random.Range(0, 100)) {
                    Inventory_Item item = InventoryItemList.getItemClass(spl[0]);
                    item.ItemAmount = int.Parse(spl[1]);
                    loot.Add(item);
                }
            }
        }
        while(loot.Count < containerSize) {
            loot.Add(new Inventory_Empty());
        }
        return loot;
    }
}
