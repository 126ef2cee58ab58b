// Stand-in for the KSCom ad SDK wrapper (ad networks are not rebuilt): logs what it would show.
public class KSCom : AdNetworkStandIn
{
    static KSCom instance;

    public static KSCom GetInstance()
    {
        if (instance == null)
        {
            instance = new KSCom();
        }
        return instance;
    }

    public void LoadFullAd(string codeId)
    {
        Show("full-screen video " + codeId);
    }

    public void LoadRewardAd(string codeId)
    {
        PlayRewardVideo(codeId);
    }
}
