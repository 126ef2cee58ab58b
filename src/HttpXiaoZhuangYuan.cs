/*
 * An HTTP interface bound to a URL root that adds nothing to HttpBase.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// 小状元的http接口
/// </summary>

public class HttpXiaoZhuangYuan : HttpBase
{
    public HttpXiaoZhuangYuan(string urlRoot) : base(urlRoot)
    {
    }
}
