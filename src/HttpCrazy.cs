/*
 * An HTTP interface bound to a URL root that adds nothing to HttpBase.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// 广告赚疯狂去广告、热更新的http接口
/// </summary>

public class HttpCrazy : HttpBase
{
    public HttpCrazy(string urlRoot) : base(urlRoot)
    {
    }
}
