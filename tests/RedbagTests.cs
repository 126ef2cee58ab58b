/*
 * Drives the scene through Host command lines (pref, send, call, open, wait) and checks the
 * red-envelope flow. It covers when LEVEL_START opens PanelRedbag, what the earn-coin and
 * win-envelope panels grant, how envelope cash is sized, level-button locking and progress toward
 * the next reward level. Each test begins with TestGame.Start, which clears saved prefs and
 * rebuilds the scene, so nothing carries between tests.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RedbagTests
{
    [Fact]
    public void LevelStartOpensTheRedbagOnAnUnopenedRewardLevel()
    {
        Host host = TestGame.Start();

        // An envelope opened today: only the reward-level rule can open the panel.
        host.Run("call UserData OpenRedBag 1", "pref currentLevel 6", "send LEVEL_START");
        Assert.False(Host.Find("PanelRedbag").activeSelf);

        // Level 5 is a reward level whose envelope is unopened, so the same event now shows the
        // panel.
        host.Run("pref currentLevel 5", "send LEVEL_START");
        Assert.True(Host.Find("PanelRedbag").activeSelf);

        // Hidden by hand so the next assert sees only what LEVEL_START does once envelope 5 counts
        // as opened.
        Host.Find("PanelRedbag").SetActive(false);
        host.Run("call UserData OpenRedBag 5", "send LEVEL_START");
        Assert.False(Host.Find("PanelRedbag").activeSelf);

        // The bag button opens the panel even with both envelopes already opened.
        host.Run("call PanelMain/ImageBag ClickGet");
        Assert.True(Host.Find("PanelRedbag").activeSelf);
    }

    [Fact]
    public void LevelStartOpensTheRedbagOnANewDayButNotInDebug()
    {
        Host host = TestGame.Start();
        host.Run("pref currentLevel 6", "send LEVEL_START");
        Assert.True(Host.Find("PanelRedbag").activeSelf);

        // With bDebug set in the config edits, even reward level 5 on a new day leaves the panel
        // shut.
        host = TestGame.Start("{\"bDebug\":true}");
        host.Run("pref currentLevel 5", "send LEVEL_START");
        Assert.False(Host.Find("PanelRedbag").activeSelf);
    }

    [Fact]
    public void EarnCoinGrantsOnOpeningAndMultipliesThroughAVideo()
    {
        Host host = TestGame.Start();

        host.Run("open PanelEarnCoin");
        Assert.Equal(20, UserData.GetTotalScore());
        // From the 20 granted on opening, a multiplier of 3 brings the total to 80, and the hint
        // shows that total.
        host.Run("call PanelEarnCoin ClickMultiReward 3");
        Assert.Equal(80, UserData.GetTotalScore());
        Assert.Equal("80≈0.00元", TestGame.Get<Text>("PanelEarnCoin/TextHintMoney").text);
        host.Run("wait 1.1");
        Assert.False(Host.Find("PanelEarnCoin").activeSelf);
    }

    [Fact]
    public void EarnCoinGivesLessAbove290000()
    {
        Host host = TestGame.Start();

        // Just above the threshold, opening grants only 5 (290001 to 290006) and hides the
        // multiply button.
        host.Run("pref totalScore 290001", "open PanelEarnCoin");

        Assert.Equal(290006, UserData.GetTotalScore());
        Assert.False(Host.Find("PanelEarnCoin/BtnMulti").activeSelf);
    }

    [Fact]
    public void WinRedbagAddsTheShownCashAfterTheVideo()
    {
        Host host = TestGame.Start();
        // Cash is kept in hundredths: the 0.80 shown is 80 units, so 9200 becomes 9280 and
        // PanelWin then reads 92.80.
        host.Run("pref totalCash 9200", "open PanelWin", "open PanelWinRedBag", "call PanelWinRedBag StartShow 5 PanelWin");

        Assert.Equal("0.80元", TestGame.Get<Text>("PanelWinRedBag/TextMoney").text);
        host.Run("call PanelWinRedBag ClickGet", "wait 0.6");

        Assert.Equal(9280, UserData.GetTotalCash());
        Assert.True(UserData.HasOpenRedBag(5));
        Assert.False(Host.Find("PanelWinRedBag").activeSelf);
        Assert.Equal("92.80元", TestGame.Get<Text>("PanelWin/Cash").text);
    }

    /// <summary>
    /// The rows pin envelope 1 by stored cash: 9950 gets 0, 9600 gets 400 and 9500 only 50, so the
    /// amount does not simply grow with the gap left.
    /// </summary>
    [Theory]
    [InlineData(9950, 0)]
    [InlineData(9600, 400)]
    [InlineData(9500, 50)]
    public void EnvelopeCashSharesWhatIsLeftToTheCap(int cash, int amount)
    {
        TestGame.Start();
        // Set after Start, because Start clears all prefs.
        PlayerPrefs.SetInt("totalCash", cash);

        Assert.Equal(amount, WordGameMgr.Instance.GetRewardCashAmount(1));
    }

    [Fact]
    public void WinWordOpensItsExplanationWithOrWithoutDelete()
    {
        Host host = TestGame.Start();
        host.Run("open PanelWin", "call PanelWin/Item1 SetWord {\"word\":\"一心一意\"}", "call PanelWin/Item1 ClickShowExplain");

        Assert.Equal("一心一意", TestGame.Get<Text>("PanelWin/Item1/Text").text);
        Assert.Equal("一心一意", TestGame.Get<Text>("PanelExplain/TextWord").text);
        // Opened from ClickShowExplain, the explanation has no delete button; ClickExplain with
        // true shows it.
        Assert.False(Host.Find("PanelExplain/BtnDelete").activeSelf);
        host.Run("call PanelWin/Item1 ClickExplain true");
        Assert.True(Host.Find("PanelExplain/BtnDelete").activeSelf);
    }

    [Fact]
    public void LevelButtonsLockOrListTheirLevels()
    {
        Host host = TestGame.Start();
        Assert.Equal("level_lock", TestGame.Get<Image>("PanelMain/LevelBtn2").sprite.name);

        // At a fresh start the second button is locked, so clicking it shows the hint and opens no
        // list.
        host.Run("call PanelMain/LevelBtn2 ClickEnterLevelSelected");
        Assert.Equal("请先解锁前面的关卡", TestGame.Get<Text>("PanelHint/Text").text);
        Assert.False(Host.Find("PanelLevelSelect").activeSelf);

        // At level 12 the second button lists its block: ten entries, 11 through 20.
        host.Run("pref currentLevel 12", "call PanelMain/LevelBtn1 ClickEnterLevelSelected", "call PanelMain/LevelBtn2 ClickEnterLevelSelected");
        Text[] levels = Host.Find("PanelLevelSelect/Grid").GetComponentsInChildren<Text>();
        Assert.Equal(10, levels.Length);
        Assert.Equal("11", levels[0].text);
        Assert.Equal("20", levels[9].text);
    }

    /// <summary>
    /// At level 8 the target is 10, with 3 left counting the target and (8-1)/10 = 70%; at level 11
    /// the target is 15, 5 left and (11-1)/15 = 0.667, shown as 66%, so the percent is cut down,
    /// not rounded.
    /// </summary>
    [Theory]
    [InlineData(8, 10, "还差3关解锁红包奖励", "70%")]
    [InlineData(11, 15, "还差5关解锁红包奖励", "66%")]
    public void ProgressCountsLevelsToTheNextRedbag(int level, int next, string remain, string percent)
    {
        Host host = TestGame.Start();

        host.Run("pref currentLevel " + level);
        Host.Find("PanelMain").SetActive(false);
        host.Run("open PanelMain", "wait 0.6");

        Assert.Equal("第" + next + "关", TestGame.Get<Text>("PanelMain/RewardRedbag/TextNextLevel2").text);
        Assert.Equal(remain, TestGame.Get<Text>("PanelMain/RewardRedbag/TextHintRemainLevel").text);
        Assert.Equal(percent, TestGame.Get<Text>("PanelMain/RewardRedbag/TextPercent").text);
        Assert.Equal((level - 1f) / next, TestGame.Get<Scrollbar>("PanelMain/RewardRedbag/Scrollbar").size, 3);
    }

    [Fact]
    public void RewardLevelsAreTheFirstAndEveryFifth()
    {
        Assert.True(RewardRedbagCrazyLanvenex.IsRewardByLevel(1));
        Assert.True(RewardRedbagCrazyLanvenex.IsRewardByLevel(10));
        Assert.False(RewardRedbagCrazyLanvenex.IsRewardByLevel(6));
        Assert.False(RewardRedbagCrazyLanvenex.IsRewardByLevel(0));
    }
}
