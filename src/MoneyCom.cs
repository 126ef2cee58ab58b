/*
 * SetTargetCount records a start and a target. Update then moves the shown value linearly toward
 * the target over duration, and Show writes each value to the Text on the same object and fires
 * the done callback once the target is shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a count in its Text, as money when bCash; with anim it counts up to the target.
/// </summary>
public class MoneyCom : MonoBehaviour
{
    public bool bCash;
    public float duration = 0.5f;

    private int countFrom;
    private int countShown;
    private int countTarget;
    private float elapsed;
    private Action _done;

    public void SetTargetCount(int count, Action done, bool anim)
    {
        countFrom = countShown;
        countTarget = count;
        elapsed = 0;
        _done = done;
        if (!anim)
        {
            Show(count);
        }
    }

    void Update()
    {
        if (countShown == countTarget && _done == null)
        {
            return;
        }
        elapsed += Time.deltaTime;
        // E.g. from 100 to 200 with duration 0.5, after 0.2 s this shows 100 + (int)(100 * 0.4) =
        // 140.
        Show(countFrom + (int)((countTarget - countFrom) * Mathf.Clamp01(elapsed / duration)));
    }

    private void Show(int count)
    {
        countShown = count;
        GetComponent<Text>().text = bCash ? MyUtility.getMoneyString(count) : count.ToString();
        if (count == countTarget && _done != null)
        {
            Action done = _done;
            _done = null;
            done();
        }
    }
}
