using UnityEngine;

/// <summary>
/// The game's settings and progress, kept in PlayerPrefs so they outlive the app. Missing keys
/// give 0, 0f and "".
/// </summary>
public static class ClientMemory
{
    public static void Set(string _key, int _value)
    {
        PlayerPrefs.SetInt(_key, _value);
    }

    public static void Set(string _key, float _value)
    {
        PlayerPrefs.SetFloat(_key, _value);
    }

    public static void Set(string _key, string _value)
    {
        PlayerPrefs.SetString(_key, _value);
    }

    public static int GetInt(string _key)
    {
        return PlayerPrefs.GetInt(_key);
    }

    public static float GetFloat(string _key)
    {
        return PlayerPrefs.GetFloat(_key);
    }

    public static string GetString(string _key)
    {
        return PlayerPrefs.GetString(_key);
    }

    public static void SyncStorage()
    {
        PlayerPrefs.Save();
    }
}
