// Stand-in for the JooMobCom ad SDK wrapper (ad networks are not rebuilt): logs what it would show.
public class JooMobCom : AdNetworkStandIn<JooMobCom>
{
    public void ShowBannerExpress(string codeId, string width, string height)
    {
        Show("banner " + codeId + " " + width + "x" + height);
    }

    public void HideBannerExpress()
    {
        Show("banner hidden");
    }
}
