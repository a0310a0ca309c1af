using UnityEngine;
using System;
using System.Net.Http;

public class TimeOnlineFunctions : MonoBehaviour
{
    /// <summary>
    /// The time server's address, a setting that points at this machine's time source.
    /// </summary>
    public const string TimeServerSetting = "ONLINE_TIME_URL";

    /// <summary>
    /// UTC seconds since 1970 from the Date of the time server's answer; -1 when it is not set,
    /// not reached or gives no date.
    /// </summary>
    public static int GetOnlineUnixTime()
    {
        string url = Environment.GetEnvironmentVariable(TimeServerSetting);
        if (string.IsNullOrEmpty(url))
        {
            return -1;
        }
        try
        {
            using (HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(5) })
            using (HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Head, url)))
            {
                if (response.Headers.Date == null)
                {
                    return -1;
                }
                return (int)response.Headers.Date.Value.ToUnixTimeSeconds();
            }
        }
        catch (Exception)
        {
            return -1;
        }
    }
}
