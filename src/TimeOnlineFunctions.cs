using UnityEngine;
using System;
using System.Net.Http;

public class TimeOnlineFunctions : MonoBehaviour
{
    /// <summary>
    /// The public web address whose answer's Date is the online time.
    /// </summary>
    private const string TimeServerUrl = "https://www.google.com/";

    /// <summary>
    /// UTC seconds since 1970 from the Date of the time server's answer; -1 when it is not reached
    /// or gives no date.
    /// </summary>
    public static int GetOnlineUnixTime()
    {
        try
        {
            using (HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(5) })
            using (HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Head, TimeServerUrl)))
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
