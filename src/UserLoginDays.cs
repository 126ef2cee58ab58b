using System;
using UnityEngine;

/// <summary>
/// Counts the distinct days on which the game was started, in PlayerPrefs.
/// </summary>
public class UserLoginDays
{
    public static void Login()
    {
        string today = DateTime.Now.ToString("yyyy-MM-dd");
        if (PlayerPrefs.GetString("lastLoginDay", "") != today)
        {
            PlayerPrefs.SetString("lastLoginDay", today);
            PlayerPrefs.SetInt("loginDays", PlayerPrefs.GetInt("loginDays", 0) + 1);
        }
        Debug.Log("UserLoginDays:" + PlayerPrefs.GetInt("loginDays", 0));
    }
}
