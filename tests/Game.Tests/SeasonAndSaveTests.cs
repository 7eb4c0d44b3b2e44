/*
 * Tests cover saving and loading the career. startGame destroys every object, reloads the loader
 * scene and runs one frame so that StaticStates.Start reads whatever is in the save folder. That
 * lets a test save, restart and compare. The tests cover a first start and its restart, converting
 * an old PlayerData file, the teams file and deletePlayerPrefs, a full league to its champion, the
 * semi-final order, the choice of tournament per season, and MySerializer refusing a type it does
 * not know.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// A serializable type used only to show that loading refuses a type the save code does not accept.
/// </summary>
[Serializable]
public class ForeignSave
{
    public int value = 1;
}

public class SeasonAndSaveTests
{
    // A start of the game on the current save folder: whatever ran before is gone, the loader scene
    // is loaded and its first frame runs StaticStates.Start.
    static StaticStates startGame()
    {
        // ToArray snapshots the objects first, so destroying them does not change the sequence
        // being walked.
        foreach (GameObject go in EngineHost.gameObjects.ToArray()) UnityEngine.Object.DestroyImmediate(go);
        LoaderScene.register();
        SceneManager.LoadScene(LoaderScene.name);
        Host.step();
        Assert.Empty(EngineHost.errors);
        return StaticStates.instance;
    }

    [Fact]
    public void firstStartMakesASeasonAndTheSaveSurvivesARestart()
    {
        TestWorld.reset();
        StaticStates s = startGame();
        TournamentManager t = s.currentSeason.currentTournament;
        Assert.Equal(0, s.gameNumber);
        // A first start has game number 0, is in tutorial mode, and has the player's team at index
        // 0 of the tournament.
        Assert.True(s.player.tutorialMode);
        Assert.Equal(Season.TEAMS_IN_TOURNAMENT, t.teamsInTournament.Count);
        Assert.Same(s.playerTeamPermanent, t.teamsInTournament[0]);

        s.player.arcadeHighScore = 120;
        t.prepareForNextMatch();
        // One won round after preparing the match moves the tournament to round 2 and gives the
        // player's team one win. savePlayerData then writes all of it.
        t.endOfRound(true);
        s.savePlayerData();
        string teamName = s.playerTeamPermanent.FullName;

        s = startGame();
        Assert.Equal(120, s.player.arcadeHighScore);
        Assert.Equal(2, s.currentSeason.currentTournament.roundNumber);
        Assert.Equal(teamName, s.playerTeamPermanent.FullName);
        Assert.True(s.playerTeamPermanent.IsPlayerTeam);
        Assert.Equal(1, s.playerTeamPermanent.Matches_Won);
    }

    [Fact]
    public void oldFormatFileIsConvertedAndThenReadDirectly()
    {
        TestWorld.reset();
        // A PlayerData saved directly with MySerializer is the old file format, and the first
        // start has to convert it.
        PlayerData old = new PlayerData();
        old.playerName = "Kedar";
        old.arcadeHighScore = 64;
        old.missionData = new Dictionary<string, Missions> { { "Veteran", new Missions("Veteran", "Play 10 games", StoreManager.COINS_ITEM_ID, 50, 3, 10, false) } };
        old.runMissionsList = new List<RunsMissions> { new RunsMissions(1, StoreManager.COINS_ITEM_ID, 20, 30, 18, false) };
        MySerializer.Save<PlayerData>("PlayerData.dat", old);

        StaticStates s = startGame();
        Assert.Equal("Kedar", s.player.playerName);
        Assert.Equal(64, s.player.arcadeHighScore);
        Assert.Equal(3, s.player.missionData["Veteran"].currentValue);
        Assert.Equal(30, s.player.runMissionsList[0].Runs);
        Assert.Same(s.playerTeamPermanent, s.currentSeason.currentTournament.teamsInTournament[0]);

        // After conversion the save version is recorded in PlayerPrefs, and the second start reads
        // the same values straight from the new file.
        s = startGame();
        Assert.Equal(SaveHeader.version, PlayerPrefs.GetInt("CurrentSaveVersion"));
        Assert.Equal("Kedar", s.player.playerName);
        Assert.Equal(64, s.player.arcadeHighScore);
    }

    [Fact]
    public void teamsFileIsReadBackAndDeletingStartsAfresh()
    {
        TestWorld.reset();
        StaticStates s = startGame();
        s.finalTeams.AddRange(s.currentSeason.currentTournament.teamsInTournament);
        List<string> names = s.finalTeams.Select(team => team.FullName).ToList();
        // The teams are saved, the list is cleared and then loaded again. Names and order must
        // survive, and each team keeps its one player.
        s.saveFinalTeams();
        s.finalTeams = null;
        s.loadFinalTeams();
        Assert.Equal(names, s.finalTeams.Select(team => team.FullName).ToList());
        Assert.Single(s.finalTeams[1].teamPlayers);

        StoreManager.Give(StoreManager.COINS_ITEM_ID, 500);
        PlayerPrefs.SetInt("GameNumber", 4);
        s.player.arcadeHighScore = 99;
        s.savePlayerData();
        // deletePlayerPrefs clears the prefs (coins, game number) and the save files, so the
        // restart below starts as a first start.
        s.deletePlayerPrefs();

        s = startGame();
        Assert.Equal(0, s.gameNumber);
        Assert.Equal(0, s.player.arcadeHighScore);
        Assert.Equal(0, StoreManager.GetBalance(StoreManager.COINS_ITEM_ID));
        Assert.Equal(1, s.currentSeason.seasonNumber);
        s.loadFinalTeams();
        // After deletion, loading the teams file gives an empty list, not null.
        Assert.Empty(s.finalTeams);
    }

    [Fact]
    public void leagueIsPlayedRoundByRoundToItsChampion()
    {
        TestWorld.reset();
        StaticStates s = startGame();
        TournamentManager t = s.currentSeason.currentTournament;
        TeamDef player = s.playerTeamPermanent;
        Assert.Equal("DPL", t.TournamentName);
        // The player's team wears the light blue jersey colour.
        Assert.Equal((int)ColorNumber.JERSEY_LIGHT_BLUE, player.primaryColor);
        for (int i = 0; i < t.teamsInTournament.Count; i++)
        {
            TeamDef team = t.teamsInTournament[i];
            Assert.Equal(i, team.SequenceInTournament);
            Assert.Matches("^[A-Z][a-z]+ [A-Z][a-z]+$", team.FullName);
            Assert.Equal(team.FullName.Substring(0, 3).ToUpper(), team.ShortName);
            Assert.Single(team.teamPlayers);
        }

        List<int> opponents = new List<int>();
        // Every round is played and won until the tournament reports its end, and each opponent is
        // recorded.
        while (!t.hasTournamentEnded())
        {
            t.prepareForNextMatch();
            Assert.True(Enum.IsDefined(t.matchWeatherCondition) && Enum.IsDefined(t.matchPitchType) && Enum.IsDefined(t.matchVenue) && Enum.IsDefined(t.matchTime));
            opponents.Add(t.opponentTeamInSequence);
            t.endOfRound(true);
        }

        List<TeamDef> table = t.getSortedTeamsForPointsTable();
        Assert.Same(player, table[0]);
        // The five league rounds meet sequences 5 down to 1, each team once. The sixth round meets
        // the fourth-placed team.
        Assert.Equal(new[] { 5, 4, 3, 2, 1, table[3].SequenceInTournament }, opponents.Take(6));
        // The final opponent is whichever of second and third won their semi-final.
        Assert.Contains(opponents[6], new[] { table[1].SequenceInTournament, table[2].SequenceInTournament });
        Assert.Equal(7, opponents.Count);
        Assert.True(t.tournamentChampions);
        // Six teams playing five league matches each make 15 matches with one winner each. Playoff
        // rounds add to neither count.
        Assert.All(t.teamsInTournament, team => Assert.Equal(5, team.Matches_Played));
        Assert.Equal(15, t.teamsInTournament.Sum(team => team.Matches_Won));

        s.currentSeason.startNewSeason();
        // A championship counts as a completed tournament, and the next season moves to "Super
        // Series".
        Assert.Equal(1, s.currentSeason.tournamentsCompleted);
        Assert.Equal("Super Series", s.currentSeason.currentTournament.TournamentName);
        Assert.Same(s.playerTeamPermanent, s.currentSeason.currentTournament.teamsInTournament[0]);
    }

    [Fact]
    public void pointsTableOrdersTheSemiFinalsAndTheFinal()
    {
        TestWorld.reset();
        StaticStates s = startGame();
        TournamentManager t = s.currentSeason.currentTournament;
        for (int round = 1; round <= 4; round++)
        {
            t.prepareForNextMatch();
            t.endOfRound(true);
        }
        int[] winsBySequence = { 3, 4, 4, 1, 1, 0 };
        // After four won rounds, wins are set by sequence so that the last league round decides
        // the order.
        foreach (TeamDef team in t.teamsInTournament) team.Matches_Won = winsBySequence[team.SequenceInTournament];

        // The last round: the player loses to sequence 1 and finishes third, as sequence 2 has at
        // least 4 wins and a tie on wins goes by sequence.
        t.prepareForNextMatch();
        Assert.Equal(1, t.opponentTeamInSequence);
        t.endOfRound(false);
        List<TeamDef> table = t.getSortedTeamsForPointsTable();
        // Sequence 1 beats the player and reaches 5 wins. Sequence 2 ties or trails it and, tied
        // on wins, ranks by sequence. The player stays on 3 wins, in third place.
        Assert.Equal(new[] { 1, 2, 0 }, table.Take(3).Select(team => team.SequenceInTournament));
        Assert.True(table.Zip(table.Skip(1), (a, b) => a.Matches_Won >= b.Matches_Won).All(ordered => ordered));
        Assert.True(t.qualifiedForSemiFinals);
        Assert.False(t.hasTournamentEnded());

        // Third meets second; the final opponent is the winner of first against fourth.
        t.prepareForNextMatch();
        Assert.Equal(2, t.opponentTeamInSequence);
        t.endOfRound(true);
        t.prepareForNextMatch();
        // The final opponent comes from the semi-final between first and fourth.
        Assert.Contains(t.opponentTeamInSequence, new[] { table[0].SequenceInTournament, table[3].SequenceInTournament });
        t.endOfRound(false);
        Assert.True(t.hasTournamentEnded());
        Assert.False(t.tournamentChampions);
    }

    [Theory]
    [InlineData(0, 0, "DPL")]
    [InlineData(1, 1, "Super Series")]
    [InlineData(2, 3, "World Cup")]
    [InlineData(2, 4, "Champions Trophy")]
    public void tournamentIsPickedBySeason(int tournamentsCompleted, int seasonNumber, string tournamentName)
    {
        TestWorld.reset();
        // The fresh Season is started only after the game has started; the same tournament count
        // with season 3 or 4 picks different tournaments.
        startGame();
        Season season = new Season();
        season.tournamentsCompleted = tournamentsCompleted;
        season.seasonNumber = seasonNumber;
        season.startNewSeason();
        Assert.Equal(tournamentName, season.currentTournament.TournamentName);
        Assert.Equal(Season.TEAMS_IN_TOURNAMENT, season.currentTournament.teamsInTournament.Count);
    }

    [Fact]
    public void saveBinderRefusesAForeignType()
    {
        TestWorld.reset();
        MySerializer.Save<ForeignSave>("foreign.dat", new ForeignSave());
        MySerializer.Save<object>("team.dat", new TeamDef());

        // Loading as the foreign type gives null instead of an object.
        Assert.Null(MySerializer.Load<ForeignSave>("foreign.dat"));
        // A TeamDef saved as object loads back as a TeamDef.
        Assert.IsType<TeamDef>(MySerializer.Load<object>("team.dat"));
    }
}
