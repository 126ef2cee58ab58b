// Stand-in for the MDCom ad SDK wrapper (ad networks are not rebuilt): logs what it would show.
public class MDCom : AdNetworkStandIn
{
    static MDCom instance;

    public static MDCom GetInstance()
    {
        if (instance == null)
        {
            instance = new MDCom();
        }
        return instance;
    }

    public void LoadRewardAd(string codeId)
    {
        PlayRewardVideo(codeId);
    }
}
