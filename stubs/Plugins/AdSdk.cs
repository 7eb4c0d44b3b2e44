// Stand-in for the ad/analytics/config SDK (NSDK and its namespace) (its Java side is not here): offline (unless a test sets Util.online), no ad ready, no campaign, no remote config; analytics events are printed and kept.
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace SydaTec.NAZARASDK
{
    public static class Util
    {
        // The OS permission answer (set by NSDK.permissionPopUpOk), kept across launches like the device keeps it.
        internal const string PermissionsKey = "NSDK_PermissionsGranted";
        const string UserIdKey = "NSDK_UserId";
        const string SessionKey = "NSDK_LifeTimeSession";
        const string FirstDayKey = "NSDK_FirstLaunchDay";
        static bool sessionCounted;

        public static string getCurrentDate()
        {
            return System.DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static string getCurrentTime()
        {
            return System.DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // No app bundle here: the version of the game assembly that asks.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getAppVersion()
        {
            return Assembly.GetCallingAssembly().GetName().Version.ToString();
        }

        // Generated once and kept in PlayerPrefs.
        public static string getUserId()
        {
            if (!PlayerPrefs.HasKey(UserIdKey))
            {
                PlayerPrefs.SetInt(UserIdKey, new System.Random().Next(1, int.MaxValue));
                PlayerPrefs.Save();
            }
            return PlayerPrefs.GetInt(UserIdKey).ToString();
        }

        // Counted once per launch (and again if the saved counter was wiped).
        public static int getLifeTimeSessionNumber()
        {
            if (!sessionCounted || !PlayerPrefs.HasKey(SessionKey))
            {
                sessionCounted = true;
                PlayerPrefs.SetInt(SessionKey, PlayerPrefs.GetInt(SessionKey) + 1);
                PlayerPrefs.Save();
            }
            return PlayerPrefs.GetInt(SessionKey);
        }

        // Days since the first launch, plus one (the first day is day 1).
        public static int getLifeTimeDay()
        {
            int today = (int)(System.DateTime.Now.Date - new System.DateTime(2000, 1, 1)).TotalDays;
            if (!PlayerPrefs.HasKey(FirstDayKey))
            {
                PlayerPrefs.SetInt(FirstDayKey, today);
                PlayerPrefs.Save();
            }
            return today - PlayerPrefs.GetInt(FirstDayKey) + 1;
        }

        // Offline unless a test sets it, as the network would.
        public static bool online;

        public static bool isOnline()
        {
            return online;
        }

        public static bool hasPermissionGranted(string permission)
        {
            return PlayerPrefs.GetInt(PermissionsKey) == 1;
        }
    }

    public static class Analytics
    {
        public class LoggedEvent
        {
            public string service;
            public string name;
            public Dictionary<string, string> values;
        }

        // The most recent events (oldest dropped past 100), for tests to read.
        public static readonly List<LoggedEvent> events = new List<LoggedEvent>();

        public static void TDLogEvent(string eventName, Dictionary<string, string> values)
        {
            log("TD", eventName, values);
        }

        public static void FlurryLogEvent(string eventName, Dictionary<string, string> values)
        {
            log("Flurry", eventName, values);
        }

        static void log(string service, string eventName, Dictionary<string, string> values)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                pairs.Add(pair.Key + "=" + pair.Value);
            }
            Debug.Log(service + " event " + eventName + ": " + string.Join(", ", pairs));
            events.Add(new LoggedEvent { service = service, name = eventName, values = new Dictionary<string, string>(values) });
            if (events.Count > 100)
            {
                events.RemoveAt(0);
            }
        }
    }

    public static class AppConfig
    {
        // No remote config here: an empty JSON object.
        public static string getGameConfigString()
        {
            return "{}";
        }
    }

    public static class RewardMerchandise
    {
        public static void init(AndroidJavaObject activity, string gameId, bool debug, bool staging)
        {
            Debug.Log("RewardMerchandise: init for game " + gameId + " (no campaign service here)");
        }

        public static bool isCampaignsAvailable()
        {
            return false;
        }

        public static string getCampaignsResponse()
        {
            return string.Empty;
        }
    }
}

// The SDK's C# manager (global: some callers have no SydaTec using). No SDK is started here, so no ad is ever ready.
public class NSDK
{
    public static NSDK instance = new NSDK();
    public static bool isNsdkInit;

    public void onApiInit(bool success, string message)
    {
        Debug.Log("NSDK onApiInit " + success + " " + message);
    }

    public void onAskPermission(bool success)
    {
        Debug.Log("NSDK onAskPermission " + success);
    }

    // The popup's OK asks the OS for the permissions; with no device nothing refuses them, so they are granted
    // (and remembered, so later launches skip the popup).
    public void permissionPopUpOk()
    {
        PlayerPrefs.SetInt(SydaTec.NAZARASDK.Util.PermissionsKey, 1);
        PlayerPrefs.Save();
        onAskPermission(true);
    }

    public bool IsReady()
    {
        return false;
    }

    public void ShowInterstitial()
    {
        Debug.Log("NSDK ShowInterstitial: no interstitial ready");
    }

    public bool isVideoAvailable()
    {
        return false;
    }

    public void ShowVideo()
    {
        Debug.Log("NSDK ShowVideo: no video ready");
    }

    public void onShowAd(Dictionary<string, string> map) { log("onShowAd", map); }
    public void onAdRequestSend(Dictionary<string, string> map) { log("onAdRequestSend", map); }
    public void onAdClosed(Dictionary<string, string> map) { log("onAdClosed", map); }
    public void onAdClicked(Dictionary<string, string> map) { log("onAdClicked", map); }
    public void onAdErrorReceived(Dictionary<string, string> map) { log("onAdErrorReceived", map); }
    public void onAdLoaded(Dictionary<string, string> map) { log("onAdLoaded", map); }
    public void onAdOpened(Dictionary<string, string> map) { log("onAdOpened", map); }
    public void onShowVideo(Dictionary<string, string> map) { log("onShowVideo", map); }
    public void onVideoDownloadCompleted(Dictionary<string, string> map) { log("onVideoDownloadCompleted", map); }
    public void onVideoFinished(Dictionary<string, string> map) { log("onVideoFinished", map); }
    public void onVideoClosed(Dictionary<string, string> map) { log("onVideoClosed", map); }
    public void onVideoErrorReceived(Dictionary<string, string> map) { log("onVideoErrorReceived", map); }
    public void onAdStarted(Dictionary<string, string> map) { log("onAdStarted", map); }
    public void onAdCompleted(Dictionary<string, string> map) { log("onAdCompleted", map); }
    public void onAdSkipped(Dictionary<string, string> map) { log("onAdSkipped", map); }

    static void log(string callback, Dictionary<string, string> map)
    {
        List<string> pairs = new List<string>();
        foreach (KeyValuePair<string, string> pair in map)
        {
            pairs.Add(pair.Key + "=" + pair.Value);
        }
        Debug.Log("NSDK " + callback + ": " + string.Join(", ", pairs));
    }
}
