// Stand-in for the GDTCom ad SDK wrapper (ad networks are not rebuilt): logs what it would show.
public class GDTCom : AdNetworkStandIn<GDTCom>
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
