using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

/// <summary>
/// HTTP requests for the game. The callback comes back on the main thread: its first argument is
/// "" on a 2xx reply, else the error text; the second is the reply body.
/// </summary>
public class MyHttpClient
{
    private static HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(10) };

    public static void Get(string url, Dictionary<string, object> args, Action<string, string> callback)
    {
        List<string> query = new List<string>();
        foreach (KeyValuePair<string, object> arg in args)
        {
            query.Add(Uri.EscapeDataString(arg.Key) + "=" + Uri.EscapeDataString(Convert.ToString(arg.Value)));
        }
        string fullUrl = query.Count == 0 ? url : url + (url.Contains("?") ? "&" : "?") + string.Join("&", query);
        Send(new HttpRequestMessage(HttpMethod.Get, fullUrl), callback);
    }

    public static void Post(string url, string json, Action<string, string> callback)
    {
        HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
        request.Content = new StringContent(json, Encoding.UTF8, "application/json");
        Send(request, callback);
    }

    // async void: the awaits resume on the caller's (main thread's) SynchronizationContext.
    private static async void Send(HttpRequestMessage request, Action<string, string> callback)
    {
        string ret = "";
        string body = "";
        try
        {
            HttpResponseMessage response = await client.SendAsync(request);
            body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                ret = "HTTP " + (int)response.StatusCode;
            }
        }
        catch (Exception e)
        {
            ret = e.Message;
        }
        callback(ret, body);
    }
}
