using UnityEngine;
using System;
using UnityEngine.UI;
using com.ootii.Messages;

/// <summary>
/// Seven-day local check-in kept in PlayerPrefs under "signNum" (days claimed, 0 to 7) and
/// "signData" (last claim time stored as a string).
/// </summary>
public class UIPanelSignLocalCrazy2 : MonoBehaviour
{

    private int signNum;

    public int[] arrayDayReard = {100, 300, 500, 700, 1000,1200, 1800};
    public Button btnSign;

    private DateTime today;
    private DateTime signData;
    public UIPanelSignLocalItemCrazy2[] itemArraySevenDays;
    private bool isRewardTake;

   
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
            // With no stored claim, DateTime.MinValue stands in, so the gap to now is far over one
            // day and the streak starts fresh.
            return DateTime.MinValue.ToString();
        }
    }


    public void SetSignData(DateTime data)
    {
        // The date is written with the current culture's ToString and read back with
        // DateTime.Parse, so both must run under the same culture.
        PlayerPrefs.SetString("signData", data.ToString());
    }


    void OnEnable()
    {
        // The reset has to run before signNum and signData are read, or a broken or finished
        // streak would still be shown.
        CheckNeedClean();

        today = DateTime.Now;
        signNum = GetSignNum();
        signData = DateTime.Parse(GetSignData());

        
        // A claim earlier on the same calendar day disables the button; on any other day it is
        // enabled again.
        if (IsOneDay(signData, today))
        {
            btnSign.interactable = false;
            btnSign.GetComponentInChildren<Text>().text = "已领取";

        }
        else
        {
            btnSign.interactable = true;
            btnSign.GetComponentInChildren<Text>().text = "立即领取";
        }
        InitData();
        MessageDispatcher.RemoveListener(Events.SCORE_CHANGED, OnEventScoreChanged);
        MessageDispatcher.AddListener(Events.SCORE_CHANGED, OnEventScoreChanged);
    }



    void OnDisable()
    {
        MessageDispatcher.RemoveListener(Events.SCORE_CHANGED, OnEventScoreChanged);   
    }


    void OnEventScoreChanged(IMessage message)
    {
        MoneyCom[] arrayScore = gameObject.GetComponentsInChildren<MoneyCom>();
        foreach (var score in arrayScore)
        {
            if (score.bCash == false)
            {
                score.SetTargetCount(UserData.GetTotalScore(), null, true);
            }
        }
    }

    /// <summary>
    /// Deletes both keys together so the count and the date cannot drift apart.
    /// </summary>
    private void CheckNeedClean()
    {
        if (NeedClean())
        {
            PlayerPrefs.DeleteKey("signNum");
            PlayerPrefs.DeleteKey("signData");
        }
        signNum = GetSignNum();
    }


    void Start()
    {
    }

    public void OnBtnGetRewordClick()
    {
        // signNum indexes the reward table, so it must stay below arrayDayReard.Length (7).
        // NeedClean resets it the day after it reaches 7; until then the button is locked.
        UserData.AddTotalScore(arrayDayReard[signNum]);
        signNum++;
        signData = today;
        SetSignData(signData);
        SetSignNum(signNum);
        // OnEnable is called again to redraw the button and items; it swaps the score listener for
        // a single new one.
        OnEnable();
        ADManager.ShowFullVideo();
        
    }

    public void ClickClose()
    {
        gameObject.SetActive(false);
    }


    /// <summary>
    /// 是不是同一天
    /// </summary>
    private bool IsOneDay(DateTime t1,DateTime t2)
    {
        return t1.Year == t2.Year && t1.Month == t2.Month && t1.Day == t2.Day;
    }


    /// <summary>
    /// 是否需要清空七天
    /// </summary>
    /// <returns></returns>
    private bool NeedClean()
    {
        today = DateTime.Now;
        signData = DateTime.Parse(GetSignData());
        TimeSpan ts1 = new TimeSpan(today.Ticks);
        TimeSpan ts2 = new TimeSpan(signData.Ticks);
        // Duration gives the absolute gap, so a clock set backwards also counts. Days is whole
        // days, so a gap of 1 day 23 hours still keeps the streak.
        TimeSpan ts3 = ts1.Subtract(ts2).Duration();
        signNum = GetSignNum();
        // A finished week is cleared the day after its last claim, so that claim keeps today's lock.
        if ((signNum >= 7 && !IsOneDay(signData, today)) || ts3.Days > 1)
        {
            return true;
        }
        
        return false;
    }
    
    private void InitData()
    {
        for (int i = 0; i < arrayDayReard.Length; i++)
        {
            // Day i counts as signed once signNum >= i + 1. For example, signNum 2 marks days 0
            // and 1.
            if (signNum < i + 1) //第一天领奖 signNum为0 i：0
            {
                itemArraySevenDays[i].SetState(0,arrayDayReard[i]);
            }
            else
            {
                itemArraySevenDays[i].SetState(1, arrayDayReard[i]);
            }
        }
    }
    
}
