/*
 * Every public method builds a JsonData of its parameters, then hands Post the reply type to
 * parse, a selector for the part the caller wants, and the callback. Post adds the credentials
 * from PlayerPrefs and sends the JSON through MyHttpClient.Post. In its completion delegate it
 * checks for a request error, then reads the reply once as RespBase for its code and, only when
 * that passes, again as the full reply type. Only Login keeps what it gets, through SaveToLocal,
 * before passing it on, and only AddCashTrans also reports the refused reply itself.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The reward-server calls behind HttpBase. Each posts its parameters with the saved userId and
/// token and reads the reply {"code":200,"data":{...}}. The callback gets "" and the data, or an
/// error text and the default when the request fails or the code is not 200.
/// </summary>
public class HttpConst
{
    public static void Login(string url, string code, Action<string, UserInfoEntity> action)
    {
        JsonData args = new JsonData();
        args["code"] = code;
        Post<RespUserInfo, UserInfoEntity>(url, args, (resp, body) =>
        {
            resp.data.SaveToLocal();
            return resp.data;
        }, action);
    }

    public static void UpdateUserInfo(string url, string sex, string province, string city, string county, string alipayId, string phoneNum, string remark, Action<string, UserInfoEntity> action)
    {
        JsonData args = new JsonData();
        args["sex"] = sex;
        args["province"] = province;
        args["city"] = city;
        args["county"] = county;
        args["alipayId"] = alipayId;
        args["phoneNum"] = phoneNum;
        args["remark"] = remark;
        Post<RespUserInfo, UserInfoEntity>(url, args, (resp, body) => resp.data, action);
    }

    public static void QueryUserTask(string url, string taskCode, Action<string, TaskInfoEntity> action)
    {
        JsonData args = new JsonData();
        args["taskCode"] = taskCode;
        Post<RespTaskInfo, TaskInfoEntity>(url, args, (resp, body) => resp.data, action);
    }

    /// <summary>
    /// The callback gets the reply body as text.
    /// </summary>
    public static void QueryBalance(string url, Action<string, string> action)
    {
        // The reply is still parsed as RespQueryBalance and its code checked, but the callback
        // gets the raw body text.
        Post<RespQueryBalance, string>(url, new JsonData(), (resp, body) => body, action);
    }

    public static void AddBalance(string url, string taskCode, int pointSum, int cashAmount, Action<string, AddBalanceEntity> action)
    {
        JsonData args = new JsonData();
        args["taskCode"] = taskCode;
        args["pointSum"] = pointSum;
        args["cashAmount"] = cashAmount;
        Post<RespAddBalance, AddBalanceEntity>(url, args, (resp, body) => resp.data, action);
    }

    /// <summary>
    /// Unlike the other calls, this one takes its extra level argument after the callback.
    /// </summary>
    public static void QueryAward(string url, string taskCode, Action<string, TaskAwardEntity> action, int level)
    {
        JsonData args = new JsonData();
        args["taskCode"] = taskCode;
        args["level"] = level;
        Post<RespBaseTemplate<TaskAwardEntity>, TaskAwardEntity>(url, args, (resp, body) => resp.data, action);
    }

    public static void QuerySignToday(string url, Action<string, SignInfoEntity> action)
    {
        Post<RespBaseTemplate<SignInfoEntity>, SignInfoEntity>(url, new JsonData(), (resp, body) => resp.data, action);
    }

    public static void SignToday(string url, Action<string, SignInfoEntity> action)
    {
        Post<RespBaseTemplate<SignInfoEntity>, SignInfoEntity>(url, new JsonData(), (resp, body) => resp.data, action);
    }

    public static void QueryWithDraw(string url, Action<string, QueryWithDrawEntity> action)
    {
        Post<RespBaseTemplate<QueryWithDrawEntity>, QueryWithDrawEntity>(url, new JsonData(), (resp, body) => resp.data, action);
    }

    public static void QueryWithDrawV2(string url, Action<string, QueryWithDrawEntityCrazyLanvenex> action)
    {
        Post<RespBaseTemplate<QueryWithDrawEntityCrazyLanvenex>, QueryWithDrawEntityCrazyLanvenex>(url, new JsonData(), (resp, body) => resp.data, action);
    }

    /// <summary>
    /// A refused withdrawal also hands its reply to errorInfo, so the caller can read its code
    /// (e.g. ErrorCodeConst.NO_PAYATTENTION).
    /// </summary>
    public static void AddCashTrans(string url, string taskCode, int cash, Action<string, CashTransEntity> action, Action<RespBase> errorInfo)
    {
        JsonData args = new JsonData();
        args["taskCode"] = taskCode;
        args["cash"] = cash;
        Post<RespBaseTemplate<CashTransEntity>, CashTransEntity>(url, args, (resp, body) => resp.data, action, errorInfo);
    }

    public static void QueryWithDrawTrans(string url, int startIndex, Action<string, List<WithDrawRecordEntity>> action)
    {
        JsonData args = new JsonData();
        args["startIndex"] = startIndex;
        // The selector unwraps recordList, so the callback gets the list rather than the wrapper.
        Post<RespBaseTemplate<QueryWithDrawTransEntity>, List<WithDrawRecordEntity>>(url, args, (resp, body) => resp.data.recordList, action);
    }

    public static void QueryGoodList(string url, int startIndex, Action<string, QueryGoodEntity> action)
    {
        JsonData args = new JsonData();
        args["startIndex"] = startIndex;
        Post<RespBaseTemplate<QueryGoodEntity>, QueryGoodEntity>(url, args, (resp, body) => resp.data, action);
    }

    public static void TransGood(string url, string goodId, string name, string phoneNum, int count, string address, Action<string, GoodTransEntity> action)
    {
        JsonData args = new JsonData();
        args["goodId"] = goodId;
        args["name"] = name;
        args["phoneNum"] = phoneNum;
        args["count"] = count;
        args["address"] = address;
        Post<RespBaseTemplate<GoodTransEntity>, GoodTransEntity>(url, args, (resp, body) => resp.data, action);
    }

    public static void QueryTransGood(string url, Action<string, QueryGoodTransEntity> action)
    {
        // The whole reply object is the data here, not a data field inside it.
        Post<QueryGoodTransEntity, QueryGoodTransEntity>(url, new JsonData(), (resp, body) => resp, action);
    }

    private static void Post<TResp, TData>(string url, JsonData args, Func<TResp, string, TData> getData, Action<string, TData> action, Action<RespBase> errorInfo = null) where TResp : RespBase
    {
        // A missing saved id or token is sent as an empty string, and the caller's args object is
        // changed in place.
        args["userId"] = PlayerPrefs.GetString("USER_ID", "");
        args["token"] = PlayerPrefs.GetString("TOKEN", "");
        MyHttpClient.Post(url, args.ToJson(), delegate (string ret, string result)
        {
            // A non-empty ret is a request failure from MyHttpClient; the callback gets that text
            // and the default, which is null for these class results.
            if (!ret.Equals(""))
            {
                action(ret, default(TData));
                return;
            }
            // The code is read first: a refused reply carries empty data.
            RespBase head = JsonMapper.ToObject<RespBase>(result);
            // When errorInfo is set, the refused reply reaches it before the callback runs.
            if (!head.isCorrect())
            {
                if (errorInfo != null)
                {
                    errorInfo(head);
                }
                // E.g. a reply with code 500 and content busy hands the text code:500 busy to the
                // callback.
                action("code:" + head.code + " " + head.content, default(TData));
                return;
            }
            // getData receives both the typed reply and the raw body, so a selector can use either
            // one.
            action("", getData(JsonMapper.ToObject<TResp>(result), result));
        });
    }
}
