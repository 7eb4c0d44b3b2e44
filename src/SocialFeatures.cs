using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;

/// <summary>
/// Sign-in, leaderboards and achievements over the platform's social service (Social.localUser).
/// A board counts as loaded once the service has handed its data in (dailyData, weeklyData,
/// allTimeData); until then each got* flag is false and the data null. Player names of the loaded
/// boards are kept in allUsersInLeaderboardDict by user id; no names are fetched here, so
/// onUsernameLoad is not raised.
/// </summary>
public static class SocialFeatures
{
    public class LeaderboardUser
    {
        public string userName;
    }

    public static event Action onLeaderboardDataLoad_Daily;
    public static event Action onLeaderboardDataLoad_Weekly;
    public static event Action onLeaderboardDataLoad_AllTime;
    public static event Action onUsernameLoad;

    public static bool gotLeaderboard_Daily;
    public static bool gotLeaderboard_Weekly;
    public static bool gotLeaderboard_AllTime;

    public static LeaderboardScoreData dailyData;
    public static LeaderboardScoreData weeklyData;
    public static LeaderboardScoreData allTimeData;

    public static Dictionary<string, LeaderboardUser> allUsersInLeaderboardDict = new Dictionary<string, LeaderboardUser>();

    public static bool isUserLoggedInPlayGameServices
    {
        get { return isUserAuthenticated(); }
    }

    public static bool isUserAuthenticated()
    {
        return Social.localUser.authenticated;
    }

    // There is no sign-in service to open a dialog on, so the player stays signed out.
    public static void showLoginDialogBox()
    {
        Debug.Log("Sign-in is not available");
    }

    public static void loadLeaderboardData_Daily()
    {
        if (dailyData != null)
        {
            gotLeaderboard_Daily = true;
            if (onLeaderboardDataLoad_Daily != null)
            {
                onLeaderboardDataLoad_Daily();
            }
        }
    }

    public static void loadLeaderboardData_Weekly()
    {
        if (weeklyData != null)
        {
            gotLeaderboard_Weekly = true;
            if (onLeaderboardDataLoad_Weekly != null)
            {
                onLeaderboardDataLoad_Weekly();
            }
        }
    }

    public static void loadLeaderboardData_AllTime()
    {
        if (allTimeData != null)
        {
            gotLeaderboard_AllTime = true;
            if (onLeaderboardDataLoad_AllTime != null)
            {
                onLeaderboardDataLoad_AllTime();
            }
        }
    }

    // Achievements go to the service only for a signed-in player; none is reachable here.
    public static void ReportAchievement(string achievementId, int progress)
    {
        if (isUserLoggedInPlayGameServices)
        {
            Debug.Log("Achievement " + achievementId + " progress " + progress + " not reported: no achievement service");
        }
    }
}
