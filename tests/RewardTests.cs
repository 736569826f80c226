/*
 * Checks the timed money and point rewards, the Play Games achievement and leaderboard reports,
 * and the money save file. Each test drives the game through GameTest's Run and Set steps and then
 * reads preferences, screen text and button states.
 */
using GooglePlayGames;
using UnityEngine;

// Timed rewards, achievements and leaderboards, and the money save file.
public class RewardTests : GameTest
{
    [Fact]
    public void AfterSixMinutesTheRewardsUnlockAndTheTimerStartsAgain()
    {
        // The button is still locked after 357 waited seconds and unlocked after one more, so
        // shifting the timer by a second fails one of these asserts.
        Run("wait 357");
        Assert.False(Interactable("TimeMoneyOch.m"));
        Run("wait 1");
        Assert.True(Interactable("TimeMoneyOch.m"));
        Assert.True(Interactable("TimeMoneyOch.o"));
        Assert.Equal("00:00", Screen("TimeMoneyOch.mm"));

        // The reward panel is closed first, then reopened and claimed.
        Run("TimeMoneyOch.monclose");
        Run("TimeMoneyOch.mon; TimeMoneyOch.mon1");
        Assert.True(Active("TimeMoneyOch.Mon"));
        Assert.Contains("ad YOUR_MONEY_AD_UNIT_ID", output.ToString());
        Assert.Equal(3000, Pref("Money"));
        // Claiming restarts the timer at 05:59 and locks the button again.
        Assert.Equal("05:59", Screen("TimeMoneyOch.mm"));
        Assert.False(Interactable("TimeMoneyOch.m"));

        Run("TimeMoneyOch.och; TimeMoneyOch.och1");
        Assert.Equal(2, Pref("Ochki"));
        Assert.Equal("05:59", Screen("TimeMoneyOch.ss"));
    }

    [Fact]
    public void WorkAndPurchasesReachAchievementsAndLeaderboards()
    {
        Set(("Money", 1200), ("Level", 3));
        Run("MoneyMenu.but");
        Run("MobScript.buy1");
        // The reported values are read from the maps on the active platform object.
        var platform = (PlayGamesPlatform)Social.Active;
        // One work press plus the 1200 phone purchase completes the first two achievements but not
        // the third.
        Assert.Equal(100.0, platform.achievements["ACHIEVEMENT_ID_1"]);
        Assert.Equal(100.0, platform.achievements["ACHIEVEMENT_ID_2"]);
        Assert.False(platform.achievements.ContainsKey("ACHIEVEMENT_ID_3"));
        Assert.Equal(Pref("Moner"), platform.leaderboards["LEADERBOARD_ID_1"]);
        // 1200 is the phone's price.
        Assert.Equal(1200, platform.leaderboards["LEADERBOARD_ID_2"]);
    }

    [Fact]
    public void MoneySavedEachFrameIsRestoredBySde()
    {
        Run("MoneyMenu.but");
        // This is the Money value saved after one work press, which the Kafe step and then sde
        // must restore.
        var saved = Pref("Money");
        Run("MoneyMenu.Kafe; SaveGame.sde");
        Assert.Equal(saved, Pref("Money"));
    }
}
