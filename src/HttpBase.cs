/*
 * Gives one client for a server API rooted at URL_ROOT. Each virtual method joins the root with a
 * fixed endpoint path and passes that URL, its arguments and its callback unchanged to the
 * HttpConst method of the same name. URL_ROOT is the only state and is set once by the
 * constructor, so a subclass can aim at another server or override single calls. Results arrive
 * through the callbacks, not through return values.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HttpBase
{
    /// <summary>
    /// Should not end with '/', because every path below starts with one; a root ending in '/'
    /// would give a double slash.
    /// </summary>
    protected string URL_ROOT;


    public HttpBase(string urlRoot)
    {
        this.URL_ROOT = urlRoot;
    }
   
    /// <summary>
    /// 登录
    /// </summary>
    public virtual void Login(string code, Action<string, UserInfoEntity> action)
    {
        // Every path here ends with '/'; for a root R this call uses R/v1/user/login/.
        HttpConst.Login(URL_ROOT + "/v1/user/login/", code, action);
    }

    /// <summary>
    /// 更改用户信息
    /// </summary>
    public virtual void UpdateUserInfo(string sex, string province, string city, string county, string alipayId, string phoneNum, string remark, Action<string, UserInfoEntity> action)
    {
        HttpConst.UpdateUserInfo(URL_ROOT + "/v1/user/update_user/", sex, province, city, county, alipayId, phoneNum, remark, action);
    }

    /// <summary>
    /// 查询用户任务
    /// </summary>
    public virtual void QueryUserTask(string taskCode, Action<string, TaskInfoEntity> action)
    {
        HttpConst.QueryUserTask(URL_ROOT + "/v1/user/query_user_task/", taskCode, action);
    }

    /// <summary>
    /// 查询余额
    /// </summary>
    public virtual void QueryBalance(Action<string, string> action)
    {
        HttpConst.QueryBalance(URL_ROOT + "/v1/balance/query_balance/", action);
    }
    //增加积分和余额交易
    public virtual void AddBalance(string taskCode, int pointSum, int cashAmount, Action<string, AddBalanceEntity> action)
    {
        // Arguments go out as taskCode, pointSum, cashAmount. Both amounts are int, so swapping
        // them at a call site would compile and send the wrong values.
        HttpConst.AddBalance(URL_ROOT + "/v1/balance/add_balance_trans/", taskCode,  pointSum,  cashAmount,  action);
    }


    /// <summary>
    /// 查询奖励
    /// </summary>
    public virtual void QueryAward(string taskCode, Action<string, TaskAwardEntity> action, int level)
    {
        // level comes after the callback in this signature and is forwarded in the same position.
        HttpConst.QueryAward(URL_ROOT + "/v1/balance/query_award/", taskCode, action, level);
    }

    /// <summary>
    /// 查询今天的签到信息
    /// </summary>
    /// <param name="action"></param>
    public virtual void QuerySignToday(Action<string, SignInfoEntity> action)
    {
        HttpConst.QuerySignToday(URL_ROOT + "/v1/sign/query_sign/", action);
    }

    /// <summary>
    /// 更新今日签到信息
    /// </summary>
    /// <param name="action"></param>
    public virtual void SignToday(Action<string, SignInfoEntity> action)
    {
        HttpConst.SignToday(URL_ROOT + "/v1/sign/update_sign/", action);
    }

    /// <summary>
    /// 查询提现数据
    /// </summary>
    /// <param name="action"></param>
    public virtual void QueryWithDraw(Action<string, QueryWithDrawEntity> action)
    {
        HttpConst.QueryWithDraw(URL_ROOT + "/v1/balance/query_withdraw_data/", action);
    }


    /// <summary>
    /// 查询提现数据
    /// </summary>
    /// <param name="action"></param>
    public virtual void QueryWithDrawV2(Action<string, QueryWithDrawEntityCrazyLanvenex> action)
    {
        // Same operation on the v2 path. It differs from QueryWithDraw only in the path and in the
        // callback type, QueryWithDrawEntityCrazyLanvenex.
        HttpConst.QueryWithDrawV2(URL_ROOT + "/v2/balance/query_withdraw_data/", action);
    }

    /// <summary>
    /// 增加提现交易
    /// </summary>
    /// <param name="taskCode"></param>
    /// <param name="action"></param>
    public virtual void AddCashTrans(string taskCode,int cash, Action<string, CashTransEntity> action, Action<RespBase> errorInfo = null)
    {
        // Posts to the add_cash_trans_v2 path under v1. errorInfo defaults to null and is passed
        // on as is, so callers that omit it leave error handling to HttpConst.
        HttpConst.AddCashTrans(URL_ROOT + "/v1/balance/add_cash_trans_v2/", taskCode, cash, action, errorInfo);
    }

    /// <summary>
    /// 查询提现记录
    /// </summary>
    public virtual void QueryWithDrawTrans(int startIndex, Action<string, List<WithDrawRecordEntity>> action)
    {
        HttpConst.QueryWithDrawTrans(URL_ROOT + "/v1/balance/query_withdraw_trans/", startIndex, action);
    }

    /// <summary>
    /// 商品列表
    /// </summary>
    public virtual void QueryGoodList(int startIndex, Action<string, QueryGoodEntity> action)
    {
        HttpConst.QueryGoodList(URL_ROOT + "/v1/good/query_good/", startIndex, action);
    }

    /// <summary>
    /// 兑换商品
    /// </summary>
    public virtual void TransGood(string goodId,string name,string phoneNum,int count,string address, Action<string, GoodTransEntity> action)
    {
        // Order data goes out in the order goodId, name, phoneNum, count, address, and the
        // callback receives a GoodTransEntity.
        HttpConst.TransGood(URL_ROOT + "/v1/trans/add_good_trans/", goodId, name, phoneNum, count, address, action);
    }

    /// <summary>
    /// 兑换商品列表
    /// </summary>
    public virtual void QueryTransGood(Action<string, QueryGoodTransEntity> action)
    {
        // Unlike the other endpoints here, this path has no version segment, so for a root R it is
        // R/trans/query_good_trans/.
        HttpConst.QueryTransGood(URL_ROOT + "/trans/query_good_trans/", action);
    }
}
