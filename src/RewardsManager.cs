using System;
using LitJson;
using UnityEngine;

/// <summary>
/// Holds the leaderboard gift data of the challenger screen, {"data":[{"gift_name", "gift_image",
/// "validto"}]} per board. Nothing is fetched here (offline), so each object stays null and each
/// flag false until gift data is handed in.
/// </summary>
public class RewardsManager : MonoBehaviour
{
    public static RewardsManager instance;

    public JsonData jsonObject_LeaderboardGift_Daily;
    public JsonData jsonObject_LeaderboardGift_Weekly;
    public JsonData jsonObject_LeaderboardGift_Monthly;
    public JsonData jsonObject_LeaderboardGift_Custom;

    public bool gotLeaderboardGift_Daily;
    public bool gotLeaderboardGift_Weekly;
    public bool gotLeaderboardGift_Monthly;
    public bool gotLeaderboardGift_Custom;

    public DateTime fetchTime_Daily;
    public DateTime fetchTime_Weekly;
    public DateTime fetchTime_Monthly;

    private void Awake()
    {
        instance = this;
    }
}
