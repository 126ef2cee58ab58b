/// <summary>
/// Collects a device snapshot. GetOSInfo makes a new instance on every call and sets deviceType and
/// osType to the fixed string "1". It fills all other fields from the OSUtil calls of the same
/// names; connectionType and operateType are ints and the rest are strings.
/// </summary>
public class OSInfo
{
    public string deviceType;
    public string osType;
    public string osVersion;
    public string vendor;
    public string brand;
    public string model;
    public string imei;
    public string androidId;
    public string idfa;
    public int connectionType;
    public int operateType;

    public static OSInfo GetOSInfo()
    {
        OSInfo osInfo = new OSInfo();
        osInfo.deviceType = "1";
        osInfo.osType = "1";
        osInfo.osVersion = OSUtil.GetOsVersion();
        osInfo.vendor = OSUtil.GetVender();
        osInfo.brand = OSUtil.GetBrand();
        osInfo.model = OSUtil.GetModel();
        osInfo.imei = OSUtil.GetImei();
        osInfo.androidId = OSUtil.GetAndroidId();
        osInfo.idfa = OSUtil.GetIdfa();
        osInfo.connectionType = OSUtil.GetConnectionType();
        osInfo.operateType = OSUtil.GetOperateType();
        return osInfo;
    }
}
