// Stand-in for the KSCom ad SDK wrapper (ad networks are not rebuilt): logs what it would show.
public class KSCom : AdNetworkStandIn<KSCom>
{
    public void LoadFullAd(string codeId)
    {
        Show("full-screen video " + codeId);
    }
}
