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
