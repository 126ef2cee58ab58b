/*
 * Drives the sign-in, withdrawal and main panels through host commands and checks the saved score,
 * button states, hint texts, sprites and colours. Each test starts a fresh game. The saved sign
 * count, last sign date, cash and score are set with "pref" commands or PlayerPrefs before a panel
 * is opened. Cash is kept in hundredths, so 1234 shows as 12.34元 and 250 as 2.50.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerPanelTests
{
    /// <summary>
    /// Reads the hint text under one day's item. The tests expect the unclaimed text before a claim
    /// and the claimed text after it.
    /// </summary>
    static string ItemHint(string panel, int day)
    {
        return TestGame.Get<Text>(panel + "/Item" + day + "/Text/Image/Text").text;
    }

    [Fact]
    public void SignLocalClaimsDayOneAndLocks()
    {
        Host host = TestGame.Start();

        // Day one of a fresh game is worth 100. Once it is claimed, the button locks and only day
        // one's hint image is shown.
        host.Run("open PanelSign", "call PanelSign OnBtnGetRewordClick");

        Assert.Equal(100, UserData.GetTotalScore());
        Assert.False(TestGame.Get<Button>("PanelSign/BtnSign").interactable);
        Assert.Equal("已领取", ItemHint("PanelSign", 1));
        Assert.True(Host.Find("PanelSign/Item1/Text/Image").activeSelf);
        Assert.False(Host.Find("PanelSign/Item2/Text/Image").activeSelf);
    }

    /// <summary>
    /// Two cases both restart at day one, worth 100: a count of 3 whose last sign was three days
    /// ago, and a full week of 7 signed yesterday.
    /// </summary>
    [Theory]
    [InlineData(3, -3)]
    [InlineData(7, -1)]
    public void SignLocalRestartsAfterAMissedDayOrAFinishedWeek(int signNum, int daysAgo)
    {
        Host host = TestGame.Start();
        host.Run("pref signNum " + signNum);
        PlayerPrefs.SetString("signData", DateTime.Now.AddDays(daysAgo).ToString());

        host.Run("open PanelSign");

        Assert.Equal("未领取", ItemHint("PanelSign", 1));
        Assert.True(TestGame.Get<Button>("PanelSign/BtnSign").interactable);
        host.Run("call PanelSign ClickRewardVideo");
        Assert.Equal(100, UserData.GetTotalScore());
    }

    [Fact]
    public void SignLocalKeepsAStreakFromYesterday()
    {
        Host host = TestGame.Start();
        host.Run("pref signNum 2");
        // Two days signed with the last one yesterday keeps the streak going. The third claim,
        // made through the full-screen video, gives 500, and Close hides the panel.
        PlayerPrefs.SetString("signData", DateTime.Now.AddDays(-1).ToString());

        string output = host.Run("open PanelSign", "call PanelSign ClickFullVideo", "call PanelSign ClickClose");

        Assert.Equal(500, UserData.GetTotalScore());
        Assert.Contains("full-screen video", output);
        Assert.False(Host.Find("PanelSign").activeSelf);
    }

    [Theory]
    [InlineData("PanelSign")]
    [InlineData("PanelSignCrazy2")]
    public void SignSeventhDayLocksUntilTomorrow(string panel)
    {
        Host host = TestGame.Start();
        host.Run("pref signNum 6");
        // Six days signed with the last one yesterday makes the seventh claim worth 1800.
        // Reopening the panel on the same day keeps the button locked on both sign panels.
        PlayerPrefs.SetString("signData", DateTime.Now.AddDays(-1).ToString());

        host.Run("open " + panel, "call " + panel + " OnBtnGetRewordClick", "call " + panel + " ClickClose", "open " + panel);

        Assert.Equal(1800, UserData.GetTotalScore());
        Assert.False(TestGame.Get<Button>(panel + "/BtnSign").interactable);
    }

    [Fact]
    public void SignCrazy2ClaimsAndRefreshesItsScore()
    {
        Host host = TestGame.Start();

        // The claim plays a full-screen video. The score text is read as 100 only after the 0.6 s
        // wait.
        string output = host.Run("open PanelSignCrazy2", "call PanelSignCrazy2 OnBtnGetRewordClick", "wait 0.6");

        Assert.Equal("已领取", TestGame.Get<Text>("PanelSignCrazy2/BtnSign/Text").text);
        Assert.False(TestGame.Get<Button>("PanelSignCrazy2/BtnSign").interactable);
        Assert.True(Host.Find("PanelSignCrazy2/Item1/Signed").activeSelf);
        Assert.Equal("100", TestGame.Get<Text>("PanelSignCrazy2/Score").text);
        Assert.Contains("full-screen video", output);
    }

    [Fact]
    public void WithdrawalPanelShowsCashExplainsAndSelects()
    {
        Host host = TestGame.Start();
        // ClickMoney 2 selects Money2 and leaves Money0 unselected. Choosing WeChat turns its icon
        // white and its label black, while the Alipay icon keeps another colour.
        host.Run("pref totalCash 1234", "open PanelTiXianRedbag", "call PanelTiXianRedbag ClickMoney 2", "call PanelTiXianRedbag ClickWeChat");

        Assert.Equal("12.34元", TestGame.Get<Text>("PanelTiXianRedbag/TextMoney").text);
        Assert.Equal("money_selected", TestGame.Get<Image>("PanelTiXianRedbag/Money2").sprite.name);
        Assert.Equal("money_unselected", TestGame.Get<Image>("PanelTiXianRedbag/Money0").sprite.name);
        Assert.Equal(Color.white, TestGame.Get<Image>("PanelTiXianRedbag/WeChatIcon").color);
        Assert.Equal(Color.black, TestGame.Get<Text>("PanelTiXianRedbag/TextWeChatPay").color);
        Assert.NotEqual(Color.white, TestGame.Get<Image>("PanelTiXianRedbag/AliPayIcon").color);

        host.Run("call PanelTiXianRedbag ClickTiXianShuoMing");
        Assert.Equal("提现说明", TestGame.Get<Text>("PanelMessage/TextTitle").text);
        // OK closes the message panel. Asking to withdraw then shows a hint, which has gone after
        // 1.1 s, and Back closes the withdrawal panel.
        host.Run("call PanelMessage ClickOK", "call PanelTiXianRedbag ClickTiXianMoney");
        Assert.False(Host.Find("PanelMessage").activeSelf);
        Assert.Equal("赶快去答题赚现金", TestGame.Get<Text>("PanelHint/Text").text);
        host.Run("wait 1.1", "call PanelTiXianRedbag ClickBack");
        Assert.False(Host.Find("PanelHint").activeSelf);
        Assert.False(Host.Find("PanelTiXianRedbag").activeSelf);
    }

    [Fact]
    public void AmountButtonShowsSelectsAndHandsItselfOn()
    {
        Host host = TestGame.Start();
        UIPanelTiXianZhuangYuanBtn tapped = null;
        // The "set" command fills the button's entity from JSON, so a cashAmount of 30 hundredths
        // shows as 0.30元. Selecting swaps the override sprite, and ClickBtn hands the button
        // itself to its action.
        host.Run("open PanelTiXianRedbag", "set PanelTiXianRedbag/BtnAmount _WithDrawEntity {\"cashAmount\":30,\"days\":0,\"taskCode\":\"7001\"}",
            "call PanelTiXianRedbag/BtnAmount Init");
        UIPanelTiXianZhuangYuanBtn btn = TestGame.Get<UIPanelTiXianZhuangYuanBtn>("PanelTiXianRedbag/BtnAmount");

        Assert.Equal("0.30元", btn.textMoney.text);
        Assert.Equal("amount_unselected", btn.GetComponent<Image>().overrideSprite.name);
        host.Run("call PanelTiXianRedbag/BtnAmount ClickSelected");
        Assert.Equal("amount_selected", btn.GetComponent<Button>().image.overrideSprite.name);
        btn.action = b => tapped = b;
        host.Run("call PanelTiXianRedbag/BtnAmount ClickBtn");
        Assert.Same(btn, tapped);
    }

    [Fact]
    public void BadgeAndCoinToCashFollowSavedCashAndScore()
    {
        Host host = TestGame.Start();

        // Cash of 250 hundredths shows as 2.50 on the badge. A score of 12345 shows as ¥1.23元,
        // which matches 12345 / 10000 to two places. Tapping the badge opens the withdrawal panel.
        host.Run("pref totalCash 250", "pref totalScore 12345", "call PanelMain/RedbagHint ClickBtn");

        Assert.Equal("2.50", TestGame.Get<Text>("PanelMain/RedbagHint/TextCash").text);
        Assert.Equal("¥1.23元", TestGame.Get<Text>("PanelMain/CoinToCash/TextCash").text);
        Assert.True(Host.Find("PanelTiXianRedbag").activeSelf);
    }
}
