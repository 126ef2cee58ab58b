/*
 * Runs each HTTP client class against the reward server that TestGame.Start brings up on ROOT's
 * port, covering login, balances, tasks, sign-in, withdrawals, goods orders and profile updates.
 * The two Call helpers turn the callback API into a return value: the client gets a callback
 * taking an error string and the data, and frames run until it fires. Success means an empty
 * error; failures give a non-empty error with null data.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Xunit;

public class RewardClientTests
{
    const string ROOT = "http://127.0.0.1:8642";

    /// <summary>
    /// An empty error is how each client reports success.
    /// </summary>
    static T Call<T>(Action<Action<string, T>> call)
    {
        string error;
        T data = Call(call, out error);
        Assert.Equal("", error);
        return data;
    }

    /// <summary>
    /// The reply lands on a later frame, so the flag is polled through WaitFor, which runs frames
    /// for up to five seconds and then fails the test.
    /// </summary>
    static T Call<T>(Action<Action<string, T>> call, out string error)
    {
        bool done = false;
        string ret = null;
        T result = default(T);
        call((e, data) => { ret = e; result = data; done = true; });
        TestGame.WaitFor(() => done);
        error = ret;
        return result;
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LoginBalanceSignWithdrawAndExchange(bool lanvenex)
    {
        TestGame.Start();
        // Both rows run the same flow, so the two clients must agree on every reply.
        HttpBase http = lanvenex ? new HttpLanvenexCrazy(ROOT) : new HttpCrazy(ROOT);
        string error;

        UserInfoEntity user = Call<UserInfoEntity>(a => http.Login(Guid.NewGuid().ToString(), a));
        Assert.Equal(user.userId, PlayerPrefs.GetString("USER_ID"));
        Assert.Same(user, UserInfoEntity.GetInstance());

        // Arguments are task, points then cash: 300 cash, then 200 more, gives the 500 read back
        // alongside 5000 points.
        Assert.Equal(300, Call<AddBalanceEntity>(a => http.AddBalance(TaskCodeConst.TASK_LEVEL, 5000, 300, a)).cashBalance);
        Call<AddBalanceEntity>(a => http.AddBalance(TaskCodeConst.TASK_NEW_USER, 0, 200, a));
        // QueryBalance hands back the raw reply text, which is parsed here.
        QueryBalanceEntity balance = JsonMapper.ToObject<RespQueryBalance>(Call<string>(a => http.QueryBalance(a))).data;
        Assert.Equal(500, balance.cashBalance);
        Assert.Equal(5000, balance.pointBalance);
        Assert.True(Call<TaskInfoEntity>(a => http.QueryUserTask(TaskCodeConst.TASK_LEVEL, a)).isDone);

        Assert.Equal(1, Call<SignInfoEntity>(a => http.SignToday(a)).serialDay);
        // A second sign-in on the same day fails with a code-prefixed error and no data.
        Assert.Null(Call<SignInfoEntity>(a => http.SignToday(a), out error));
        Assert.StartsWith("code:", error);
        Assert.True(Call<SignInfoEntity>(a => http.QuerySignToday(a)).isSignDay);

        RespBase refused = null;
        // Withdrawing 600 from 500 is refused, and the extra callback receives the refused reply;
        // 300 then leaves 200.
        Assert.Null(Call<CashTransEntity>(a => http.AddCashTrans("7001", 600, a, r => refused = r), out error));
        Assert.NotEqual("", error);
        Assert.NotEqual(200, refused.code);
        Assert.Equal(200, Call<CashTransEntity>(a => http.AddCashTrans("7001", 300, a)).balanceNow);
        List<WithDrawRecordEntity> records = Call<List<WithDrawRecordEntity>>(a => http.QueryWithDrawTrans(0, a));
        Assert.Equal(300, Assert.Single(records).sum);

        GoodEntity good = Call<QueryGoodEntity>(a => http.QueryGoodList(0, a)).recordList[0];
        // A count of 2 is refused; a count of 1 costs price plus freight and becomes the only
        // order listed.
        Assert.Null(Call<GoodTransEntity>(a => http.TransGood(good.id, "张三", "13800000000", 2, "北京", a), out error));
        GoodTransEntity order = Call<GoodTransEntity>(a => http.TransGood(good.id, "张三", "13800000000", 1, "北京", a));
        Assert.Equal(good.price + good.freight, order.amount);
        Assert.Equal(order.orderId, Assert.Single(Call<QueryGoodTransEntity>(a => http.QueryTransGood(a)).data).orderId);
    }

    [Fact]
    public void ProfileAwardAndWithdrawOptions()
    {
        TestGame.Start();
        HttpBase http = new HttpXiaoZhuangYuan(ROOT);
        Call<UserInfoEntity>(a => http.Login(Guid.NewGuid().ToString(), a));

        // Sex is sent as the string 1 and read back as the number 1.
        UserInfoEntity user = Call<UserInfoEntity>(a => http.UpdateUserInfo("1", "广东", "深圳", "南山", "alipay", "13800000000", "", a));
        Assert.Equal(1, user.sex);
        Assert.Equal("深圳", user.city);
        Assert.Equal(TaskCodeConst.TASK_LEVEL, Call<TaskAwardEntity>(a => http.QueryAward(TaskCodeConst.TASK_LEVEL, a, 3)).taskCode);
        Assert.NotEmpty(Call<QueryWithDrawEntity>(a => http.QueryWithDraw(a)).quickWithdrawData);
        Assert.NotEmpty(Call<QueryWithDrawEntityCrazyLanvenex>(a => http.QueryWithDrawV2(a)).withdrawData);
    }

    [Fact]
    public void RefusalsAndTransportErrorsGiveAnErrorAndNoData()
    {
        TestGame.Start();
        string error;

        // With prefs cleared by Start and no login, the server answers 401.
        Assert.Null(Call<string>(a => new HttpCrazy(ROOT).QueryBalance(a), out error));
        Assert.StartsWith("code:401", error);
        // Nothing answers at this root, so the transport failure also gives an error and null
        // data.
        Assert.Null(Call<UserInfoEntity>(a => new HttpCrazy("http://127.0.0.1:9").Login("code", a), out error));
        Assert.NotEqual("", error);
    }
}
