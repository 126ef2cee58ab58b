/// <summary>
/// The word game's rules for red-envelope cash.
/// </summary>
public class WordGameMgr
{
    public static WordGameMgr Instance = new WordGameMgr();

    /// <summary>
    /// Cash of one red envelope: what is left to 10000 (100.00) shared over the envelopes still to
    /// come; 0 when none is left.
    /// </summary>
    public int GetRewardCashAmount(int level)
    {
        int count = RewardRedbagCrazyLanvenex.GetRewardRedbagCount();
        if (count == 0)
        {
            return 0;
        }
        return (10000 - UserData.GetTotalCash()) / count;
    }
}
