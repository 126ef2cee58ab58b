// Stand-in for the JooMobCom ad SDK wrapper (ad networks are not rebuilt): logs what it would show.
public class JooMobCom : AdNetworkStandIn
{
    static JooMobCom instance;

    public static JooMobCom GetInstance()
    {
        if (instance == null)
        {
            instance = new JooMobCom();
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
