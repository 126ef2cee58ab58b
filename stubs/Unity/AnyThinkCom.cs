// Stand-in for the AnyThink (TopOn) ad SDK wrapper (ad networks are not rebuilt): logs what it would
// show; a reward video is ready only after LoadRewardAd, and showing it uses it up.
public class AnyThinkCom : AdNetworkStandIn<AnyThinkCom>
{
    bool rewardLoaded;

    public void LoadBannerAd()
    {
        Show("banner");
    }

    public void removeBannerAd()
    {
        Show("banner removed");
    }

    public void LoadFullAd()
    {
        Show("full-screen video");
    }

    public bool isReady()
    {
        return rewardLoaded;
    }

    public void LoadRewardAd()
    {
        rewardLoaded = true;
        Show("reward video loaded");
    }

    public void ShowRewardVideo()
    {
        rewardLoaded = false;
        PlayRewardVideo("");
    }
}
