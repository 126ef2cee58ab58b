/*
 * Checks how ads are chosen and played, using the host's command line. Each test starts a fresh
 * game with TestGame.Start and, where needed, installs a switch list: a JSON array of entries
 * keyed by network number, with reward, banner and full-screen weights. UseSwitchList is always
 * called after Start, which loads a list of its own. The test then runs "call" commands and checks
 * the printed output and ADManager.type. The last test sends a tracking report and waits for the
 * server's reply line before checking both.
 */
using System.Collections.Generic;
using Xunit;

public class AdTests
{
    /// <summary>
    /// Passes the JSON straight to the switch-list singleton, so each weighted pick can only land
    /// on the networks and weights the test names.
    /// </summary>
    static void UseSwitchList(string json)
    {
        AdwSwitchListEntity.GetInstance().Init(json);
    }

    [Fact]
    public void RewardVideoPlaysThroughTheNetworkTheWeightsChose()
    {
        Host host = TestGame.Start();
        // Key 1 has reward weight 0 and key 5 has weight 10, so key 5 is the only possible pick.
        // The assertions expect that key to be KS, its video to be reported watched, and the
        // callback to get 7 and "done".
        UseSwitchList("[{\"key\":1,\"rewardWeight\":0},{\"key\":5,\"rewardWeight\":10}]");

        string output = host.Run("call ADManager ShowRewardVideo \"\" 7 done");

        Assert.Contains("KSCom: reward video ks-reward watched", output);
        Assert.Contains("callback(7, \"done\")", output);
        Assert.Equal(ADManager.TYPE_KS, ADManager.type);
    }

    [Fact]
    public void BannersFollowTheServedWeightsAndNeverKs()
    {
        Host host = TestGame.Start();
        // Draws 200 banners from the served adw_switch.json. The set of networks seen must be
        // exactly CSJ, GDT and JooMob, so KS is never picked for a banner.
        UseSwitchList(System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "adw_switch.json")));
        HashSet<int> chosen = new HashSet<int>();

        for (int i = 0; i < 200; i++)
        {
            ADManager.ShowBanner();
            chosen.Add(ADManager.type);
        }

        Assert.Equal(new HashSet<int> { ADManager.TYPE_CSJ, ADManager.TYPE_GDT, ADManager.TYPE_JOOMOB }, chosen);
    }

    [Fact]
    public void HideBannerHidesTheBannerShownAfterAnotherNetworksVideo()
    {
        Host host = TestGame.Start();
        // Banners can only go to key 2 and reward videos only to key 5. The hide after the video
        // must still reach GDTCom, so the banner's network has to be remembered apart from the
        // type the video left behind.
        UseSwitchList("[{\"key\":2,\"bannerWeight\":10},{\"key\":5,\"rewardWeight\":10}]");

        string output = host.Run("call ADManager ShowBanner", "call ADManager ShowRewardVideo \"\" 1 ok", "call ADManager HideBanner");

        Assert.Contains("GDTCom: banner hidden", output);
    }

    [Fact]
    public void NoWeightsMeansCsj()
    {
        TestGame.Start();
        UseSwitchList("[{\"key\":2,\"fullWeight\":0}]");

        // A zero full-screen weight falls back to CSJ. After Init with no JSON, the reward pick is
        // expected to be CSJ as well.
        Assert.Equal(ADManager.TYPE_CSJ, ConfigManager.getInstance().getFullKeyByWeight());
        AdwSwitchListEntity.GetInstance().Init();
        Assert.Equal(ADManager.TYPE_CSJ, ConfigManager.getInstance().getRewardKeyByWeight());
    }

    [Theory]
    [InlineData("{\"bOpenAD\":false}")]
    [InlineData("{\"bDebug\":true}")]
    public void AdsOffOrDebugStillCallBackWithoutANetwork(string settings)
    {
        Host host = TestGame.Start(settings);
        // Setting type to -1 first lets the last assertion show that none of the three calls
        // picked a network. The output must also hold no line from any ad wrapper.
        ADManager.type = -1;

        string output = host.Run("call ADManager ShowRewardVideo \"\" 3 free", "call ADManager ShowBanner", "call ADManager ShowFullVideo");

        Assert.Contains("callback(3, \"free\")", output);
        Assert.DoesNotMatch("Com:|MyByteCode:", output);
        Assert.Equal(-1, ADManager.type);
    }

    [Fact]
    public void TopOnLoadsARewardVideoFirstThenShowsIt()
    {
        Host host = TestGame.Start("{\"bUseTopOnSDK\":true}");

        // With the TopOn SDK on, the first request only loads the video and gives no callback. The
        // second request on the same host plays it and calls back.
        string first = host.Run("call ADManager ShowRewardVideo \"\" 1 topon");
        string second = host.Run("call ADManager ShowRewardVideo \"\" 1 topon");

        Assert.Contains("AnyThinkCom: reward video loaded", first);
        Assert.DoesNotContain("callback", first);
        Assert.Contains("callback(1, \"topon\")", second);
    }

    [Fact]
    public void TrackingReportIsAcceptedByTheServer()
    {
        Host host = TestGame.Start();

        string output = TestGame.Capture(() =>
        {
            host.Execute("call CSSendUtil SendInfo " + CSSendUtil.TYPE_JH);
            // Capture keeps everything printed while WaitFor blocks until the reply line appears,
            // so the output holds both the report with type jh and the server's code 0 reply.
            TestGame.WaitFor(() => TestGame.Printed("CSSendInfoReponse"));
        });

        Assert.Contains("\"type\":\"jh\"", output);
        Assert.Contains("CSSendInfoReponse code=0 msg=ok", output);
    }
}
