using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Issue 6 jobs 5-8: the end of an over, a wicket and the next batsman, the hit-wicket and the game
// end, played from the start through the example; then the over-end and game-end rules.
public class MatchFlowTests
{
    // The index of the first printed line from 'from' on that starts with 'start' and contains 'part'.
    static int find(string start, string part = "", int from = 0)
    {
        return ScreenPrinter.lines.FindIndex(from, l => l.StartsWith(start) && l.Contains(part));
    }

    // What a screen text showed last between two printed lines.
    static string shown(string field, int from, int to)
    {
        for (int i = to - 1; i >= from; i--)
            if (ScreenPrinter.lines[i].StartsWith("  [" + field + "] ")) return ScreenPrinter.lines[i].Substring(field.Length + 5);
        return null;
    }

    static string bowlerOf(int ballLine)
    {
        string line = ScreenPrinter.lines[ballLine];
        int open = line.IndexOf('(') + 1;
        return line.Substring(open, line.IndexOf(" to ") - open);
    }

    // Job 5: after the sixth ball the over-change board shows the over, the score and the next
    // bowler; its Continue starts the next over with him.
    [Fact]
    public void overEndShowsBoardAndNextBowlerBowls()
    {
        TestWorld.enterMatch(1);
        MatchDirector.play(null);

        int lastBall = find("Ball 0.6 ");
        int board = find("  [OverChange_UI.panelHeading] OVER CHANGE");
        int resume = find("> Continue", "", board);
        int nextBall = find("Ball 1.1 ");
        Assert.True(lastBall > 0 && board > lastBall && resume > board && nextBall > resume);
        Assert.Equal("1.0 (2)", shown("FullGameUI.overs_OCUI", board, resume));
        Assert.Equal(ScreenPrinter.lines[lastBall].Substring(ScreenPrinter.lines[lastBall].IndexOf("RCB ") + 4).Split(' ')[0], shown("FullGameUI.score_OCUI", board, resume));
        string bowler = shown("FullGameUI.bowlerName_OCUI", board, resume);
        Assert.NotEqual(bowlerOf(lastBall), bowler);
        Assert.Equal(bowler, bowlerOf(nextBall));
        Assert.Empty(EngineHost.errors);
    }

    // Job 6: the partner caught mid-over (a career innings goes on while player1 bats): the
    // scorecard board, then the cutscene (skipped with the back key), then the next batsman from
    // the squad faces the next ball.
    [Fact]
    public void wicketShowsScorecardThenCutsceneThenNextBatsman()
    {
        FullGameManager game = TestWorld.enterMatch(2);
        MatchDirector.play("L22");

        List<TeamPlayer> squad = game.playerTeam.teamPlayers;
        int wicket = find("Ball ", "to " + squad[1].PlayerName + ",");
        wicket = find("Ball ", " W CATCH (OUT)", wicket);
        int scorecard = find("  [OverChange_UI.panelHeading] SCORECARD", "", wicket);
        int cutscene = find("Cutscene: ", "", scorecard);
        int nextBall = find("Ball ", "", wicket + 1);
        Assert.True(wicket > 0 && scorecard > wicket && cutscene > scorecard && nextBall > cutscene);
        Assert.True(find("> Continue", "", scorecard) < cutscene && find("> Back key (skip cutscene)", "", cutscene) < nextBall);
        Assert.Contains("to " + squad[2].PlayerName + ",", ScreenPrinter.lines[nextBall]);
        Assert.True(squad[1].IsOut && squad[1].outType == OutType.CATCH);
        Assert.Contains("Outgoing", game.batsman1.anim.firedTriggers);
        Assert.Contains("Incoming", game.nonStriker1.anim.firedTriggers);
        Assert.Empty(EngineHost.errors);
    }

    // Job 7: a low-form batter's wrong-side tap on a ball whose off-side clip is 34: the stumps
    // fall at 80% of the clip and the ball is booked as out HITWICKET (and counted for
    // NO_HIT_WICKETS).
    [Fact]
    public void wrongSideTapInLowFormIsHitWicket()
    {
        FullGameManager game = TestWorld.enterMatch(2);
        MatchDirector.play("L22L22.L10L22R22");

        TeamPlayer head = game.playerTeam.teamPlayers[1];
        int wicket = find("Ball 0.6 (", "to " + head.PlayerName + ", delivery 59): tap R ");
        Assert.Contains("(wrong side)", ScreenPrinter.lines[wicket]);
        Assert.Contains(" W HITWICKET,", ScreenPrinter.lines[wicket]);
        Assert.Contains("HitWicket", game.stump1.anim.firedTriggers);
        Assert.Equal(OutType.HITWICKET, head.outType);
        Assert.False(game.wasWinWithoutHitwicketsAchieved(0));
        Assert.Empty(EngineHost.errors);
    }

    // Job 8: player1 out ends a career innings at once: the extra-life panel, declined, then the
    // game-over screen with no stars.
    [Fact]
    public void playerOneOutOffersExtraLifeThenGameOver()
    {
        FullGameManager game = TestWorld.enterMatch(2);
        MatchDirector.play(".");

        int wicket = find("Ball ", "to " + game.player1.PlayerName + ",");
        wicket = find("Ball ", " W ", wicket);
        Assert.True(wicket > 0 && game.player1.IsOut && game.hasGameEnded);
        Assert.Equal(1, game.teamWickets);
        int offer = find("  [SaveMe_UI.requiredCoinsText]", "", wicket);
        Assert.True(offer > wicket && find("> No (extra life)", "", offer) > offer);
        Assert.True(FullGameUI.instance.gameOver_UI.gameObject.activeInHierarchy);
        Assert.Equal(0, game.gameLevel.starsAchieved);
        Assert.Empty(EngineHost.errors);
    }

    // A match waiting on its first run-up (nobody raises the release; level 2 has no tutorial to
    // stop the clock), for driving the managers: target 16 in 20 overs.
    static FullGameManager quietMatch()
    {
        FullGameManager game = TestWorld.enterMatch(2);
        Host.step(30);
        game.targetToChase = 16;
        game.maximumOvers = 20;
        return game;
    }

    // Over end, as endOf_NPC_Anims reaches it after the sixth ball: the over's runs are booked
    // against the bowler type that bowled it, the next bowler alternates pace (squad slots 0-1)
    // and spin (off spin 2-3, leg spin 4-5), the board shows him (its switch swaps the panels);
    // the back key continues. The last over is in Champions Trophy mode: the chase line, and the
    // over counted for the ads.
    [Fact]
    public void overEndBooksTheOverAndChangesBowler()
    {
        FullGameManager game = quietMatch();
        FullGameUI ui = FullGameUI.instance;
        int pace = 0, spin = 0;
        for (int over = 1; over <= 5; over++)
        {
            string before = game.currentBowler;
            if (over == 5) SuperGameManager.instance.currentGame = SuperGameManager.GameModes.CHAMPIONS_TROPHY;
            game.teamBallsFaced = over * 6;
            game.runsScoredInOver = 1 << over;
            game.ballNumber = 6;
            game.getNextDelivery();
            Assert.True(Host.until(() => ui.overChange_UI.gameObject.activeInHierarchy, 2f));

            if (before == "F") pace += 1 << over; else spin += 1 << over;
            Assert.True(game.wasScoreAgainPacerTargetAchieved(pace) && !game.wasScoreAgainPacerTargetAchieved(pace + 1));
            Assert.True(game.wasScoreAgainSpinnerTargetAchieved(spin) && !game.wasScoreAgainSpinnerTargetAchieved(spin + 1));
            Assert.Equal(over, game.oversCompleted);
            Assert.Equal(before == "F", game.currentBowler != "F");
            int slot = game.opponentTeam.teamPlayers.FindIndex(p => p.PlayerName == game.bowler1.bowlerName);
            Assert.Equal(game.currentBowler == "F" ? 0 : game.currentBowler == "OS" ? 2 : 4, slot & ~1);
            Assert.Equal(game.bowler1.bowlerName, ui.bowlerName_OCUI.text);
            Assert.Equal("OVER CHANGE", ui.overChange_UI.panelHeading.text);
            Assert.Equal(game.currentBowler, ui.bowlerType.text);
            Assert.Equal(over == 5 ? 1 : 0, AdController.instance.endOfOverCounter);
            Assert.Equal(over == 5, ui.overChange_UI.objectives_CT_ModeGO.activeSelf);
            if (over == 1)
            {
                // The board's switch button swaps the bowler details and the team sheet.
                bool details = ui.bowlerBatsmanDetailsParent.activeSelf;
                ui.overChangeSwitchDisplay();
                Assert.True(ui.bowlerBatsmanDetailsParent.activeSelf != details && ui.teamSheetParent.activeSelf == details);
            }

            EngineHost.pressKey(KeyCode.Escape);
            Host.step();
            Assert.False(ui.overChange_UI.gameObject.activeInHierarchy);
            Assert.True(Host.until(() => game.ballNumber == 1, 2f));
        }
        Assert.Equal("Chase 16\n in 90 balls", ui.overChange_UI.championsTrophyObjective.text);
        Assert.Empty(EngineHost.errors);
    }

    // The end-of-game rule after a ball, and where it leads: the target wins; out of balls or
    // wickets it is a draw one run short, else a loss; a career innings also ends when player1 is
    // out; the rewards mode ends on wickets only. Career offers the extra life when player1 is out
    // or all are out, the rewards mode always, Champions Trophy never.
    [Theory]
    [InlineData("CAREER_MODE", 16, 5, 0, false, true, "WIN", "game over")]
    [InlineData("CAREER_MODE", 15, 120, 0, false, true, "DRAW", "game over")]
    [InlineData("CAREER_MODE", 14, 120, 0, false, true, "LOSS", "game over")]
    [InlineData("CAREER_MODE", 15, 30, 10, false, true, "DRAW", "extra life")]
    [InlineData("CAREER_MODE", 10, 30, 1, true, true, "NO_RSULT", "extra life")]
    [InlineData("CAREER_MODE", 10, 30, 1, false, false, "NO_RSULT", null)]
    [InlineData("REWARDS_MODE", 20, 120, 9, false, false, "NO_RSULT", null)]
    [InlineData("REWARDS_MODE", 20, 30, 10, false, true, "NO_RSULT", "extra life")]
    [InlineData("CHAMPIONS_TROPHY", 10, 30, 10, false, true, "LOSS", "game over")]
    [InlineData("CHAMPIONS_TROPHY", 10, 30, 1, true, false, "NO_RSULT", null)]
    public void gameEndRule(string mode, int runs, int balls, int wickets, bool playerOneOut, bool ended, string result, string screen)
    {
        FullGameManager game = quietMatch();
        SuperGameManager.instance.currentGame = (SuperGameManager.GameModes)System.Enum.Parse(typeof(SuperGameManager.GameModes), mode);
        game.currentGameResult = FullGameManager.GameResult.NO_RSULT;
        game.teamRuns = runs;
        game.teamBallsFaced = balls;
        game.teamWickets = wickets;
        game.player1.IsOut = playerOneOut;

        game.hasGameEndedCheck();
        Assert.Equal(ended, game.hasGameEnded);
        Assert.Equal(result, game.currentGameResult.ToString());
        if (screen == null) return;

        game.endOf_NPC_Anims();
        FullGameUI ui = FullGameUI.instance;
        Assert.True(Host.until(() => ui.saveMePanel.gameObject.activeInHierarchy || ui.gameOver_UI.gameObject.activeInHierarchy, 5f));
        Assert.Equal(screen == "extra life", ui.saveMePanel.gameObject.activeInHierarchy);
        Assert.Empty(EngineHost.errors);
    }
}
