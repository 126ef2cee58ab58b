/*
 * Each getter hands getKeyByWeight a selector for one weight field, and getKeyByWeight walks the
 * shared AdwSwitchListEntity list twice: once to total the weights, and once to find the entry the
 * draw falls in.
 */
using System.Collections.Generic;

/// <summary>
/// Picks an ad network from the switch list, each with probability weight / sum of that kind's
/// weights; TYPE_CSJ when no weight is set.
/// </summary>
public class ConfigManager
{
    private static ConfigManager instance;

    public static ConfigManager getInstance()
    {
        if (instance == null)
        {
            instance = new ConfigManager();
        }
        return instance;
    }

    public int getBannerKeyByWeight()
    {
        return getKeyByWeight(delegate (AdwSwitchEntity entity) { return entity.bannerWeight; });
    }

    public int getRewardKeyByWeight()
    {
        return getKeyByWeight(delegate (AdwSwitchEntity entity) { return entity.rewardWeight; });
    }

    public int getFullKeyByWeight()
    {
        return getKeyByWeight(delegate (AdwSwitchEntity entity) { return entity.fullWeight; });
    }

    private int getKeyByWeight(System.Func<AdwSwitchEntity, int> weightOf)
    {
        List<AdwSwitchEntity> list = AdwSwitchListEntity.GetInstance().list;
        int sum = 0;
        foreach (AdwSwitchEntity entity in list)
        {
            sum += weightOf(entity);
        }
        if (sum <= 0)
        {
            return ADManager.TYPE_CSJ;
        }
        // Range on ints excludes sum; e.g. weights 3, 0, 5 give sum 8, and a draw of 4 leaves 1,
        // then 1, then -4, so the third key wins; a zero weight never wins.
        int value = UnityEngine.Random.Range(0, sum);
        foreach (AdwSwitchEntity entity in list)
        {
            value -= weightOf(entity);
            if (value < 0)
            {
                return entity.key;
            }
        }
        return ADManager.TYPE_CSJ;
    }
}
