using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Issue 6 jobs 1-4: the innings set up from the level, each ball bowled, the shots and their
// outcomes, strike and handedness, played from the start through the example; then the timing
// windows, runs and strike, and the out types with their counts.
public class MatchBallTests
{
    // The level's start, returning with the first delivery set up and its bowler running in: nobody
    // releases the ball until a test does.
    static FullGameManager enterMatch(int level)
    {
        FullGameManager game = TestWorld.enterMatch(level);
        Assert.True(Host.until(() => game.ballNumber == 1 && Time.timeScale == 1f, 5f));
        return game;
    }

    // The engine's part for one ball of the game's fixed-delivery testing mode: the flow's next
    // delivery (actors set up in the fade), the release, the delivery's clip (1 s long here) run
    // to timeLeft seconds before the bat point, the tap on the screen's button ('.' none).
    static void bowl(FullGameManager game, int delivery, char tap, float timeLeft)
    {
        game.gameTestingMode = FullGameManager.GameTestingMode.FIXED_DELIVERY_TESTING;
        game.deliveryNumber = delivery;
        int ball = game.ballNumber;
        game.getNextDelivery();
        Assert.True(Host.until(() => game.ballNumber == ball + 1 && Time.timeScale == 1f, 3f));
        game.bowler1.anim.gameObject.SendMessage("ballReleaseMthd");
        float batPoint = game.batsman1.spinBowler ? 0.71428573f : 0.55f;
        EngineHost.runFrame((batPoint - timeLeft) / game.spinDelivery1.anim.speed);
        if (tap != '.') (tap == 'L' ? game.tutorialManager.leftButton : game.tutorialManager.rightButton).GetComponent<Button>().onClick.Invoke();
    }

    // The ball meets the bat, body, stumps or the keeper's miss detector; a hit ball's flight ends
    // 1.2 s later (after the cheer and form update), the others' 1 s delay runs out.
    static void reach(FullGameManager game, string tag)
    {
        BatsmanController batsman = game.batsman1;
        GameObject hit = tag == "Bat" ? batsman.ballBatCollideObject : tag == "Body" ? batsman.bodyColliderObject
            : tag == "Stumps" ? batsman.stumpColliderObject : game.wicketkeepr1.shotMissDetector.gameObject;
        game.ballColliderDetect.gameObject.SendMessage("OnTriggerEnter", hit.GetComponent<Collider>());
        Host.step(36);
        if (tag == "Bat") game.ball3.gameObject.SendMessage("ball3Ended");
    }

    static string colliders(BatsmanController batsman)
    {
        List<string> on = new List<string>();
        if (batsman.ballBatCollideObject.activeSelf) on.Add("bat");
        if (batsman.bodyColliderObject.activeSelf) on.Add("body");
        if (batsman.stumpColliderObject.activeSelf) on.Add("stumps");
        return string.Join("+", on);
    }

    // Job 1: each mode's level and teams (career: the level picked; rewards and Champions Trophy:
    // the tournament level), the scoreboard and 3D text, the stadium (home, or the opponent's),
    // both kits, and the form bar (hidden in Champions Trophy and while the level index is 0).
    [Theory]
    [InlineData("career", 1, "DEL", 0, 12, false)]
    [InlineData("career", 2, "PUN", 1, 1, true)]
    [InlineData("rewards", 0, "CSK", 10, 12, false)]
    [InlineData("ct", 0, null, -1, 12, false)]
    public void inningsIsSetUpFromTheLevel(string mode, int level, string opponent, int opponentKit, int stadium, bool formBar)
    {
        FullGameManager game;
        if (mode == "career") game = enterMatch(level);
        else
        {
            TestWorld.startGame();
            Assert.True(Program.startMode(mode));
            game = FullGameManager.instance;
            Assert.True(Host.until(() => game.ballNumber == 1, 5f));
        }
        PlayerManager players = PlayerManager.instance;
        Assert.Equal(mode == "career" ? SuperGameManager.GameModes.CAREER_MODE : mode == "ct" ? SuperGameManager.GameModes.CHAMPIONS_TROPHY
            : SuperGameManager.GameModes.REWARDS_MODE, SuperGameManager.instance.currentGame);
        Assert.Same(mode == "career" ? players.gameLevel[level - 1] : players.tournamentLevel, game.gameLevel);
        Assert.Equal(mode == "rewards" ? 1 : 0, players.saveObject.rewardModeSessionNumber);
        LevelMaker setup = game.gameLevel;
        Assert.Equal(setup.star1_matchObjectiveValue, game.targetToChase);
        Assert.True(game.maximumOvers == setup.maxOvers && game.teamRuns == setup.currentScore && game.teamWickets == setup.wicketsLost && game.teamBallsFaced == 0);
        Assert.Same(players.iplTeams["RCB"], game.playerTeam);
        Assert.Same(mode == "ct" ? players.championsTrophyTeams[setup.opponentTeamKey] : players.iplTeams[opponent], game.opponentTeam);

        FullGameUI ui = FullGameUI.instance;
        Assert.Equal("0/" + (mode == "rewards" ? 9 : 0) + " (0.0)", ui.score_UI.text);
        Assert.Equal(game.targetToChase.ToString(), ui.target_OCUI.text);
        Assert.Equal(mode != "rewards", ui._3DText.gameObject.activeSelf);
        Assert.Equal(game.targetToChase + "\n in " + setup.maxOvers * 6, ui._3DText.text);
        GameObject[] stadiums = StadiumManager.instance.stadiums;
        Assert.Equal(new[] { stadium }, System.Array.FindAll(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, i => stadiums[i].activeSelf));
        KitColor kit = KitColor.instance;
        Assert.Same(kit.teamKits[mode == "ct" ? 20 : 12], kit.playerTeam.sharedMaterials[2].mainTexture);
        if (opponentKit >= 0) Assert.Same(kit.teamKits[opponentKit], kit.opponentTeam.sharedMaterials[1].mainTexture);
        Assert.Equal(formBar, game.formControl.formBarParent.gameObject.activeSelf);
        Assert.Empty(EngineHost.errors);
    }

    // A second match in the same run: the stadium manager kept from the first shows the new
    // opponent's stadium.
    [Fact]
    public void aSecondMatchShowsItsOwnStadium()
    {
        TestWorld.startGame();
        Assert.True(Program.openLevel(1) && Program.startLevel());
        MatchDirector.play(null);
        Program.showResult();
        Assert.True(Program.goHome());
        PlayerManager.instance.gameLevel[1].isUnlocked = true;
        Assert.True(Program.openLevel(2) && Program.startLevel());
        Host.step(2);
        GameObject[] stadiums = StadiumManager.instance.stadiums;
        Assert.Equal(new[] { 1 }, System.Array.FindAll(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, i => stadiums[i].activeSelf));
        Assert.Empty(EngineHost.errors);
    }

    // Job 2: level 1's first ball: a pacer from the opponent's first two slots, the fixed opening
    // delivery at pace speed, the actors set up while the screen faded (time runs again), then the
    // release starts the delivery's clip and opens the tap window.
    [Fact]
    public void eachBallIsBowled()
    {
        FullGameManager game = enterMatch(1);
        Assert.Equal("F", game.currentBowler);
        Assert.InRange(game.opponentTeam.teamPlayers.FindIndex(p => p.PlayerName == game.bowler1.bowlerName), 0, 1);
        // The run-up and the ball in hand follow the picked bowler's arm.
        bool rightArm = game.opponentTeam.teamPlayers.Find(p => p.PlayerName == game.bowler1.bowlerName).IsBowlingRightHanded;
        Assert.Contains(rightArm ? "_RA_" : "_LA_", game.bowler1.anim.firedTriggers[game.bowler1.anim.firedTriggers.Count - 1]);
        Assert.True(game.bowler1.rightHandBall.activeSelf == rightArm && game.bowler1.leftHandBall.activeSelf != rightArm);
        Assert.Equal(170, game.deliveryNumber);
        Assert.True(game.deliverySpeed == 1.4f && !game.batsman1.spinBowler && !game.batsman1.inverseTiming);
        Assert.Contains("triggerTap", game.batsman1.anim.firedTriggers);
        Assert.Contains("idle", game.ball3.anim.firedTriggers);
        Assert.True(game.ballColliderDetect.firstCollision && game.bowler1.gameObject.activeSelf && !game.batsman1.firstPress);
        Assert.EndsWith("TW", game.bowler1.anim.firedTriggers[game.bowler1.anim.firedTriggers.Count - 1]);

        game.bowler1.anim.gameObject.SendMessage("ballReleaseMthd");
        Animator ball = game.spinDelivery1.anim;
        Assert.Equal("170_5_(951-995)_ST_OTW_OFF", ball.firedTriggers[ball.firedTriggers.Count - 1]);
        Assert.Equal(1.4f, ball.speed);
        Assert.True(game.batsman1.firstPress);
        Assert.Empty(EngineHost.errors);
    }

    // Job 3: the example's two innings from the README: level 1 (4, late miss, early miss, 6, off
    // the body, 2, 1, wrong side, 3: won) and level 2 (a single, then a catch, bowled and LBW),
    // each ball's result as the scoreboard and flash text show it.
    [Fact]
    public void shotsGiveEveryOutcome()
    {
        TestWorld.reset();
        string folder = Application.persistentDataPath;
        string[] levelOne = { "4 runs", "0 runs (Late)", "0 runs (Early)", "6 runs", "0 runs", "2 runs", "1 run", "0 runs", "3 runs" };
        string[] levelTwo = { "1 run", "0 runs", "W CATCH (OUT)", "0 runs", "W BOWLED", "0 runs", "0 runs", "W LBW" };
        for (int level = 1; level <= 2; level++)
        {
            EngineHost.reset();
            Application.persistentDataPath = folder;
            ScreenPrinter.lines.Clear();
            Random.InitState(4);
            Program.registerScenes();
            Assert.True(Program.startGame() && Program.openLevel(level) && Program.startLevel());
            MatchDirector.play(level == 1 ? null : "L12.R05......");
            Program.showResult();
            if (level == 1)
            {
                // The fielders chase by the shot: the six and the four each send their fielder.
                Fielders3[] fielders = FullGameManager.instance.fielders3Controller.fielders;
                Assert.Contains("1_(200-300)_300", fielders[0].anim.firedTriggers);
                Assert.Contains("2_(400-520)_520", fielders[1].anim.firedTriggers);
            }
            Assert.True(Program.goHome());

            List<string> results = new List<string>();
            foreach (string line in ScreenPrinter.lines)
            {
                Match m = Regex.Match(line, @"^Ball .* -> (\w+) -> (.*), RCB ");
                if (m.Success) results.Add(m.Groups[2].Value);
            }
            Assert.Equal(level == 1 ? levelOne : levelTwo, results.ToArray());
        }
        FullGameManager game = FullGameManager.instance;
        List<TeamPlayer> squad = game.playerTeam.teamPlayers;
        Assert.Equal(new[] { OutType.LBW, OutType.CATCH, OutType.BOWLED }, new[] { squad[0].outType, squad[1].outType, squad[2].outType });
        Assert.True(game.teamRuns == 1 && game.teamWickets == 3 && squad[0].Game_Runs == 1 && squad[0].Game_BallsFaced == 3);
        Assert.Contains("  [FlashText.msg] LBW", ScreenPrinter.lines);
        Assert.Empty(EngineHost.errors);
    }

    // Job 4: a single puts the left-handed partner on strike: the camera, 3D text, banners, swing
    // side and the bowler's run-up are mirrored and his left button is his on side; his single
    // gives the strike back and the view returns.
    [Fact]
    public void strikeAndHandedness()
    {
        FullGameManager game = enterMatch(2);
        TeamPlayer head = game.player2;
        Assert.False(head.IsBattingRightHanded);
        Animator runup = game.bowler1.anim;
        string arm = runup.firedTriggers[runup.firedTriggers.Count - 1].Contains("_RA_") ? "_RA_" : "_LA_";

        bowl(game, 59, 'R', 0.10f);
        reach(game, "Bat");
        Assert.True(Host.until(() => game.ballNumber == 3 && Time.timeScale == 1f, 3f));
        Assert.False(game.isPlayer_1_OnStrike);
        Assert.False(game.invertCameraScript.isRightHanded || game.batsman1.isBatsmanRightHanded || game.swingIndicator.isBatsmanRightHanded);
        Assert.Equal(-1f, FullGameUI.instance._3DText.transform.localScale.x);
        Assert.True(StadiumManager.instance.adsLefty[0].activeSelf && !StadiumManager.instance.adsRighty[0].activeSelf);
        Assert.DoesNotContain(arm, runup.firedTriggers[runup.firedTriggers.Count - 1]);

        bowl(game, 59, 'L', 0.20f);
        Assert.True(game.batsman1.correctSidePressed);
        reach(game, "Bat");
        Assert.True(head.Game_Runs == 1 && game.isPlayer_1_OnStrike);
        Assert.True(Host.until(() => Time.timeScale == 1f && game.ballNumber == 4, 3f));
        Assert.True(game.invertCameraScript.isRightHanded && game.batsman1.isBatsmanRightHanded);
        Assert.Equal(1f, FullGameUI.instance._3DText.transform.localScale.x);
        Assert.Contains(arm, runup.firedTriggers[runup.firedTriggers.Count - 1]);
        Assert.Empty(EngineHost.errors);
    }

    // The tap's timing from the delivery's class (pace, spin, pace and spin with inverted timing,
    // the wrong 'un with its notice) and the striker's level (10: the base windows; 5: wider 1 to 3,
    // no 4 or 6), and low form (0.2 or less) turning mistimed and wrong-side taps into the
    // delivery's out colliders.
    [Theory]
    [InlineData(59, 10, 'R', 0.33f, 0.5f, "SIX", "bat")]
    [InlineData(7, 10, 'R', 0.33f, 0.5f, "FOUR", "bat")]
    [InlineData(451, 10, 'L', 0.33f, 0.5f, "FOUR", "bat")]
    [InlineData(301, 10, 'L', 0.33f, 0.5f, "SIX", "bat")]
    [InlineData(501, 10, 'L', 0.52f, 0.5f, "SIX", "bat")]
    [InlineData(59, 5, 'R', 0.33f, 0.5f, "TWO", "bat")]
    [InlineData(59, 10, 'R', 0.52f, 0.5f, "VERY_EARLY_MISS", "body")]
    [InlineData(59, 10, 'R', 0.03f, 0.5f, "LATE_OUT", "body")]
    [InlineData(59, 10, 'R', -0.05f, 0.3f, "VERY_LATE", "body")]
    [InlineData(59, 10, 'L', 0.33f, 0.5f, "SIX", "body")]
    [InlineData(59, 10, 'R', 0.03f, 0.2f, "LATE_OUT_RIGHT_SIDE", "bat")]
    [InlineData(59, 10, 'L', 0.33f, 0.1f, "OFFENSIVE_WRONG_SIDE", "body")]
    [InlineData(7, 10, 'L', 0.20f, 0.1f, "DEFENSIVE_WRONG_SIDE", "stumps")]
    [InlineData(7, 10, 'R', 0.60f, 0.1f, "VERY_EARLY_MISS", "body")]
    [InlineData(7, 10, 'R', 0.20f, 0.1f, "THREE", "bat")]
    [InlineData(7, 10, '.', 0f, 0.1f, "NOT_ATTEMPTED", "body+stumps")]
    public void timingWindowsByDeliveryAndForm(int delivery, int level, char tap, float timeLeft, float form, string shot, string on)
    {
        FullGameManager game = enterMatch(2);
        game.player1.power.CurrentLevel = level;
        game.player1.CurrentForm = form;
        bowl(game, delivery, tap, timeLeft);
        Assert.Equal(form <= 0.2f, game.lowForm);
        Assert.Equal(shot, StaticStates.myShotTime.ToString());
        Assert.Equal(on, colliders(game.batsman1));
        Text notice = FullGameUI.instance.wrongOneNotification;
        Assert.Equal(delivery == 501, notice.gameObject.activeSelf && notice.text == "Wrong 'Un");
        Assert.Empty(EngineHost.errors);
    }

    // Runs off the bat: the team's, the batter's runs and balls, the ball's box, the form change
    // and the bar, the run rate in the objective text; odd runs swap the strike mid-over, even ones
    // (and a wicket) at the over's end.
    [Theory]
    [InlineData(0.40f, 6, 0.8f, false)]
    [InlineData(0.26f, 4, 0.65f, false)]
    [InlineData(0.19f, 3, 0.5f, true)]
    [InlineData(0.13f, 2, 0.4f, false)]
    [InlineData(0.08f, 1, 0.3f, true)]
    public void runsFormAndStrike(float timeLeft, int runs, float form, bool odd)
    {
        FullGameManager game = enterMatch(2);
        game.player1.power.CurrentLevel = 10;
        bowl(game, 59, 'R', timeLeft);
        int box = game.ballNumber - 1;
        reach(game, "Bat");
        int lastBall = game.lastBallRuns;
        Assert.Equal(runs, lastBall);
        Assert.True(game.teamRuns == runs && game.player1.Game_Runs == runs && game.player1.Game_BallsFaced == 1);
        Assert.Equal(runs.ToString(), FullGameUI.instance.runsPerBall_UI[box].text);
        Assert.Equal(form, game.player1.CurrentForm, 3);
        Assert.Equal(odd, !game.isPlayer_1_OnStrike);
        Assert.Equal((odd ? game.player2 : game.player1).CurrentForm, game.formControl.formFillAmount, 3);
        Assert.Equal("(Current Runrate - " + (runs * 6f).ToString("F1") + ")", game.getCurrentUpdateOnObjective(ObjectiveType.RUN_RATE_TARGET, 10));

        foreach (int result in new[] { lastBall, -1 })
        {
            game.isPlayer_1_OnStrike = true;
            game.ballNumber = 0;
            game.lastBallRuns = result;
            game.checkBatsmanOnStrike();
            Assert.Equal(result == -1 || !odd, !game.isPlayer_1_OnStrike);
        }
        Assert.Empty(EngineHost.errors);
    }

    // What a ball that is not hit gives: a catch off a late edge, bowled, LBW (low form only),
    // a dot off the body, the keeper's ball after an early or a late tap, or a ball left alone.
    [Theory]
    [InlineData('R', 0.03f, 0.1f, "Bat", "CATCH", "W", "OUT")]
    [InlineData('.', 0f, 0.1f, "Stumps", "BOWLED", "W", "")]
    [InlineData('.', 0f, 0.1f, "Body", "LBW", "W", "LBW")]
    [InlineData('.', 0f, 0.5f, "Body", "NOT_OUT", "0", "")]
    [InlineData('R', 0.52f, 0.5f, "ShotMiss", "NOT_OUT", "0", "Early")]
    [InlineData('R', -0.05f, 0.5f, "ShotMiss", "NOT_OUT", "0", "Late")]
    [InlineData('.', 0f, 0.5f, "ShotMiss", "NOT_OUT", "0", "")]
    public void outTypes(char tap, float timeLeft, float form, string reaches, string outType, string box, string flash)
    {
        FullGameManager game = enterMatch(2);
        game.player1.CurrentForm = form;
        bowl(game, 59, tap, timeLeft);
        int ball = game.ballNumber - 1;
        reach(game, reaches);
        Assert.Equal(outType, game.player1.outType.ToString());
        Assert.Equal(outType == "NOT_OUT" ? 0 : 1, game.teamWickets);
        Assert.True(game.teamRuns == 0 && game.player1.Game_BallsFaced == 1);
        Assert.Equal(box, FullGameUI.instance.runsPerBall_UI[ball].text);
        FlashText flashText = game.flashTextScript;
        Assert.Equal(flash, flashText.msgGameObject.activeSelf ? flashText.msg.text : "");
        // The keeper's take (thrown back since): delivery 59's keeper clips are a right-glove set.
        if (reaches == "ShotMiss")
        {
            game.wicketkeepr1.showGloveBall();
            Assert.True(game.wicketkeepr1.rightBall.activeSelf && !game.wicketkeepr1.leftBall.activeSelf);
        }
        Assert.Empty(EngineHost.errors);
    }

    // Each wicket is booked with its own out type and counted for the NO_LBWS and NO_HIT_WICKETS
    // objectives: LBW, bowled after it, a hit-wicket (the batsman's flag up when the ball arrives),
    // bowled after that.
    [Fact]
    public void outTypesAreBookedAndCounted()
    {
        FullGameManager game = enterMatch(2);
        game.isPlayer_1_OnStrike = false;
        game.player2.CurrentForm = 0.1f;
        string[] reaches = { "Body", "Stumps", "Body", "Stumps" };
        OutType[] booked = { OutType.LBW, OutType.BOWLED, OutType.HITWICKET, OutType.BOWLED };
        int[] lbws = { 1, 1, 1, 1 }, hitWickets = { 0, 0, 1, 1 };
        for (int i = 0; i < booked.Length; i++)
        {
            bowl(game, 59, '.', 0f);
            game.batsman1.handleHitWicketException = booked[i] == OutType.HITWICKET;
            reach(game, reaches[i]);
            Assert.Equal(booked[i], game.player2.outType);
            Assert.Equal(i + 1, game.teamWickets);
            Assert.True(game.objectiveChecker(ObjectiveType.NO_LBWS, lbws[i]) && !game.objectiveChecker(ObjectiveType.NO_LBWS, lbws[i] - 1));
            Assert.True(game.objectiveChecker(ObjectiveType.NO_HIT_WICKETS, hitWickets[i]) && !game.objectiveChecker(ObjectiveType.NO_HIT_WICKETS, hitWickets[i] - 1));
        }
        Assert.Empty(EngineHost.errors);
    }
}
