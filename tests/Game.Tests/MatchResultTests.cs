using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Stars and objectives, the game-over screen, the three modes and the simulated match (issue 7, jobs 5-8).
public class MatchResultTests
{
    static FullGameManager game { get { return FullGameManager.instance; } }

    // The example's start into a match: career level 1, or "rewards" / "ct" from the menu.
    static void startMatch(string mode)
    {
        TestWorld.startGame();
        Assert.True((mode == "career" ? Program.openLevel(1) && Program.startLevel() : Program.startMode(mode)));
        Host.step(2);
    }

    static bool[] objectivesMet()
    {
        LevelMaker level = game.gameLevel;
        return new[] { game.objectiveChecker(level.star1_matchObjective, level.star1_matchObjectiveValue),
            game.objectiveChecker(level.star2_matchObjective, level.star2_matchObjectiveValue),
            game.objectiveChecker(level.star3_matchObjective, level.star3_matchObjectiveValue) };
    }

    static int energy { get { return StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID); } }
    static int coins { get { return StoreManager.GetBalance(StoreManager.COINS_ITEM_ID); } }

    // Job 5: the over-change rows show the progress, the stars are the objectives met in the win, and
    // the game-over rows and ticks say which.
    [Fact]
    public void starsAreTheObjectivesMetInTheWin()
    {
        startMatch("career");
        MatchDirector.play(null);
        Program.showResult();

        bool[] met = objectivesMet();
        bool won = game.currentGameResult == FullGameManager.GameResult.WIN;
        LevelMaker level = PlayerManager.instance.gameLevel[0];
        Assert.Equal(Array.ConvertAll(met, m => m && won), level.achievedObjectives);
        Assert.Same(level, game.gameLevel);
        Assert.Equal(won ? Array.FindAll(met, m => m).Length : 0, level.starsAchieved);
        Assert.Equal(met, FullGameUI.instance.gameOver_UI.tickStatus);
        Assert.Contains(ScreenPrinter.lines, l => l.Contains("[Objective]") && l.Contains("runs left)"));
        GameOver_UI screen = FullGameUI.instance.gameOver_UI;
        Assert.Equal(level.starsAchieved_Temp, Array.FindAll(screen.starHolders, star => star.sprite == screen.goldenStar).Length);
        List<GameObject> rows = EngineHost.gameObjects.FindAll(g => g.transform.parent == screen.objectivesGO.transform);
        Assert.Equal(3, rows.Count);
        foreach (GameObject go in rows)
        {
            Objective_UI row = go.GetComponent<Objective_UI>();
            Assert.Same(met[int.Parse(row.name) - 1] ? row.successImage : row.failImage, row.tickCrossHolder.sprite);
        }
        Assert.Empty(EngineHost.errors);
    }

    // Job 6: the win pays coins and one energy once; replay with no energy shows the energy popup,
    // with energy spends one and loads the match again.
    [Fact]
    public void gameOverPaysAndReplaysForOneEnergy()
    {
        startMatch("career");
        MatchDirector.play(null);
        GameOver_UI screen = FullGameUI.instance.gameOver_UI;
        bool won = game.currentGameResult == FullGameManager.GameResult.WIN;
        Assert.Same(screen.gameOverMessages[won ? 0 : 1], screen.verdictTextImage.sprite);
        Assert.Equal(won ? PlayerManager.instance.levelCompResourceDict[1].energy : 0, screen.energyCountWon);
        Assert.Equal(4 + screen.energyCountWon, energy);
        Assert.Equal(screen.cointCountWon, coins);

        StoreManager.Take(StoreManager.ENERGY_ITEM_ID, energy);
        screen.onClickReplayLevel();
        Assert.True(screen.outOfResource_UI.gameObject.activeSelf);
        Assert.Equal(OutOfResource_UI.MessageType.ENERGY, screen.outOfResource_UI.msgType);

        screen.outOfResource_UI.closeOutOfResource();
        StoreManager.Give(StoreManager.ENERGY_ITEM_ID, 1);
        FullGameManager played = game;
        screen.onClickReplayLevel();
        Assert.Equal(0, energy);
        Assert.True(Host.until(() => game != played && game != null, 5f));
        Assert.Equal("Arcade-V1", Host.scene);
        Assert.Empty(EngineHost.errors);
    }

    // Job 7: the rewards mode plays the tournament level until it runs out of wickets and pays 20 or 250,
    // with the leaderboard offline; the Champions Trophy plays a CT opponent over 10 overs.
    [Theory]
    [InlineData("rewards")]
    [InlineData("ct")]
    public void modesPlayTheirLevelToTheGameOverScreen(string mode)
    {
        startMatch(mode);
        MatchDirector.play(null);
        GameOver_UI screen = FullGameUI.instance.gameOver_UI;
        Assert.True(screen.gameObject.activeSelf);
        Assert.Same(PlayerManager.instance.tournamentLevel, game.gameLevel);
        Assert.Equal(4, energy);
        if (mode == "rewards")
        {
            Assert.Equal(SuperGameManager.GameModes.REWARDS_MODE, SuperGameManager.instance.currentGame);
            Assert.Equal(1, PlayerManager.instance.saveObject.rewardModeSessionNumber);
            Assert.Equal(game.maximumWickets, game.teamWickets);
            Assert.Equal(game.teamRuns >= 40 ? 250 : 20, coins);
            Assert.True(screen.leaderboardGetter.leaderboardUnavailable_Offline.activeInHierarchy);
        }
        else
        {
            Assert.Equal(SuperGameManager.GameModes.CHAMPIONS_TROPHY, SuperGameManager.instance.currentGame);
            Assert.Contains(game.opponentTeam, PlayerManager.instance.championsTrophyTeams.Values);
            Assert.Equal(10, game.maximumOvers);
            Assert.InRange(game.targetToChase, 100, 150);
            Assert.True(game.teamRuns >= game.targetToChase || game.teamWickets == game.maximumWickets || game.teamBallsFaced == 60);
            Assert.Equal(screen.cointCountWon, coins);
            Assert.True(screen.championsTrophyGO.activeSelf);
            Assert.Contains(ScreenPrinter.lines, l => l.Contains("[OverChange_UI.championsTrophyObjective] Chase"));
            Assert.Equal(game.oversCompleted, AdController.instance.endOfOverCounter);
        }
        Assert.Empty(EngineHost.errors);
    }

    // Job 8: the simulated overs decide the result, the season's round books it, the game-over shows.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void simulatedOversDecideTheMatchAndTheRoundIsBooked(bool outOfReach)
    {
        startMatch("career");
        if (outOfReach) game.targetToChase = 1000;
        Program.simulate();

        MatchSimulator simulator = MatchSimulator.instance;
        int total = 0;
        foreach (int runs in simulator.overEnd_Scores) total += runs;
        Assert.Equal(5, simulator.overEnd_Scores.Count);
        Assert.Equal(total, simulator.getCurrentScore());
        Assert.Equal(outOfReach ? FullGameManager.GameResult.LOSS : FullGameManager.GameResult.WIN, game.currentGameResult);
        TournamentManager league = StaticStates.instance.currentSeason.currentTournament;
        TeamDef player = league.teamsInTournament.Find(t => t.IsPlayerTeam);
        Assert.Equal(2, league.roundNumber);
        Assert.Equal(1, player.Matches_Played);
        Assert.Equal(outOfReach ? 0 : 1, player.Matches_Won);
        Assert.Equal(3, league.teamsInTournament.FindAll(t => t.Matches_Won == 1).Count);
        Assert.True(FullGameUI.instance.gameOver_UI.gameObject.activeSelf);
        Assert.Empty(EngineHost.errors);
    }

    // The 22 objective checks on one match state, played through the ball handlers: each passes at its
    // limit and fails one past it.
    [Fact]
    public void objectiveChecksReadTheMatchStats()
    {
        startMatch("career");
        // Virat (right-handed): 6, 4, 6, 4, 6, a miss; then an over of 26 off a pacer.
        foreach (StaticStates.ShotTime time in new[] { StaticStates.ShotTime.SIX, StaticStates.ShotTime.FOUR, StaticStates.ShotTime.SIX,
            StaticStates.ShotTime.FOUR, StaticStates.ShotTime.SIX })
            shot(time);
        StaticStates.myShotTime = StaticStates.ShotTime.VERY_EARLY_MISS;
        game.lastBallRuns = 0;
        game.ballConnected("ShotMiss");
        game.updateRunsScoredInOverCount(26, 1);
        // Travis Head (left-handed): 6, 6, out LBW; an over of 12 off a spinner.
        game.isPlayer_1_OnStrike = false;
        shot(StaticStates.ShotTime.SIX);
        shot(StaticStates.ShotTime.SIX);
        game.lowForm = true;
        game.lastBallRuns = 0;
        game.ballConnected("Body");
        game.updateRunsScoredInOverCount(12, 2);
        StaticStates.myShotTime = StaticStates.ShotTime.NOT_ATTEMPTED;
        Assert.Equal(38, game.teamRuns);
        Assert.Equal(FullGameManager.GameResult.WIN, game.currentGameResult);

        var limits = new Dictionary<ObjectiveType, int[]>
        {
            { ObjectiveType.RUN_TARGET, new[] { 38, 39 } },
            { ObjectiveType.RUN_RATE_TARGET, new[] { 25, 26 } },            // 38 runs off 9 balls
            { ObjectiveType.BOUNDARY_COUNT, new[] { 7, 8 } },
            { ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT, new[] { 5, 6 } },
            { ObjectiveType.SIX_COUNT, new[] { 5, 6 } },
            { ObjectiveType.CONSECUTIVE_SIX_COUNT, new[] { 2, 3 } },        // a four between sixes ends the run
            { ObjectiveType.MAX_DOTS, new[] { 2, 1 } },
            { ObjectiveType.WIN_WITH_WICKETS_LEFT, new[] { 9, 10 } },
            { ObjectiveType.SCORE_WITH_VIRAT, new[] { 26, 27 } },
            { ObjectiveType.SCORE_WITH_OTHERS, new[] { 12, 13 } },
            { ObjectiveType.SCORE_AGAINST_SPINNERS, new[] { 12, 13 } },
            { ObjectiveType.SCORE_AGAINST_PACERS, new[] { 26, 27 } },
            { ObjectiveType.SCORE_OVER_X_IN_ANY_OVER, new[] { 26, 27 } },
            { ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER, new[] { 12, 13 } },
            { ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_PACER, new[] { 26, 27 } },
            { ObjectiveType.SCORE_WITH_LEFTIES, new[] { 12, 13 } },
            { ObjectiveType.WIN_WITHOUT_BOUNDARY, new[] { 7, 6 } },
            { ObjectiveType.WIN_WITH_BALLS_LEFT, new[] { 3, 4 } },          // 12 balls, 9 faced
            { ObjectiveType.NO_LBWS, new[] { 1, 0 } },
            { ObjectiveType.NO_HIT_WICKETS, new[] { 0, -1 } },
        };
        foreach (var limit in limits)
        {
            Assert.True(game.objectiveChecker(limit.Key, limit.Value[0]), limit.Key + " at " + limit.Value[0]);
            Assert.False(game.objectiveChecker(limit.Key, limit.Value[1]), limit.Key + " at " + limit.Value[1]);
        }
        game.currentGameResult = FullGameManager.GameResult.DRAW;
        Assert.False(game.objectiveChecker(ObjectiveType.RUN_RATE_TARGET, 25));
        game.oversCompleted = 1;
        game.ballNumber = 6;
        Assert.True(game.objectiveChecker(ObjectiveType.WIN_ON_LAST_BALL, 0));
        game.ballNumber = 5;
        Assert.False(game.objectiveChecker(ObjectiveType.WIN_ON_LAST_BALL, 0));
        Assert.False(game.objectiveChecker(ObjectiveType.MAX_TARGET, 0));
        Assert.Equal(Enum.GetValues(typeof(ObjectiveType)).Length, limits.Count + 2);
    }

    // A catch ends a boundary run, and a very late touch off the bat scores nothing.
    [Fact]
    public void aCatchEndsTheBoundaryRunAndAVeryLateTouchScoresNothing()
    {
        startMatch("career");
        shot(StaticStates.ShotTime.FOUR);
        shot(StaticStates.ShotTime.LATE_OUT);
        game.outFlag = false;
        shot(StaticStates.ShotTime.FOUR);
        Assert.False(game.objectiveChecker(ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT, 2));
        shot(StaticStates.ShotTime.VERY_LATE);
        Assert.True(game.teamRuns == 8 && game.lastBallRuns == 0);
        Assert.Empty(EngineHost.errors);
    }

    // A hit off the bat: its runs now, its counts when the delayed handler runs a second later.
    static void shot(StaticStates.ShotTime time)
    {
        StaticStates.myShotTime = time;
        game.lastBallRuns = 0;
        game.ballConnected("Bat");
        game.gameObject.SendMessage("ballConnectedDelayed");
    }

    // The star count: one star per objective met, only in a win; the level keeps its best count. A
    // boundary run still going at the end counts.
    [Fact]
    public void starsNeedAWinAndTheLevelKeepsItsBest()
    {
        startMatch("career");
        LevelMaker level = game.gameLevel;
        level.star1_matchObjective = ObjectiveType.RUN_TARGET;
        level.star1_matchObjectiveValue = 0;
        level.star2_matchObjective = ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT;
        level.star2_matchObjectiveValue = 2;
        level.star3_matchObjective = ObjectiveType.MAX_DOTS;
        level.star3_matchObjectiveValue = 0;
        game.updateBoundaryCount();
        game.updateBoundaryCount();

        int[] temp = new int[4], best = new int[4];
        FullGameManager.GameResult[] results = { FullGameManager.GameResult.WIN, FullGameManager.GameResult.LOSS,
            FullGameManager.GameResult.DRAW, FullGameManager.GameResult.WIN };
        for (int i = 0; i < results.Length; i++)
        {
            if (i == 3) game.updateDotBallCount();
            game.currentGameResult = results[i];
            game.acceptDefeatCoroutineCaller(0, 0);
            temp[i] = level.starsAchieved_Temp;
            best[i] = level.starsAchieved;
        }
        Assert.Equal(new[] { 3, 0, 0, 2 }, temp);
        Assert.Equal(new[] { 3, 3, 3, 3 }, best);
        Assert.Equal(new[] { true, true, false }, level.achievedObjectives);
        Assert.Empty(EngineHost.errors);
    }

    // A win with the first objective failed and the other two met: the crosses gather and split,
    // and the two stars won stay golden.
    [Fact]
    public void gameOverKeepsTheStarsWonWhenTheFirstObjectiveFailed()
    {
        TestWorld.enterMatch(2);
        Host.step(2);
        LevelMaker level = game.gameLevel;
        level.star1_matchObjective = ObjectiveType.RUN_TARGET;
        level.star1_matchObjectiveValue = 1;
        level.star2_matchObjective = ObjectiveType.RUN_TARGET;
        level.star2_matchObjectiveValue = 0;
        level.star3_matchObjective = ObjectiveType.MAX_DOTS;
        level.star3_matchObjectiveValue = 0;
        game.currentGameResult = FullGameManager.GameResult.WIN;
        game.acceptDefeatCoroutineCaller(0, 0);
        Host.step(300);
        GameOver_UI screen = FullGameUI.instance.gameOver_UI;
        Assert.Equal(new[] { false, true, true }, screen.tickStatus);
        Assert.Equal(new[] { true, true, false }, Array.ConvertAll(screen.starHolders, star => star.sprite == screen.goldenStar));
        Assert.Empty(EngineHost.errors);
    }

    // The payouts per mode: career by the stars of a win (its energy on any win), Champions Trophy by the
    // runs against the target (rounded up to hundreds; 250 after 5 overs without a star), rewards mode by
    // 40 runs.
    [Theory]
    [InlineData("career", FullGameManager.GameResult.WIN, 3, 0, 0, 300, 1)]
    [InlineData("career", FullGameManager.GameResult.WIN, 1, 0, 0, 100, 1)]
    [InlineData("career", FullGameManager.GameResult.WIN, 0, 0, 0, 0, 1)]
    [InlineData("career", FullGameManager.GameResult.LOSS, 3, 0, 0, 0, 0)]
    [InlineData("ct", 10, 1, 100, 5, 300, 0)]
    [InlineData("ct", 15, 2, 70, 5, 500, 0)]
    [InlineData("ct", 20, 3, 40, 5, 700, 0)]
    [InlineData("ct", 10, 1, 39, 5, 250, 0)]
    [InlineData("ct", 10, 1, 39, 4, 0, 0)]
    [InlineData("rewards", 0, 0, 40, 0, 250, 0)]
    [InlineData("rewards", 0, 0, 39, 0, 20, 0)]
    public void payoutsPerMode(string mode, object resultOrOvers, int starsOrDifficulty, int runs, int overs, int coinsWon, int energyWon)
    {
        startMatch(mode);
        if (mode == "career")
        {
            game.currentGameResult = (FullGameManager.GameResult)resultOrOvers;
            game.gameLevel.starsAchieved_Temp = starsOrDifficulty;
        }
        else
        {
            game.gameLevel.maxOvers = (int)resultOrOvers;
            game.gameLevel.difficulty = starsOrDifficulty;
        }
        game.targetToChase = 100;
        game.teamRuns = runs;
        game.oversCompleted = overs;
        int coinsBefore = coins, energyBefore = energy;

        FullGameUI.instance.showGameOverScreen(0);
        Assert.Equal(coinsWon, coins - coinsBefore);
        Assert.Equal(energyWon, energy - energyBefore);
        Assert.Equal(coinsWon.ToString(), FullGameUI.instance.gameOver_UI.coinValue.text);
        Assert.Empty(EngineHost.errors);
    }
}
