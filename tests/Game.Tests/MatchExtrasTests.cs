using System.Linq;
using UnityEngine;
using Xunit;

// Issue 7, jobs 1-4: power-ups, pause and sound, the tutorial, the extra life.
public class MatchExtrasTests
{
    const string SUPER = StoreManager.SUPER_SHOT_ITEM_ID, SWING = StoreManager.SWING_ASSIST_ITEM_ID, BOUNCE = StoreManager.BOUNCE_ASSIST_ITEM_ID;

    // The menu after the start, with levels up to the given one unlocked.
    static void menu(int unlockedUpTo = 1)
    {
        TestWorld.startGame();
        for (int i = 1; i < unlockedUpTo; i++) PlayerManager.instance.gameLevel[i].isUnlocked = true;
    }

    // A career level loaded and played up to its first delivery's run-up (no director: nothing is released).
    static FullGameManager firstRunup(int level)
    {
        menu(level);
        Assert.True(Program.openLevel(level) && Program.startLevel());
        Assert.True(Host.until(() => FullGameManager.instance.ballNumber == 1, 5f));
        return FullGameManager.instance;
    }

    static int after(string line) { return ScreenPrinter.lines.IndexOf(line); }

    static string ballAfter(int index) { return ScreenPrinter.lines.Skip(index).First(l => l.StartsWith("Ball ")); }

    [Fact]
    public void powerupButtonsSpendTheirBalances()
    {
        menu(5);
        Assert.True(Program.openLevel(5) && Program.startLevel());
        MatchDirector.play("SBWL" + "R.LRL");

        int super = after("> Super shot: on (notice), 4 left");
        Assert.True(super >= 0, string.Join("\n", ScreenPrinter.lines.Where(l => l.StartsWith(">"))));
        Assert.Contains("> Bounce assist: on, pitch marker shown (notice), 4 left", ScreenPrinter.lines);
        Assert.Contains(ScreenPrinter.lines, l => l.StartsWith("> Swing assist: on, arrow ") && l.EndsWith("(notice), 4 left"));
        Assert.Contains("-> 6 runs", ballAfter(super));
        Assert.Empty(EngineHost.errors);
    }

    // The allowance resets every career match to 5 from above or below; one activation a delivery;
    // at the release the unused buttons go off and slide away; a 0 balance leaves the button off;
    // the bar is hidden in career below level 5.
    [Fact]
    public void powerupBalances()
    {
        FullGameManager game = firstRunup(1);
        Assert.False(game.powerupManager_UI.gameObject.activeInHierarchy);
        Assert.Equal(new[] { 5, 5, 5 }, new[] { StoreManager.GetBalance(SUPER), StoreManager.GetBalance(SWING), StoreManager.GetBalance(BOUNCE) });

        StoreManager.Give(SWING, 3);
        game = firstRunup(5);
        PowerupManager_UI bar = game.powerupManager_UI;
        Assert.True(bar.gameObject.activeInHierarchy);
        Assert.Equal(5, StoreManager.GetBalance(SWING));

        bar.superShotButton.onClick.Invoke();
        bar.superShotButton.onClick.Invoke();
        Assert.Equal(4, StoreManager.GetBalance(SUPER));
        Assert.Equal("4", game.batsman1.superShotCount.text);
        game.bowler1.anim.gameObject.SendMessage("ballReleaseMthd");
        Host.step(10);
        Assert.True(bar.superShotButton.interactable);
        Assert.Equal(0f, bar.superShotRT.anchoredPosition.y);
        Assert.False(bar.swingAssistButton.interactable);
        Assert.Equal(-130f, bar.swingAssistRT.anchoredPosition.y, 3);

        StoreManager.Take(BOUNCE, 5);
        game.bouceIndicator.resetBounceIndicator();
        Assert.False(bar.bounceAssistButton.interactable);
        Assert.Equal("0", game.bouceIndicator.bounceIndicatorCount.text);
        game.swingIndicator.resetSwingAssist();
        Assert.True(bar.swingAssistButton.interactable);
    }

    [Fact]
    public void pauseSwitchesSoundAndQuits()
    {
        menu();
        Assert.True(Program.openLevel(1) && Program.startLevel());
        MatchDirector.play("PLRLR.LRL" + MatchDirector.defaultTaps);   // one pause in the 12 balls
        int paused = after("Paused: time scale 0, sound off, music off");
        Assert.Equal("Match screen: PAUSE", ScreenPrinter.lines[paused + 1]);
        Assert.Matches(@"^  \[Objective\] .*\(16 runs left\)$", ScreenPrinter.lines[paused + 2]);
        string still = ScreenPrinter.lines.First(l => l.StartsWith("After 1 s the run-up is at "));
        Assert.Matches(@"at (\S+) \(\1 at the pause\)", still);
        Assert.Contains("> Switched: sound on, music on (saved 1/1)", ScreenPrinter.lines);
        Assert.Contains("Resumed: time scale 1", ScreenPrinter.lines);
        Assert.True(Program.goHome());

        ScreenPrinter.lines.Clear();
        Assert.True(Program.openLevel(1) && Program.startLevel());
        Host.step();
        Assert.Equal(1f, FullGameUI.instance.pauseMenu_UI.soundEffectsNode.volume);
        MatchDirector.play("QL");
        Assert.Contains("Paused: time scale 0, sound on, music on", ScreenPrinter.lines);
        Assert.Contains("> Switched: sound off, music off (saved 0/0)", ScreenPrinter.lines);
        Assert.Equal("MainMenu", Host.scene);
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(EngineHost.errors);
    }

    // The back key by screen: play pauses, the pause resumes, the video and the game-over animation
    // ignore it.
    [Fact]
    public void backKeyPerScreen()
    {
        firstRunup(2);
        FullGameUI ui = FullGameUI.instance;
        Assert.Equal(FullGameUI.PossibleGameSceneScreens.MAIN_GAME, ui.currentGameScreen);
        EngineHost.pressKey(KeyCode.Escape);
        Host.step();
        Assert.Equal(FullGameUI.PossibleGameSceneScreens.PAUSE, ui.currentGameScreen);
        Assert.True(ui.pauseMenu_UI.gameObject.activeInHierarchy && !ui.inGameDisplay.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        EngineHost.pressKey(KeyCode.Escape);
        Host.step();
        Assert.Equal(FullGameUI.PossibleGameSceneScreens.MAIN_GAME, ui.currentGameScreen);
        Assert.True(!ui.pauseMenu_UI.gameObject.activeInHierarchy && ui.inGameDisplay.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        foreach (FullGameUI.PossibleGameSceneScreens screen in new[] { FullGameUI.PossibleGameSceneScreens.VIDEO_AD, FullGameUI.PossibleGameSceneScreens.GAME_OVER_ANIMATION })
        {
            ui.currentGameScreen = screen;
            EngineHost.pressKey(KeyCode.Escape);
            Host.step();
            Assert.Equal(screen, ui.currentGameScreen);
            Assert.False(ui.pauseMenu_UI.gameObject.activeInHierarchy);
        }
        Assert.Empty(EngineHost.errors);
    }

    [Fact]
    public void tutorialOnLevelOne()
    {
        menu();
        Assert.True(Program.openLevel(1) && Program.startLevel());
        MatchDirector.play(null);
        Assert.Contains("Tutorial: TAP to hit the ball left (time scale 0, only L) > tap L -> time scale 1", ScreenPrinter.lines);
        Assert.Contains("Tutorial: TAP to hit the ball right (time scale 0, only R) > tap R -> time scale 1", ScreenPrinter.lines);
        Assert.Empty(EngineHost.errors);
    }

    // The prompt stops time until the taught side is tapped; the other side does not start it again.
    // Level 2 has no tutorial.
    [Fact]
    public void tutorialWaitsForTheTaughtSide()
    {
        FullGameManager game = firstRunup(1);
        TutorialManager tutorial = game.tutorialManager;
        Assert.True(Host.until(() => tutorial.TutorialParent.activeInHierarchy, 5f));
        Assert.Equal(0f, Time.timeScale);
        game.batsman1.UI_Right();
        Host.step();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(tutorial.TutorialParent.activeInHierarchy);
        game.batsman1.UI_Left();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(tutorial.TutorialParent.activeInHierarchy);

        game = firstRunup(2);
        Assert.False(Host.until(() => game.tutorialManager.TutorialParent.activeInHierarchy, 4f));
        Assert.Equal(1f, Time.timeScale);
    }

    // Rewards mode (one wicket left, the first session): each Y takes the next life offered, at 1,
    // 2 and 4 coins, and the innings goes on; the fourth offer is declined with "No" and the back key.
    [Fact]
    public void extraLifeWithCoinsThenDeclined()
    {
        menu();
        StoreManager.Give(StoreManager.COINS_ITEM_ID, 10);
        Assert.True(Program.startMode("rewards"));
        MatchDirector.play("YLRLR.LRL");
        string[] offers = ScreenPrinter.lines.Where(l => l.StartsWith("> Extra life")).ToArray();
        Assert.Equal(new[] { "> Extra life for 1 coins: taken, 9 coins left", "> Extra life for 2 coins: taken, 7 coins left",
            "> Extra life for 4 coins: taken, 3 coins left" }, offers);
        Assert.Contains("/9 ", ballAfter(after(offers[0])));
        Assert.True(after("> Back key (accept defeat)") > after("> No (extra life)") && after("> No (extra life)") > after(offers[2]));
        Assert.True(FullGameUI.instance.gameOver_UI.gameObject.activeInHierarchy);
        Assert.Equal(FullGameManager.instance.maximumWickets, FullGameManager.instance.teamWickets);
        Assert.Empty(EngineHost.errors);
    }

    // In career the offer comes only when player1 is out (or all are out), otherwise defeat at once;
    // no video is ever ready, so that way is off; the back key does nothing until "No" was used;
    // the life undoes the wicket and goes on; declining ends on the game-over screen.
    [Fact]
    public void extraLifeBranches()
    {
        FullGameManager game = firstRunup(2);
        SaveMe_UI saveMe = FullGameUI.instance.saveMePanel;
        game.hasGameEnded = true;
        game.endOf_NPC_Anims();
        Host.step(90);
        Assert.False(saveMe.gameObject.activeInHierarchy);
        Assert.True(Host.until(() => FullGameUI.instance.gameOver_UI.gameObject.activeInHierarchy, 5f));

        game = firstRunup(2);
        saveMe = FullGameUI.instance.saveMePanel;
        StoreManager.Give(StoreManager.COINS_ITEM_ID, 1);
        game.teamWickets = 1;
        game.player1.IsOut = true;
        game.hasGameEnded = true;
        game.endOf_NPC_Anims();
        Assert.True(Host.until(() => saveMe.gameObject.activeInHierarchy, 3f));
        Assert.Equal(FullGameUI.PossibleGameSceneScreens.SAVE_ME, FullGameUI.instance.currentGameScreen);
        Assert.False(saveMe.videoReviveButton.interactable);
        Assert.True(saveMe.coinsReviveButton.interactable);
        EngineHost.pressKey(KeyCode.Escape);
        Host.step(60);
        Assert.True(saveMe.gameObject.activeInHierarchy);

        saveMe.coinsReviveButton.onClick.Invoke();
        Assert.True(Host.until(() => !saveMe.gameObject.activeInHierarchy, 3f));
        Assert.Equal(0, game.teamWickets);
        Assert.False(game.player1.IsOut);
        Assert.Equal(FullGameManager.GameResult.NO_RSULT, game.currentGameResult);
        Assert.Equal(0, StoreManager.GetBalance(StoreManager.COINS_ITEM_ID));

        FullGameUI.instance.showExtraLifePanel();
        Assert.Equal(2, saveMe.requiredCoins);
        Assert.False(saveMe.coinsReviveButton.interactable);
        saveMe.onClickNo();
        Assert.True(saveMe.acceptDefeatConfirm.activeSelf);
        EngineHost.pressKey(KeyCode.Escape);
        Assert.True(Host.until(() => FullGameUI.instance.gameOver_UI.gameObject.activeInHierarchy, 6f));
        Assert.False(saveMe.gameObject.activeInHierarchy);
        Assert.Empty(EngineHost.errors);
    }
}
