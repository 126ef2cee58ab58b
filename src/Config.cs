using LitJson;
using UnityEngine;

/// <summary>
/// Settings read once at start from Resources/config.json. A key that is missing gives the
/// caller's default.
/// </summary>
public class Config
{
    private static JsonData data;

    public static void Init()
    {
        TextAsset asset = Resources.Load<TextAsset>("config");
        data = asset == null ? null : JsonMapper.ToObject(asset.text);
    }

    public static bool GetConfig(string key, bool def)
    {
        if (data == null || !data.ContainsKey(key))
        {
            return def;
        }
        return (bool)data[key];
    }

    public static string GetConfig(string key, string def)
    {
        if (data == null || !data.ContainsKey(key))
        {
            return def;
        }
        return (string)data[key];
    }

    /// <summary>
    /// 广告开关文件地址
    /// </summary>
    public static string GetSwitchUrl()
    {
        return GetConfig("switchUrl", "");
    }
}
