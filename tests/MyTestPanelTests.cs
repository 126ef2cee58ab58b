/*
 * Drives the test panel through host commands: a windowed scan over a small array, and coin
 * animations that fly to their buttons and then remove themselves.
 */
using Xunit;

public class MyTestPanelTests
{
    [Fact]
    public void ClickTestLogsEveryRunCoveringTheTarget()
    {
        Host host = TestGame.Start();

        string output = host.Run("set PanelTest targetIndex 3", "set PanelTest arrayLength 6", "set PanelTest constLength 4", "call PanelTest ClickTest");

        // With length 6 and window 4, the windows start at 0, 1 and 2, and each contains index 3,
        // so all three are logged.
        Assert.Equal("[0-1-2-3###1-2-3-4###2-3-4-5###]\n", output);
    }

    [Fact]
    public void CoinsFlyToTheirButtonsThenGo()
    {
        Host host = TestGame.Start();

        string output = host.Run("open PanelTest", "call PanelTest ClickTest1", "call PanelTest ClickTest2", "call PanelTest ClickTest3", "wait 0.5");
        Assert.Equal(0, output.Split("播放完毕").Length - 1);
        UnityEngine.Transform coin = Host.Find("GoldAddAni2").transform;
        // Half a second in, the coin has not yet reached its final height of 400.
        Assert.InRange(coin.position.y, -299f, 399f);

        output = host.Run("wait 1");
        Assert.Equal(3, output.Split("播放完毕").Length - 1);
        Assert.Empty(Host.Find("Canvas").GetComponentsInChildren<GoldAddAni1>());
        Assert.Equal(400f, coin.position.y);
    }
}
