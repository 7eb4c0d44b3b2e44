/*
 * Tests drive the game's plain classes through the code that uses them: an Upgradable paying from
 * StoreManager balances, TournamentManager ordering teams and picking opponents, LivesManager
 * refilling energy on a clock kept in PlayerPrefs as the out-of-energy popup sees it, FullGameUI
 * shortening batsmen's names, and StaticStates building a Season whose tournaments advance. Each
 * test starts with TestWorld.reset so that balances, prefs and singletons from earlier tests do
 * not carry over. Tests that replace a static instance put the saved one back in a finally block,
 * even when an assert fails.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The plain classes of issue 3 (StoreManager, TeamDef, LivesManager, CommonMethods, Season), each
// through the first commit's code that calls it.
public class GameClassesTests
{
    [Fact]
    public void upgradableBuyPaysFromStoreManagerBalance()
    {
        TestWorld.reset();
        StoreManager.Give(StoreManager.COINS_ITEM_ID, 1299);
        // The asserts pin the price steps. The first level costs 300 (1299 leaves 999). The second
        // costs 1000 (999 is refused, 1000 succeeds and leaves 0). Once the upgrade's balance
        // reaches 2, further buys fail even with 5000 coins.
        Upgradable bat = new Upgradable("bat_power", StoreManager.COINS_ITEM_ID, 0, 2);

        Assert.True(bat.Buy());
        Assert.Equal(999, StoreManager.GetBalance(StoreManager.COINS_ITEM_ID));
        // A refused buy takes nothing from the balance.
        Assert.False(bat.Buy());
        Assert.Equal(999, StoreManager.GetBalance(StoreManager.COINS_ITEM_ID));

        StoreManager.Give(StoreManager.COINS_ITEM_ID, 1);
        Assert.True(bat.Buy());
        Assert.Equal(0, StoreManager.GetBalance(StoreManager.COINS_ITEM_ID));
        StoreManager.Give(StoreManager.COINS_ITEM_ID, 5000);
        Assert.False(bat.Buy());
        Assert.Equal(5000, StoreManager.GetBalance(StoreManager.COINS_ITEM_ID));
        Assert.Equal(2, bat.GetBalance());
        // Buying the upgrade only spends coins and does not touch any other item's balance.
        Assert.Equal(0, StoreManager.GetBalance(StoreManager.SUPER_SHOT_ITEM_ID));
    }

    [Fact]
    public void prepareForNextMatchSortsPlayerTeamFirst()
    {
        TestWorld.reset();
        TournamentManager tournament = new TournamentManager();
        tournament.numberOfTeamsInTournament = 6;
        tournament.roundNumber = 1;
        tournament.teamsInTournament = new List<TeamDef>();
        // The teams are added out of order, with sequence 0 as the player's team, so the check
        // below proves that prepareForNextMatch sorts the list itself.
        foreach (int sequence in new[] { 3, 5, 0, 1, 4, 2 })
        {
            TeamDef team = new TeamDef("Team " + sequence, "T" + sequence, 0, 0, 0);
            team.SequenceInTournament = sequence;
            team.IsPlayerTeam = sequence == 0;
            tournament.teamsInTournament.Add(team);
        }

        tournament.prepareForNextMatch();
        Assert.Equal(0, tournament.playerTeamInSequence);
        // In round 1 the opponent is the last sequence, 5; in round 2 it is 4, one lower for each
        // round.
        Assert.Equal(5, tournament.opponentTeamInSequence);
        Assert.True(tournament.teamsInTournament[0].IsPlayerTeam);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, tournament.teamsInTournament.ConvertAll(t => t.SequenceInTournament));

        tournament.roundNumber = 2;
        tournament.prepareForNextMatch();
        Assert.Equal(4, tournament.opponentTeamInSequence);
    }

    [Fact]
    public void outOfEnergyPopupCountsDownUntilALifeComesBack()
    {
        TestWorld.reset();
        // The popup is built hidden in a fresh scene, and its lm field gives the LivesManager that
        // the popup itself reads.
        SceneKit.begin();
        OutOfResource_UI popup = SceneKit.get<OutOfResource_UI>();
        SceneKit.hide(popup.gameObject);
        SceneKit.finish();
        LivesManager lm = popup.lm;

        // A first start has a full set; MainMenu spends one per match.
        for (int i = 0; i < LivesManager.MAX_LIVES; i++) lm.looseOneLife();
        Assert.False(lm.canPlay());
        popup.showOutOfResource(OutOfResource_UI.MessageType.ENERGY);
        Host.step();
        // The countdown may already show 29:5x, because the real clock can tick while the frames
        // run.
        Assert.Matches(@"Get more in (30:00|29:5\d)$", popup.message.text);

        // Two intervals pass while the popup is open: two lives, and it closes itself.
        PlayerPrefs.SetInt("LivesRefillClock", PlayerPrefs.GetInt("LivesRefillClock") - 2 * LivesManager.LIFE_REFILL_SECONDS - 5);
        // Host.until runs frames for up to 2 s of game time, until the popup has deactivated
        // itself.
        Assert.True(Host.until(() => !popup.gameObject.activeSelf, 2f));
        Assert.Equal(2, StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID));
        Assert.Matches(@"^(29:5\d|29:4\d)$", lm.getTimeLeftMsg());

        // A long absence refills up to the maximum only.
        PlayerPrefs.SetInt("LivesRefillClock", PlayerPrefs.GetInt("LivesRefillClock") - 100 * LivesManager.LIFE_REFILL_SECONDS);
        Assert.True(lm.canPlay());
        Assert.Equal(LivesManager.MAX_LIVES, StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID));
        Assert.Equal("00:00", lm.getTimeLeftMsg());
    }

    [Fact]
    public void scoreboardShortensLongPlayerNames()
    {
        TestWorld.reset();
        FullGameManager savedManager = FullGameManager.instance;
        // The match object is made inactive before its components are added. Only player1,
        // player2, the strike flag and the four right-hand Text fields are set, and these are all
        // that showPlayerScores reads here.
        GameObject hidden = new GameObject("match");
        hidden.SetActive(false);
        FullGameManager manager = hidden.AddComponent<FullGameManager>();
        manager.player1 = new TeamPlayer("Sachin", "Tendulkar", "India", PlayerRole.BATSMAN, true, 1f, true);
        manager.player2 = new TeamPlayer("Aarav", "Venkataraghavan", "India", PlayerRole.BATSMAN, true, 1f, true);
        manager.isPlayer_1_OnStrike = true;
        FullGameManager.instance = manager;
        FullGameUI ui = hidden.AddComponent<FullGameUI>();
        ui.rightTopLabel = new GameObject("top").AddComponent<Text>();
        ui.rightTopData = new GameObject("topData").AddComponent<Text>();
        ui.rightBotLabel = new GameObject("bot").AddComponent<Text>();
        ui.rightBotData = new GameObject("botData").AddComponent<Text>();

        try
        {
            ui.showPlayerScores();
            // The label shows the first initial and the upper-cased surname, and the batsman on
            // strike gets a trailing '*'.
            Assert.Equal("S. TENDULKAR*", ui.rightTopLabel.text);
            // The long surname is cut to its first nine letters, which makes a twelve-character
            // label.
            Assert.Equal("A. VENKATARA", ui.rightBotLabel.text);
        }
        finally
        {
            FullGameManager.instance = savedManager;
        }
    }

    [Fact]
    public void staticStatesStartsTheSeasonTournament()
    {
        TestWorld.reset();
        StaticStates savedStates = StaticStates.instance;
        Team_SquadList savedSquads = Team_SquadList.instance;
        // The instance is cleared so that the StaticStates built below becomes
        // StaticStates.instance, which the last checks read.
        StaticStates.instance = null;
        try
        {
            SceneKit.begin();
            StaticStates states = SceneKit.get<StaticStates>();
            SceneKit.get<Team_SquadList>();
            SceneKit.finish();
            // One frame lets the new components set up the first season and its tournament.
            Host.step();

            Season season = states.currentSeason;
            TournamentManager tournament = season.currentTournament;
            Assert.Equal(1, season.seasonNumber);
            Assert.Equal("DPL", tournament.tournamentName);
            Assert.Equal(Season.TEAMS_IN_TOURNAMENT, tournament.teamsInTournament.Count);
            Assert.Same(states.playerTeamPermanent, tournament.teamsInTournament[0]);
            Assert.True(states.playerTeamPermanent.IsPlayerTeam);
            for (int i = 0; i < tournament.teamsInTournament.Count; i++)
            {
                TeamDef team = tournament.teamsInTournament[i];
                Assert.Equal(i, team.SequenceInTournament);
                // Each short name is the first three letters of the full name, in upper case.
                Assert.Equal(team.FullName.Substring(0, 3).ToUpper(), team.ShortName);
                Assert.NotEmpty(team.teamPlayers);
            }

            // An unfinished tournament is not counted; a won one moves the career on.
            season.startNewSeason();
            // The season number still goes up here, but without a win the same tournament is
            // started again.
            Assert.Equal("DPL", season.currentTournament.tournamentName);
            season.currentTournament.tournamentChampions = true;
            season.startNewSeason();
            Assert.Equal("Super Series", season.currentTournament.tournamentName);
            season.currentTournament.tournamentChampions = true;
            season.startNewSeason();
            // Three calls from season 1 give season 4. Only the two won tournaments moved the
            // tournament on.
            Assert.Equal(4, season.seasonNumber);
            Assert.Equal("World Cup", season.currentTournament.tournamentName);
            Assert.Same(StaticStates.instance.playerTeamPermanent, season.currentTournament.teamsInTournament[0]);
            Assert.Empty(EngineHost.errors);
        }
        finally
        {
            StaticStates.instance = savedStates;
            Team_SquadList.instance = savedSquads;
        }
    }
}
