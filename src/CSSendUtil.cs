/*
 * Reports one device event to a remote endpoint. SendInfo fills a CSSendInfo with cached device
 * info, adds a token built from the device id, the event type and salt, serialises it with LitJson
 * and posts it through MyHttpClient. The reply is parsed into CSSendInfoReponse and only logged.
 */
using LitJson;
using System;
using UnityEngine;
using UnityEngine.Networking;

public class CSSendUtil
{
    static OSInfo osInfo;

    private const string salt= "YOUR_CPA_TOKEN_SALT";

    //jh-激活  zc-注册 hx-核心
    public const string TYPE_JH = "jh";

    public const string TYPE_ZC = "zc";

    public const string TYPE_HX = "hx";

    private const string URL = "https://report.example/task/reportCpa";


    /// <summary>
    /// Builds OSInfo on the first call and reuses it afterwards. SendInfo reads the osInfo field
    /// directly, so it relies on this call having set it first.
    /// </summary>
    static OSInfo GetOSInfo()
    {
        if (osInfo == null)
        {
            osInfo = OSInfo.GetOSInfo();
        }
        return osInfo;
    }
 
    public static void SendInfo(string type)
    {
        Debug.Log("SendInfo:"+ type);
        CSSendInfo sendInfo = new CSSendInfo();
        sendInfo.type = type;
        sendInfo.device_info = GetOSInfo();
        // Prefers imei and falls back to androidId when imei is null or empty.
        string deviceId = string.IsNullOrEmpty(osInfo.imei) ? osInfo.androidId : osInfo.imei;
        
        // The token is MyUtility.md5 of deviceId + type + salt, upper-cased, so the same device
        // gets a different token for each event type.
        sendInfo.token= MyUtility.md5(deviceId + type + salt).ToUpper();
        string jsonStr = LitJson.JsonMapper.ToJson(sendInfo);
        Debug.Log("SendInfo jsonStr:"+ jsonStr);
        MyHttpClient.Post(Config.GetConfig("cpaUrl", URL), jsonStr, delegate (string ret, string result) {
            // The body is parsed only when the first callback argument is empty; otherwise the
            // reply is dropped silently.
            if (ret.Equals(""))
            {
                CSSendInfoReponse response = LitJson.JsonMapper.ToObject<CSSendInfoReponse>(result);
                Debug.LogFormat("CSSendInfoReponse code={0} msg={1}", response.code, response.msg);
            }
        });
    }
 }
