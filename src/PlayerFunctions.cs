using UnityEngine;

/// <summary>
/// The player's health, hunger, thirst and radiation, each 0..100, kept in MultiplayerMemory.
/// A positive amount heals or fills, a negative one damages or drains.
/// </summary>
public class PlayerFunctions : MonoBehaviour
{
    public static int GetPlayerHealth()
    {
        return MultiplayerMemory.instance.HealthAmount;
    }

    public static void SetPlayerHealth(int _amount)
    {
        MultiplayerMemory.instance.HealthAmount = Mathf.Clamp(_amount, 0, 100);
    }

    /// <summary>
    /// Returns the new health. On the change that kills, the cause is kept as the killer's name
    /// and the death window opens; while dead, changes are ignored.
    /// </summary>
    public static int AddPlayerHealth(int _amount, string _cause)
    {
        int healthBefore = GetPlayerHealth();

        if (GameController.instance != null && GameController.instance.PlayerDead)
        {
            return healthBefore;
        }

        SetPlayerHealth(healthBefore + _amount);

        if (healthBefore >= 1 && GetPlayerHealth() < 1)
        {
            PlayerPrefs.SetString("KilledByName", _cause);

            if (GameObject.Find("_Manager") != null)
            {
                GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Death", string.Empty);
            }
        }

        return GetPlayerHealth();
    }

    public static int GetPlayerHunger()
    {
        return MultiplayerMemory.instance.HungerAmount;
    }

    public static void SetPlayerHunger(int _amount)
    {
        MultiplayerMemory.instance.HungerAmount = Mathf.Clamp(_amount, 0, 100);
    }

    public static void AddPlayerHunger(int _amount)
    {
        SetPlayerHunger(GetPlayerHunger() + _amount);
    }

    public static int GetPlayerThirst()
    {
        return MultiplayerMemory.instance.ThirstAmount;
    }

    public static void SetPlayerThirst(int _amount)
    {
        MultiplayerMemory.instance.ThirstAmount = Mathf.Clamp(_amount, 0, 100);
    }

    public static void AddPlayerThirst(int _amount)
    {
        SetPlayerThirst(GetPlayerThirst() + _amount);
    }

    public static int GetPlayerRadiation()
    {
        return MultiplayerMemory.instance.RadiationAmount;
    }

    public static void SetPlayerRadiation(int _amount)
    {
        MultiplayerMemory.instance.RadiationAmount = Mathf.Clamp(_amount, 0, 100);
    }

    public static void AddPlayerRadiation(int _amount)
    {
        SetPlayerRadiation(GetPlayerRadiation() + _amount);
    }
}
