using UnityEngine;

/// <summary>
/// Request body for the tracking report, serialized by LitJson. Field names become the JSON keys,
/// so renaming them changes the wire format.
/// </summary>
public class CSSendInfo
{
    public string token;
    /// <summary>
    /// jh-激活  zc-注册 hx-核心
    /// </summary>
    public string type;

    public OSInfo device_info;
}
