using UnityEngine;

/// <summary>
/// The player's coin balance, kept in PlayerPrefs "GameCoins" and shown on this object's label.
/// </summary>
public class CoinsManager : MonoBehaviour
{
    void Start()
    {
        ShowCoins();
    }

    /// <summary>
    /// A negative amount spends; callers check the balance first.
    /// </summary>
    public void AddRemoveCoins(int _amount)
    {
        PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + _amount);
        ShowCoins();
    }

    void ShowCoins()
    {
        GetComponent<GUIText>().text = PlayerPrefs.GetInt("GameCoins").ToString();
    }
}
