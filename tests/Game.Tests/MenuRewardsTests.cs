using System.Collections;
using System.Reflection;
using GooglePlayGames.BasicApi;
using LitJson;
using SydaTec.NAZARASDK;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;

// Issue 5, jobs 5-8: the reward-level spin, the challenger screen, the leaderboards, toggles and panels.
public class MenuRewardsTests
{
    class Score : IScore
    {
        public int rank { get; set; }
        public string formattedValue { get; set; }
        public string userID { get; set; }
    }

    // The menu after the start, with the given stars saved on the first levels.
    static void menuWithStars(params int[] stars)
    {
        TestWorld.startGame();
        for (int i = 0; i < stars.Length; i++) PlayerManager.instance.gameLevel[i].starsAchieved = stars[i];
        PlayerManager.instance.saveProgress();
    }

    static LevelObjectUI openMap(string level)
    {
        MainMenu.instance.openLevelMap_UI();
        Host.step(15);
        return Program.find<LevelObjectUI>(level);
    }

    // A board as the sign-in service hands it: scores 1000, 990, ... for users u1, u2, ...; the player is u<myRank>.
    static LeaderboardScoreData board(int scores, int myRank)
    {
        IScore[] all = new IScore[scores];
        for (int i = 0; i < scores; i++) all[i] = new Score { rank = i + 1, formattedValue = (1000 - 10 * i).ToString(), userID = "u" + (i + 1) };
        return new LeaderboardScoreData(all, new Score { rank = myRank, formattedValue = "55", userID = "u" + myRank }, (ulong)scores);
    }

    // Back to no network, no sign-in and no boards.
    static void offline()
    {
        Util.online = false;
        Social.signedIn = false;
        SocialFeatures.dailyData = SocialFeatures.weeklyData = SocialFeatures.allTimeData = null;
        SocialFeatures.gotLeaderboard_Daily = SocialFeatures.gotLeaderboard_Weekly = SocialFeatures.gotLeaderboard_AllTime = false;
        SocialFeatures.allUsersInLeaderboardDict.Clear();
    }

    static ChallengerMode_UI openChallenger()
    {
        MainMenu.instance.openChallengerMode_UI();
        Host.step(45);
        return Program.find<ChallengerMode_UI>();
    }

    // Job 5: the spin button of a reward level with a star opens the wheel, and the wheel's button spins it to its sector.
    [Fact]
    public void rewardLevelSpinsTheWheel()
    {
        menuWithStars(1, 1, 1, 1, 1);
        LevelObjectUI marker = openMap("5");
        Assert.True(marker.spinWheelButton.activeSelf);
        marker.spinWheelButton.GetComponent<Button>().onClick.Invoke();
        FortuneWheelSpin wheel = Program.find<FortuneWheelSpin>();
        Assert.NotNull(wheel);
        Assert.True(PlayerManager.instance.gameLevel[4].rewardClaimed);

        wheel.spinWheelOnClick();
        Host.step(150);
        float sector = 360f / wheel.options;
        Assert.Equal(360f - (wheel.winner * sector - sector / 2), wheel.wheel.eulerAngles.z, 2);

        // Space spins it too, but not again while it turns.
        EngineHost.pressKey(KeyCode.Space);
        Host.step();
        DG.Tweening.Tweener spin = wheel.spinTweener;
        EngineHost.pressKey(KeyCode.Space);
        Host.step();
        Assert.Same(spin, wheel.spinTweener);
        Host.step(150);
        Assert.False(wheel.spinning);
        Assert.Empty(EngineHost.errors);
    }

    // The spin is claimed once: one listener however often the map opens, the button gone once claimed (also after a
    // restart), and no button on a reward level without a star.
    [Fact]
    public void spinIsClaimedOnce()
    {
        menuWithStars(1, 1, 1, 1, 1, 1, 1, 1, 1);
        LevelObjectUI noStar = openMap("10");
        Assert.True(noStar.thisLevel.isUnlocked && noStar.thisLevel.isRewardLevel);
        Assert.False(noStar.spinWheelButton.activeSelf);
        MainMenu.instance.closeLevelMap_UI();
        Button spin = openMap("5").spinWheelButton.GetComponent<Button>();
        IList listeners = (IList)typeof(UnityEvent).GetField("listeners", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(spin.onClick);
        Assert.Single(listeners);

        spin.onClick.Invoke();
        Program.find<Rewards_UI>().closeSpinWheel_UI();
        MainMenu.instance.closeLevelMap_UI();
        Assert.False(openMap("5").spinWheelButton.activeSelf);

        string folder = Application.persistentDataPath;
        foreach (GameObject go in EngineHost.gameObjects.ToArray()) Object.DestroyImmediate(go);
        Application.persistentDataPath = folder;
        Assert.True(Program.startGame());
        Assert.False(openMap("5").spinWheelButton.activeSelf);
        Assert.True(PlayerManager.instance.gameLevel[4].rewardClaimed);
        Assert.Empty(EngineHost.errors);
    }

    // Job 6: offline the screen shows the offline board and play-to-win the offline popup; the daily tab shows the gift
    // RewardsManager holds and its end time. Online and signed in, play-to-win shows the time left and plays the
    // tournament level for one energy.
    [Fact]
    public void challengerScreenPlaysToWin()
    {
        menuWithStars();
        // The end times show 5h30m ahead of UTC on a device in any zone.
        string zone = System.Environment.GetEnvironmentVariable("TZ");
        System.Environment.SetEnvironmentVariable("TZ", "America/New_York");
        System.TimeZoneInfo.ClearCachedData();
        try
        {
            RewardsManager.instance.jsonObject_LeaderboardGift_Daily = JsonMapper.ToObject(
                "{\"data\":[{\"gift_name\":\"cap\",\"gift_image\":\"http://gift/cap.png\",\"validto\":\"2030-05-03T06:00:00Z\"}]}");
            RewardsManager.instance.gotLeaderboardGift_Daily = true;
            ChallengerMode_UI screen = openChallenger();
            Assert.True(screen.leaderboardGetter.leaderboardUnavailable_Offline.activeSelf);
            Assert.Same(screen.cap, screen.dailyReward_1to10.sprite);
            Assert.Equal("Ends 03/05/2030  1130hrs", screen.timerValue.text);
            screen.onValueChanged_Weekly(true);
            Assert.True(screen.tournamentOver.activeSelf);
            Assert.Same(screen.tournamentOver_Weekly, screen.tournamentOverHolder.sprite);

            screen.playToWinProxy();
            Host.step(45);
            Assert.True(screen.popupPanel.activeSelf);
            screen.onClickOkay();

            Util.online = true;
            screen.onValueChanged_Monthly(true);
            Assert.Equal("Log in to access leaderboards", screen.leaderboardGetter.leaderboardUnavailableMsg.text);
            Assert.True(screen.leaderboardGetter.leaderboardUnavailableMsg.gameObject.activeSelf);
            Social.signedIn = true;
            screen.playToWinProxy();
            Host.step(45);
            Assert.False(screen.popupPanel.activeSelf);
            Assert.Equal(MainMenu.PossibleMainMenuGameScreen.TIME_LEFT_POPUP, MainMenu.instance.currentGameScreen);
            Assert.StartsWith("Tournament Over", screen.timeLeftWeekly.text);
            Assert.Equal("1130hrs   03/05/2030", screen.timeLeftDaily.text);
            Assert.Equal(5, StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID));

            Assert.Empty(EngineHost.errors);

            // The match scene loads at once; no frame of it is run here.
            screen.onClickPlayFromTimeLeft();
            Assert.Equal("Arcade-V1", Host.scene);
            Assert.Equal(4, StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID));
            Assert.Equal(SuperGameManager.GameModes.REWARDS_MODE, SuperGameManager.instance.currentGame);
            Assert.True(PlayerManager.instance.isGameTournament);
        }
        finally
        {
            offline();
            System.Environment.SetEnvironmentVariable("TZ", zone);
            System.TimeZoneInfo.ClearCachedData();
        }
    }

    // Job 7: signed in with no board yet the board says "Loading"; the daily board the service hands in then shows its
    // rows (rank, name, score, the player's own as "YOU"); on the weekly board the player, ranked below the rows
    // shown, takes the last row.
    [Fact]
    public void leaderboardsShowTheRows()
    {
        menuWithStars();
        try
        {
            Util.online = true;
            Social.signedIn = true;
            ChallengerMode_UI screen = openChallenger();
            LeaderboardGetter boards = screen.leaderboardGetter;
            Assert.Equal("Loading", boards.leaderboardUnavailableMsg.text);
            Assert.False(boards.leaderboardBody.activeSelf);

            SocialFeatures.allUsersInLeaderboardDict["u1"] = new SocialFeatures.LeaderboardUser { userName = "Ann" };
            SocialFeatures.dailyData = board(3, 2);
            SocialFeatures.weeklyData = board(10, 20);
            SocialFeatures.loadLeaderboardData_Daily();
            SocialFeatures.loadLeaderboardData_Weekly();
            Host.step(45);
            Assert.True(boards.leaderboardBody.activeSelf);
            LeaderboardEntry_UI[] rows = boards.leaderboardEntry.ToArray();
            Assert.Equal(new[] { "1 Ann 1000", "2 YOU 990", "3 XXX 980" }, new[] { show(rows[0]), show(rows[1]), show(rows[2]) });
            Assert.False(rows[3].gameObject.activeSelf);

            screen.onValueChanged_Weekly(true);
            Assert.Equal("20 YOU 55", show(rows[9]));
            Assert.Equal("9 XXX 920", show(rows[8]));

            // A name that arrives later shows on the next retry; the player's row stays "YOU".
            SocialFeatures.allUsersInLeaderboardDict["u9"] = new SocialFeatures.LeaderboardUser { userName = "Ida" };
            SocialFeatures.allUsersInLeaderboardDict["u10"] = new SocialFeatures.LeaderboardUser { userName = "Ned" };
            Host.step(45);
            Assert.Equal("9 Ida 920", show(rows[8]));
            Assert.Equal("20 YOU 55", show(rows[9]));
            Assert.Empty(EngineHost.errors);
        }
        finally { offline(); }
    }

    // A daily board loaded without scores gives way to the weekly one that has them.
    [Fact]
    public void anEmptyDailyBoardGivesWayToTheWeekly()
    {
        menuWithStars();
        try
        {
            Util.online = true;
            Social.signedIn = true;
            LeaderboardGetter boards = openChallenger().leaderboardGetter;
            SocialFeatures.dailyData = board(0, 1);
            SocialFeatures.weeklyData = board(10, 2);
            SocialFeatures.loadLeaderboardData_Daily();
            SocialFeatures.loadLeaderboardData_Weekly();
            Host.step(3);
            Assert.True(boards.leaderboardBody.activeSelf);
            Assert.Equal("2 YOU 990", show(boards.leaderboardEntry[1]));
            Assert.Empty(EngineHost.errors);
        }
        finally { offline(); }
    }

    static string show(LeaderboardEntry_UI row)
    {
        return row.rankText.text + " " + row.userNameText.text + " " + row.scoreText.text;
    }

    // Job 8: the menu's sound switch starts as the saved "SoundStatus" and swaps its checkmark when tapped; the offline
    // popup fades in when it opens and fades out and closes on its close button; the button sound plays.
    [Fact]
    public void togglesAndPanels()
    {
        TestWorld.reset();
        PlayerPrefs.SetInt("SoundStatus", 1);
        Program.registerScenes();
        Assert.True(Program.startGame());
        CustomToggle sound = Program.find<CustomToggle>("soundSwitch");
        Assert.True(sound.toggle.isOn);
        Assert.Same(sound.onSprite, sound.checkMarkImage.sprite);
        sound.toggle.isOn = false;
        Assert.Same(sound.offSprite, sound.checkMarkImage.sprite);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundStatus"));

        // A switch whose toggle and checkmark are left for the script to find.
        GameObject bare = new GameObject("bare");
        bare.SetActive(false);
        bare.AddComponent<Toggle>();
        SceneKit.blank("Checkmark", SceneKit.blank("Background", bare.AddComponent<CustomToggle>()).transform).AddComponent<Image>();
        CustomToggle bareSwitch = bare.GetComponent<CustomToggle>();
        bareSwitch.savingToPlayerPrefs = true;
        bareSwitch.playerPrefString = "SoundStatus";
        bare.SetActive(true);
        Assert.False(bareSwitch.toggle.isOn);
        Assert.Same(bareSwitch.offSprite, bareSwitch.checkMarkImage.sprite);
        IconsManager.instance.playButtonPressSound();

        ChallengerMode_UI screen = openChallenger();
        screen.playToWin();
        CanvasGroup popup = screen.popupPanel.GetComponent<CanvasGroup>();
        Host.step(3);
        Assert.InRange(popup.alpha, 0.01f, 0.99f);
        Host.step(15);
        Assert.Equal(1f, popup.alpha);
        screen.popupPanel.GetComponent<PanelAnims>().onPanelClose();
        Host.step(3);
        Assert.True(screen.popupPanel.activeSelf);
        Host.step(15);
        Assert.False(screen.popupPanel.activeSelf);
        Assert.Equal(0f, popup.alpha);
        Assert.Empty(EngineHost.errors);
    }
}
