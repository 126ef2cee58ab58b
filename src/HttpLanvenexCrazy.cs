/*
 * Sends balance queries, balance additions and cash transfers to versioned paths under the URL
 * root. Each request and its callbacks are handed to HttpConst.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// 好玩达人微游戏的http接口
/// </summary>

public class HttpLanvenexCrazy : HttpBase
{
    public HttpLanvenexCrazy(string urlRoot) : base(urlRoot)
    {
    }


    /// <summary>
    /// 查询余额
    /// </summary>
    /// <param name="action"></param>
    public override void QueryBalance(Action<string, String> action)
    {
        HttpConst.QueryBalance(URL_ROOT + "/v3/balance/query_balance/", action);
    }

    /// <summary>
    /// 添加余额
    /// </summary>
    /// <param name="pointSum"></param>
    /// <param name="cashAmount"></param>
    /// <param name="action"></param>
    public override void AddBalance(string taskCode, int pointSum, int cashAmount, Action<string, AddBalanceEntity> action)
    {
        // Balance addition uses the v2 path, unlike the two v3 calls in this class.
        HttpConst.AddBalance(URL_ROOT + "/v2/balance/add_balance_trans/", taskCode, pointSum, cashAmount, action);
    }

    public override void AddCashTrans(string taskCode, int cash, Action<string, CashTransEntity> action,Action<RespBase> errorInfo=null)
    {
        // Only this call passes errorInfo on. It defaults to null, so callers may leave out an
        // error callback.
        HttpConst.AddCashTrans(URL_ROOT + "/v3/balance/add_cash_trans/", taskCode, cash, action,errorInfo);
    }
}
