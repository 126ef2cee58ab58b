/*
 * Runs a seven-day sign-in reward panel whose progress is kept in PlayerPrefs under the keys
 * signNum (days claimed) and signData (date of the last claim, stored as text). Each time the
 * panel is enabled, it first clears a streak that is finished or broken. It then reads both
 * values, locks the button if a claim was already made today, and redraws the seven day items. A
 * claim adds that day's coins, saves both keys and reruns the enable logic.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UIPanelSignLocal : MonoBehaviour
{
    /// <summary>
    /// Number of days already claimed in the current streak; it also indexes the next reward in
    /// arrayDayReard.
    /// </summary>
    private int signNum;
    private DateTime today;
    private DateTime signData;
    private bool isRewardTake;
    public Button btnSign;
    public int[] arrayDayReard = new int[] { 100, 300, 500, 700, 1000, 1200, 1800 };
    public UIPanelSignLocalItem[] itemArraySevenDays;

    public int GetSignNum()
    {
        if (PlayerPrefs.HasKey("signNum"))
        {
            return PlayerPrefs.GetInt("signNum");
        }
        else
        {
            return 0;
        }
    }

    public void SetSignNum(int num)
    {
        PlayerPrefs.SetInt("signNum", num);
    }

    public string GetSignData()
    {
        if (PlayerPrefs.HasKey("signData"))
        {
            return PlayerPrefs.GetString("signData");
        }
        else
        {
            // With no saved date, MinValue makes NeedClean see a very large gap, and the button
            // stays enabled.
            return System.DateTime.MinValue.ToString();
        }
    }

    public void SetSignData(DateTime data)
    {
        PlayerPrefs.SetString("signData", data.ToString());
    }

    private void OnEnable()
    {
        CheckNeedClean();

        today = DateTime.Now;
        signNum = GetSignNum();
        signData = DateTime.Parse(GetSignData());

        // Compares calendar dates only, so a claim at 23:59 still allows another claim at 00:01
        // the next day.
        if (IsOneDay(signData, today))
        {
            btnSign.interactable = false;
        }
        else
        {
            btnSign.interactable = true;
        }

        InitData();
    }

    private void CheckNeedClean()
    {
        if (NeedClean())
        {
            PlayerPrefs.DeleteKey("signNum");
            PlayerPrefs.DeleteKey("signData");
        }

        signNum = GetSignNum();
    }

    // Use this for initialization
    void Start()
    {
       
    }

    public void OnBtnGetRewordClick()
    {
        // The reward is read at the current count before incrementing, so the first claim pays
        // arrayDayReard[0] = 100.
        UserData.AddTotalScore(arrayDayReard[signNum]);
        signNum++;
        signData = today;
        SetSignData(signData);
        SetSignNum(signNum);

        // Rerunning the enable logic disables the button, because signData now holds today's date,
        // and marks the new day as claimed.
        OnEnable();
    }

    public void ClickRewardVideo()
    {
        ADManager.ShowRewardVideo("", 0, "",
        delegate (int i, string s)
        {
            OnBtnGetRewordClick();
        });
    }

    public void ClickFullVideo()
    {
        OnBtnGetRewordClick();
        ADManager.ShowFullVideo();
    }

    public void ClickClose()
    {
         gameObject.SetActive(false);
    }

    bool IsOneDay(DateTime t1, DateTime t2)
    {
        if (t1.Year == t2.Year && t1.Month == t2.Month && t1.Day == t2.Day)
            return true;
        else
            return false;
    }

    bool NeedClean()
    {
        today = DateTime.Now;
        signData = DateTime.Parse(GetSignData());
        System.TimeSpan day2 = new System.TimeSpan(today.Ticks);
        System.TimeSpan day1 = new System.TimeSpan(signData.Ticks);

        // Duration makes the gap positive even if the clock moved backward. Example: last claim
        // Monday 23:00 and now Wednesday 01:00 gives 26 hours, so Days = 1 and there is no reset;
        // at Wednesday 23:30 it is 48.5 hours, so Days = 2 and the streak resets.
        System.TimeSpan day = day2.Subtract(day1).Duration();


        signNum = GetSignNum();
        // Resets the day after all seven days are claimed, or when more than one full day has passed
        // (two or more days), which ends the streak.
        if ((signNum >= 7 && !IsOneDay(signData, today)) || day.Days > 1)
        {
            return true;
        }

        return false;
    }

    private void InitData()
    {
        for (int i = 0; i < arrayDayReard.Length; i++)
        {
            // Items before signNum show as claimed: with signNum 3, items 0 to 2 get state 1 and
            // items 3 to 6 get state 0.
            if (signNum < i + 1)
            {
                itemArraySevenDays[i].SetState(0, arrayDayReard[i]);
            }
            else
            {
                itemArraySevenDays[i].SetState(1, arrayDayReard[i]);
            }
        }
    }
}
