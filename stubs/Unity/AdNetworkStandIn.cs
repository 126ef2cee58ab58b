// Shared part of the ad-network stand-ins (the ad SDKs are not rebuilt): each one logs what it would
// show, and a reward video calls actionRewardCompleted(paramRewardInt, paramRewardString) as if watched to the end.
using System;
using UnityEngine;

public class AdNetworkStandIn
{
    public Action<int, string> actionRewardCompleted;
    public int paramRewardInt;
    public string paramRewardString;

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
