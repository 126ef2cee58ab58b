using System;
using com.ootii.Messages;
using UnityEngine;

/// <summary>
/// The player's saved data: cash (in hundredths), score (coins), level and opened red envelopes.
/// </summary>
public class UserData
{
    public static int GetTotalCash()
    {
        return PlayerPrefs.GetInt("totalCash", 0);
    }

    public static void AddTotalCash(int amount)
    {
        PlayerPrefs.SetInt("totalCash", GetTotalCash() + amount);
    }

    public static int GetTotalScore()
    {
        return PlayerPrefs.GetInt("totalScore", 0);
    }

    public static void AddTotalScore(int amount)
    {
        PlayerPrefs.SetInt("totalScore", GetTotalScore() + amount);
        MessageDispatcher.SendMessage(Events.SCORE_CHANGED, 0f);
    }

    /// <summary>
    /// The level being played; 1 before any level is passed.
    /// </summary>
    public static int GetCurrentLevel()
    {
        return PlayerPrefs.GetInt("currentLevel", 1);
    }

    public static bool HasOpenRedBag(int level)
    {
        return PlayerPrefs.GetInt("openRedBag" + level, 0) == 1;
    }

    public static void OpenRedBag(int level)
    {
        PlayerPrefs.SetInt("openRedBag" + level, 1);
        PlayerPrefs.SetString("lastDayGetRedbag", DateTime.Now.ToString());
    }

    /// <summary>
    /// When a red envelope was last opened; DateTime.MinValue before any.
    /// </summary>
    public static DateTime GetLastDayGetRedbag()
    {
        if (PlayerPrefs.HasKey("lastDayGetRedbag"))
        {
            return DateTime.Parse(PlayerPrefs.GetString("lastDayGetRedbag"));
        }
        return DateTime.MinValue;
    }
}
