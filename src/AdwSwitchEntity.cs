/// <summary>
/// One ad network in the switch file: key is ADManager's TYPE_* number, and each weight is its
/// share of that kind of ad. banner不支持ks: the KS entry has no banner weight.
/// </summary>
public class AdwSwitchEntity
{
    public int key;
    public int bannerWeight;
    public int fullWeight;
    public int rewardWeight;
}
