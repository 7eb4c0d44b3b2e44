/*
 * Tests check the SDK bridge classes, analytics values, the sponsored and promo units, the reward
 * module test and SimpleJSON arrays, mostly by reading what the code logs. logOf swaps Console.Out
 * for a StringWriter while one action runs and then puts the console back. The static log field
 * lets event handlers read what had been written so far, while that action is still running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SimpleJSON;
using SydaTec;
using SydaTec.NAZARASDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SdkAndJsonTests
{
    /// <summary>
    /// The field only holds the current capture while logOf runs; between calls it keeps the last
    /// one.
    /// </summary>
    static StringWriter log;

    // What the code logs (Debug.Log writes to the console) while it runs.
    static string logOf(Action run)
    {
        // The console is put back in finally, so a throwing action cannot leave later tests
        // writing into the capture.
        TextWriter console = Console.Out;
        log = new StringWriter();
        Console.SetOut(log);
        try { run(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    [Fact]
    public void bridgeHandsJavaCallsOnToNSDK()
    {
        TestWorld.reset();
        InitApiObserver init = new InitApiObserver();
        AskPermissionObserver ask = new AskPermissionObserver();
        // What NSDK had logged when each event fired.
        string atInit = null, atAsk = null;
        // Each handler snapshots the log when its event fires. The asserts then show that the NSDK
        // line was logged before the event was raised.
        init.onApiInitCalled += (success, message) => atInit = log.ToString();
        ask.onAskPermissionCalled += success => atAsk = log.ToString();

        string all = logOf(() =>
        {
            init.onApiInit(true, "ready");
            ask.onAskPermission(false);
            new InterstitialCallback().onClosed(new AndroidJavaObject("java.util.HashMap"));
            new VideoCallback().onClosed(new AndroidJavaObject("java.util.HashMap"));
            // These helper calls are checked only for not throwing and not logging errors.
            CSharpUtil.getHashMapFromDictionaryObject(new Dictionary<string, object> { { "level", 3 } });
            CSharpUtil.javaArrayFromCS(new[] { "a", "b" });
        });

        Assert.Contains("NSDK onApiInit True ready", atInit);
        Assert.Contains("NSDK onAskPermission False", atAsk);
        Assert.Contains("NSDK onAdClosed: ", all);
        Assert.Contains("NSDK onVideoClosed: ", all);
        Assert.Null(BeltarixConstants.LeaderBoard.LeaderBoardType.WINS);
    }

    [Fact]
    public void analyticsEventsCarryUtilValues()
    {
        TestWorld.reset();
        Analytics.events.Clear();
        // Both scenes are registered so the loader can move on to the menu once the permission
        // popup's OK is pressed; the wait allows up to 5 s.
        LoaderScene.register();
        MenuScene.register();
        SceneManager.LoadScene(LoaderScene.name);
        Host.step();
        Program.find<MainMenuLoader>().permissionPopupOkButton.onClick.Invoke();
        Assert.True(Host.until(() => Host.scene == MenuScene.name, 5f));
        Host.step();
        // Play to win with no energy left: the out-of-energy popup opens.
        for (int i = 0; i < LivesManager.MAX_LIVES; i++) MainMenu.instance.lm.looseOneLife();
        // With every life spent, starting a tournament opens the out-of-energy popup and sends its
        // analytics.
        MainMenu.instance.loadTournamentLevel();

        Analytics.LoggedEvent first = Analytics.events.Find(e => e.name == "Firstlaunch_Splash_Screen_Open");
        // game_Date is today's local date as yyyy-MM-dd.
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), first.values["game_Date"]);
        Assert.NotEmpty(first.values["game_Version"]);
        List<Analytics.LoggedEvent> shown = Analytics.events.FindAll(e => e.name == "OutOfResource" && e.values["Action"] == "Shown");
        // The "Shown" event is sent twice, first to "TD" and then to "Flurry".
        Assert.Equal(new[] { "TD", "Flurry" }, shown.ConvertAll(e => e.service));
        Assert.Equal(first.values["user_id"], shown[0].values["User_id"]);
        Assert.Equal("Energy", shown[0].values["Resource"]);
        Assert.Matches("^\\d\\d:\\d\\d:\\d\\d$", shown[0].values["Game_Time"]);
        // A fresh save is on its first session and first day, so both counters read "1".
        Assert.Equal("1", shown[0].values["Lifetime_Session_Number"]);
        Assert.Equal("1", shown[0].values["Lifetime_Day"]);
        Assert.Empty(EngineHost.errors);
    }

    [Fact]
    public void sponsoredUnitsHideWithoutCampaign()
    {
        TestWorld.reset();
        SceneKit.begin();
        GreedyFloatUnit unit = SceneKit.get<GreedyFloatUnit>();
        unit.floatUnitId = "float-1";
        unit.gameObject.AddComponent<Image>();
        GreedyUIAd ad = SceneKit.get<GreedyUIAd>();
        ad.gameObject.AddComponent<Image>();
        SceneKit.finish();
        Host.step();

        // With no campaign, both units hide themselves on the first frame.
        Assert.False(unit.gameObject.activeSelf);
        Assert.False(ad.gameObject.activeSelf);
        // A click without a campaign opens no engagement window.
        Assert.DoesNotContain("engagement window", logOf(unit.OnClickButton));
        // The flag is static, so it is cleared in finally to keep later tests free of a campaign.
        GreedyCampaignLoader.greedyCampaignAvailable = true;
        try
        {
            // Enabling the unit again while a campaign is available loads its texture.
            Assert.Contains("texture for float unit float-1", logOf(() => unit.gameObject.SetActive(true)));
            Assert.True(unit.gameObject.activeSelf);
            Assert.Contains("engagement window for float-1", logOf(unit.OnClickButton));
        }
        finally { GreedyCampaignLoader.greedyCampaignAvailable = false; }
        Assert.Empty(EngineHost.errors);
    }

    [Fact]
    public void promoButtonShowsIconAndOpensPage()
    {
        TestWorld.reset();
        SceneKit.begin();
        PlakcButtonImplementation promo = SceneKit.get<PlakcButtonImplementation>();
        promo.gameObject.AddComponent<Button>();
        promo.gameObject.AddComponent<Image>();
        SceneKit.finish();

        Assert.Same(promo.defaultIcon, promo.GetComponent<Image>().sprite);
        // Clicking the button logs the page it opens instead of opening it.
        Assert.Contains("OpenURL: https://www.facebook.com/ExampleStudioPage/", logOf(promo.OnClick));
    }

    [Theory]
    [InlineData(RuntimePlatform.LinuxPlayer, false)]
    [InlineData(RuntimePlatform.Android, true)]
    public void rewardModuleTestStartsOnlyOnDevice(RuntimePlatform platform, bool starts)
    {
        TestWorld.reset();
        // The platform is changed only for this test and set back to LinuxPlayer in finally.
        Application.platform = platform;
        try
        {
            SceneKit.begin();
            SceneKit.get<RewardModuleTest>();
            SceneKit.finish();
            // Only on Android does the first frame start the reward module.
            Assert.Equal(starts, logOf(() => Host.step()).Contains("RewardMerchandise: init for game 6"));
        }
        finally { Application.platform = RuntimePlatform.LinuxPlayer; }
        Assert.Empty(EngineHost.errors);
    }

    [Fact]
    public void jsonArrayIndexesPrintsAndSerializes()
    {
        TestWorld.reset();
        JSONArray list = new JSONArray();
        list[0] = new JSONArray();
        // Index 7 is past the end, yet the array holds 2 items afterwards, so the new item is
        // appended rather than stored at 7.
        list[7] = new JSONArray();
        list[1][0] = new JSONArray();
        // Reading an absent index returns a lazy placeholder and leaves the count at 2.
        JSONNode missing = list[5];
        Assert.IsType<JSONLazyCreator>(missing);
        Assert.Equal(2, list.Count);
        // Assigning into the placeholder adds it to the array, which brings the count to 3.
        missing[0] = new JSONArray();

        Assert.Equal(3, list.Count);
        Assert.Equal("[ [  ], [ [  ] ], [ [  ] ] ]", list.ToString());
        // Carriage returns are removed so the check does not depend on the platform's line
        // endings.
        Assert.Equal("[ \n  [ \n    ], \n  [ \n    [ \n      ]\n    ], \n  [ \n    [ \n      ]\n    ]\n  ]", list.ToJSON(0).Replace("\r", ""));
        MemoryStream bytes = new MemoryStream();
        list.Serialize(new BinaryWriter(bytes));
        // The binary form is compared byte for byte with a fixed expected array.
        Assert.Equal(new byte[] { 1, 3, 0, 0, 0, 1, 0, 0, 0, 0, 1, 1, 0, 0, 0, 1, 0, 0, 0, 0, 1, 1, 0, 0, 0, 1, 0, 0, 0, 0 }, bytes.ToArray());
    }
}
