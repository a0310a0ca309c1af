using UnityEngine;
using System;

public class TimeFunctions : MonoBehaviour
{
    /// <summary>
    /// UTC seconds since 1970.
    /// </summary>
    public static int GetUnixTimestamp()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// "M:SS"; a countdown that has run out (negative) shows 0:00.
    /// </summary>
    public static string GetMinsAndSecsFromSecs(int _secs)
    {
        if (_secs < 0)
        {
            _secs = 0;
        }
        return (_secs / 60) + ":" + (_secs % 60).ToString("00");
    }
}
