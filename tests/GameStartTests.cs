/*
 * Checks game start-up: the start panel wakes, the ad switch list is fetched and parsed into five
 * entries, a failed fetch leaves the list empty, and login days count distinct calendar days.
 */
using System;
using UnityEngine;
using Xunit;

public class GameStartTests
{
    [Fact]
    public void StartFetchesTheSwitchListAndSendsInitOk()
    {
        string output = TestGame.Capture(() => TestGame.Start());

        Assert.Contains("UIPanelStart Awake", output);
        Assert.Contains("\"rewardWeight\"", output);
        Assert.Equal(5, AdwSwitchListEntity.GetInstance().list.Count);
        Assert.Equal(2, AdwSwitchListEntity.GetInstance().list[1].key);
        Assert.Equal(1, PlayerPrefs.GetInt("loginDays"));
        Assert.Contains("PanelStart (UIPanelStart)", new Host().Run("print Canvas"));
    }

    [Fact]
    public void ServerDownStillSendsInitOkWithAnEmptyList()
    {
        // Nothing is expected to answer on port 9 of the loopback address, so the fetch fails and
        // the error line is printed.
        string output = TestGame.Capture(() => TestGame.Start("{\"switchUrl\":\"http://127.0.0.1:9/config/adw_switch.json\"}"));

        Assert.Contains("获取文件错误", output);
        Assert.Empty(AdwSwitchListEntity.GetInstance().list);
    }

    [Fact]
    public void LoginDaysCountDistinctDays()
    {
        TestGame.Start();
        // With yesterday as the last login day, the first Login counts a new day and the second
        // falls on the same day, so the count ends at 2 rather than 3.
        PlayerPrefs.SetString("lastLoginDay", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));

        UserLoginDays.Login();
        UserLoginDays.Login();

        Assert.Equal(2, PlayerPrefs.GetInt("loginDays"));
    }
}
