// Stand-in for the MyByteCode (CSJ) ad SDK wrapper (ad networks are not rebuilt): logs what it would show.
public class MyByteCode : AdNetworkStandIn<MyByteCode>
{
    public void LoadBannerExpress(string codeId, string width, string height)
    {
        Show("banner " + codeId + " " + width + "x" + height);
    }

    public void HideBannerExpress()
    {
        Show("banner hidden");
    }

    public void LoadFullScreenVideoAd(string codeId)
    {
        Show("full-screen video " + codeId);
    }
}
