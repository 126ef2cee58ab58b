/*
 * Shows progress toward the next red-bag level and maps the player's cash to a red-bag count. Half
 * a second after being enabled, Refresh finds the next multiple of five above the last cleared
 * level and fills the labels and scrollbar from it. The static helpers work on their own: one
 * turns total cash into a reward count, the other flags reward levels.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 领取红包进度
/// </summary>
public class RewardRedbagCrazyLanvenex : MonoBehaviour
{

    public Text textNextLevel1;

    public Text textNextLevel2;
    
    public Text textHintRemainLevel;

    public Scrollbar scrollbar;

    public Text textPercent;

    
    void Start()
    {

    }


    void Update()
    {
        
    }


    void OnEnable()
    {
        LeanTween.delayedCall(0.5f, () => Refresh());
    }


    void Refresh()
    {
        // The last cleared level, because the current level has not been played yet.
        int level = UserData.GetCurrentLevel() - 1;

        //当前关卡说明还没过关 需要下一关奖励 每5关重置一次
        int nextLevel1 = GetNextLevel1(level);
        // On a multiple of five the first target equals the level, so it moves five ahead. For
        // example, level 10 gives 15 and level 0 gives 5.
        if (nextLevel1 - level == 0)
        {
            nextLevel1 = GetNextLevel2(level);
        }
        
        textNextLevel2.text = string.Format("第{0}关", nextLevel1);

        textHintRemainLevel.text = string.Format("还差{0}关解锁红包奖励", nextLevel1 - level);

        // Level 7 with a target of 10 fills the bar to 0.7 and shows 70%.
        scrollbar.size = (float) level / nextLevel1;

        int result = Mathf.FloorToInt(level * 100f/ nextLevel1);
        textPercent.text = string.Format("{0}%", result);

    }

 
    /// <summary>
    /// 获得第1个下一关
    /// </summary>
    /// <param name="curLevel"></param>
    /// <returns></returns>
    private int GetNextLevel1(int curLevel)
    {
        int value = curLevel / 5;
        int result = curLevel % 5 == 0 ? 0 : 1;
        
        // Rounds up to a multiple of five: 12 gives 15, and 15 stays 15.
        return value * 5 + result * 5;
    }




    /// <summary>
    /// 获得第2个下一关
    /// </summary>
    /// <param name="curLevel"></param>
    /// <returns></returns>
    private int GetNextLevel2(int curLevel)
    {
        return GetNextLevel1(curLevel) + 5;
    }



    /// <summary>
    /// 获得领取红包的最终次数
    /// </summary>
    public static int GetRewardRedbagCount()
    {
        int cashCount = UserData.GetTotalCash();
        // The thresholds are checked from the highest down, so each later branch only sees lower
        // cash.
        if (cashCount > 9900) // > 9.9 领取0次
        {
            return 0;
        }
        else if (cashCount > 9500) //9.5-9.9  领取1次
        {
            return 1;
        }
        
        else if (cashCount > 9000 && cashCount <= 9500) //9.0-9.5 必定领取10次
        {
            return 10;
        }
        else if (cashCount > 6000 && cashCount <= 9000) //6.0-9.0 必定领取50-100次
        {
            // Random.Range with int arguments excludes the upper bound, so this gives 50 to 99.
            return UnityEngine.Random.Range(50, 100);
        }
        else if (cashCount > 3000 && cashCount <= 6000) // 3-6 必定领取200-300次
        {
            return UnityEngine.Random.Range(200, 300);
        }
        else if (cashCount >= 0 && cashCount <= 3000) // 0-3 必定领取400-500次 
        {
            return UnityEngine.Random.Range(400, 500);
        }

        // Reached only when cash is negative.
        return 0;
    }


    /// <summary>
    /// 这关是不是领红包关卡
    /// </summary>
    public static bool IsRewardByLevel(int level)
    {
        if (level > 0)
        {
            // Level 1 and every multiple of five (5, 10, 15, …) count as reward levels; zero and
            // negative levels never do.
            if (level == 1 || level % 5 == 0)
            {
                return true;
            }
        }
        return false;
    }
}
