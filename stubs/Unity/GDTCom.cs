// Stand-in for the GDTCom ad SDK wrapper (ad networks are not rebuilt): logs what it would show.
public class GDTCom : AdNetworkStandIn
{
    static GDTCom instance;

    public static GDTCom GetInstance()
    {
        if (instance == null)
        {
            instance = new GDTCom();
        }
        return instance;
    }

    public void ShowBannerExpress(string codeId, string width, string height)
    {
        Show("banner " + codeId + " " + width + "x" + height);
    }

    public void HideBannerExpress()
    {
        Show("banner hidden");
    }

    public void LoadRewardAd(string codeId)
    {
        PlayRewardVideo(codeId);
    }
}
