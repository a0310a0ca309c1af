using System;
using System.Collections.Generic;

/// <summary>
/// Every concrete Inventory_* class, looked up by its ItemName or ItemID. Each call gives a new
/// instance, since callers change the result; an unknown name or id gives an empty slot.
/// </summary>
public static class InventoryItemList
{
	static Dictionary<string, Type> typesByName;
	static Dictionary<int, Type> typesById;

	public static Inventory_Item getItemClass(string itemName)
	{
		LoadItemTypes();
		Type itemType;
		return typesByName.TryGetValue(itemName ?? string.Empty, out itemType) ? (Inventory_Item)Activator.CreateInstance(itemType) : new Inventory_Empty();
	}

	public static Inventory_Item getItemNameFromId(int id)
	{
		LoadItemTypes();
		Type itemType;
		return typesById.TryGetValue(id, out itemType) ? (Inventory_Item)Activator.CreateInstance(itemType) : new Inventory_Empty();
	}

	static void LoadItemTypes()
	{
		if (typesByName != null)
			return;
		Dictionary<string, Type> byName = new Dictionary<string, Type>();
		typesById = new Dictionary<int, Type>();
		foreach (Type itemType in typeof(Inventory_Item).Assembly.GetTypes()) {
			if (!itemType.IsSubclassOf(typeof(Inventory_Item)) || itemType.IsAbstract)
				continue;
			Inventory_Item item = (Inventory_Item)Activator.CreateInstance(itemType);
			byName.Add(item.ItemName, itemType);
			typesById.Add(item.ItemID, itemType);
		}
		typesByName = byName;
	}
}
