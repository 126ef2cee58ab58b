/// <summary>
/// Switches from the settings file.
/// </summary>
public class SettingsData
{
    public static bool IsOpenAD()
    {
        return Config.GetConfig("bOpenAD", false);
    }

    public static bool IsDebug()
    {
        return Config.GetConfig("bDebug", false);
    }

    /// <summary>
    /// Both production checks compare the one "production" value, so at most one of them can hold
    /// for a given setting.
    /// </summary>
    public static bool IsProductionZhuangYuan()
    {
        return Config.GetConfig("production", "") == "ZhuangYuan";
    }

    public static bool IsProductionLanvenexCrazy()
    {
        return Config.GetConfig("production", "") == "LanvenexCrazy";
    }
}
