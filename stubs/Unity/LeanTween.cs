// Stand-in for LeanTween (not on these machines): delayedCall runs its callback after that many
// seconds of game time.
using System;
using UnityEngine;

public class LeanTween
{
    public static void delayedCall(float delayTime, Action callback)
    {
        Engine.Delay(delayTime, callback);
    }
}
