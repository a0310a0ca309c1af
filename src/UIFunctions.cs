using UnityEngine;

/// <summary>
/// Refreshes the HUD. Menu scenes have no HUD, so each part does nothing where its object is
/// missing.
/// </summary>
public class UIFunctions : MonoBehaviour
{
    /// <summary>
    /// Shows the message on a status bar that fades out by itself. Callers translate it first.
    /// </summary>
    public static void DoStatusBarWarning(string _msg)
    {
        GameObject statusBar = (GameObject)Instantiate(Resources.Load("Prefabs/UI/StatusBarText", typeof(GameObject)));
        statusBar.GetComponentInChildren<GUIText>().text = _msg;
    }

    public static void RefreshConstantInventory()
    {
        SendToObject(GameObject.Find("ConstantInventory"), "Refresh");
    }

    /// <summary>
    /// Reloads the open inventory window; an open container window is refreshed by its callers.
    /// </summary>
    public static void RefreshInventoryPanelItems()
    {
        SendToObject(GameObject.FindWithTag("InventoryPanel"), "ReloadInventory");
    }

    public static void RefreshEquipInventory()
    {
        SendToObject(GameObject.FindWithTag("EquipPanel"), "Refresh");
    }

    public static void UpdatePlayerProgressBars()
    {
        UpdateBar("HealthBar", PlayerFunctions.GetPlayerHealth());
        UpdateBar("HungerBar", PlayerFunctions.GetPlayerHunger());
        UpdateBar("ThirstBar", PlayerFunctions.GetPlayerThirst());
        UpdateBar("RadiationBar", PlayerFunctions.GetPlayerRadiation());
    }

    /// <summary>
    /// The enemy's health left in percent; it goes below zero on the killing hit.
    /// </summary>
    public static void UpdateEnemyProgressBars(int _maxHealth, int _currHealth)
    {
        UpdateBar("EnemyStatUI", Mathf.RoundToInt(Mathf.Clamp01((float)_currHealth / _maxHealth) * 100f));
    }

    /// <summary>
    /// Without an item an interactive object is selected, so its interact and take buttons show
    /// instead of the held item's action. A gun also shows reload and aim.
    /// </summary>
    public static void DoActionButtonDisplay(Inventory_Item _item)
    {
        bool isGun = _item != null && _item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun;
        ShowButton("ActionButtonImage_Use", _item != null, _item == null ? string.Empty : _item.ItemMainUsageButton);
        ShowButton("ActionButtonImage_Interact", _item == null, Languages.instance.Translate("Interact"));
        ShowButton("SecondaryActionButtonImage_Interact", _item == null, Languages.instance.Translate("Take"));
        ShowButton("ReloadButtonImage", isGun, Languages.instance.Translate("Reload"));
        ShowButton("AimActionButtonImage", isGun, Languages.instance.Translate("Aim"));
    }

    /// <summary>
    /// The held gun's clip and the bullets left to reload it with; blank for anything else.
    /// </summary>
    public static void DoAmmoInfoText()
    {
        GameObject ammoText = GameObject.Find("AmmoInfoText");
        if (ammoText == null)
        {
            return;
        }
        Inventory_Item item = InventoryItemFunctions.GetSelectedConstantInventoryItem();
        string text = string.Empty;
        if (item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun)
        {
            Inventory_Item bullets = InventoryItemFunctions.CheckForFirstItemByItemAmmoType(Inventory_Item.InventoryAmmoType.Bullet);
            int clip = GameObject.Find("_Controllers").GetComponent<GunAmmoManager>().GetCurrentAmmo(item.ItemName);
            text = clip + " / " + (bullets.ItemName == "empty" ? 0 : bullets.ItemAmount);
        }
        ammoText.GetComponent<GUIText>().text = text;
    }

    public static void DoClothingWearButton()
    {
        Inventory_Item item = InventoryItemFunctions.GetSelectedConstantInventoryItem();
        ShowButton("ClothesWearButton", item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing, Languages.instance.Translate("Wear"));
    }

    private static void ShowButton(string _name, bool _isVisible, string _text)
    {
        GameObject button = GameObject.Find(_name);
        if (button != null)
        {
            button.GetComponent<GameScreenButtonDisplay>().DoButtonDisplay(_isVisible, _text);
        }
    }

    private static void UpdateBar(string _barName, int _value)
    {
        GameObject bar = GameObject.Find(_barName);
        if (bar != null)
        {
            bar.GetComponent<HorseDisplayBar>().UpdateDisplay(_value);
        }
    }

    private static void SendToObject(GameObject _obj, string _method)
    {
        if (_obj != null)
        {
            _obj.SendMessage(_method);
        }
    }
}
