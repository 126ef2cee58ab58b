// Shared part of the ad-network stand-ins (the ad SDKs are not rebuilt): one instance a network; each
// logs what it would show, and a reward video calls actionRewardCompleted(paramRewardInt, paramRewardString)
// as if watched to the end.
using System;
using UnityEngine;

public class AdNetworkStandIn<T> where T : AdNetworkStandIn<T>, new()
{
    static T instance;

    public Action<int, string> actionRewardCompleted;
    public int paramRewardInt;
    public string paramRewardString;

    public static T GetInstance()
    {
        if (instance == null)
        {
            instance = new T();
        }
        return instance;
    }

    public void LoadRewardAd(string codeId)
    {
        PlayRewardVideo(codeId);
    }

    protected void Show(string what)
    {
        Debug.Log(GetType().Name + ": " + what);
    }

    protected void PlayRewardVideo(string codeId)
    {
        Show("reward video " + codeId + " watched");
        if (actionRewardCompleted != null)
        {
            actionRewardCompleted(paramRewardInt, paramRewardString);
        }
    }
}
