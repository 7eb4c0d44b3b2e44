using Cinemachine;
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
#region Main Classes
#region Team
#region Classes
#region Done
/// <summary>
/// Class used to generate random teams, for tournamnet start and season progression
/// </summary>
public class Team_SquadList : MonoBehaviour {
    public static Team_SquadList instance;

    public List<TeamDef> NationalT20Teams;
    public List<TeamDef> testTeams = new List<TeamDef>();

    List<string> aussieNames;
    List<string> indianNames;
    List<string> nationalities;
    List<string> teamFirstNames;
    List<string> teamLastNames;
    string tempTeamNameForShorten;

    private bool randomFlag = false;
    private bool rightHandedStartFlag = false;
    public int generatedTeamCallNumber = 0;
    public void Awake() {
        instance = this;
    }
    /// <summary>
    /// Function to generate a full team with sqaud by calling sub functions
    /// </summary>
    /// <returns>full initialized team object</returns>
    public TeamDef generateFullTeamAndSquad() {
        // A squad is added only when the team is not already full. populateSquadInTeam adds a
        // single batsman per call.
        TeamDef tempTeam = generateTeam();
        if (!tempTeam.isTeamFull()) {
            populateSquadInTeam(tempTeam);
        }
        return tempTeam;
    }
    private void populateSquadInTeam(TeamDef tempTeam) {
        Debug.Log("Entering populate team in squad");

        TeamPlayer tempPlayer;

        tempPlayer = generateBatsman();

        tempTeam.addTeamPlayer(tempPlayer);

    }
    /// <summary>
    /// Temp function... not implememnted
    /// </summary>
    /// <param name="tempTeam"></param>
    private void sortSquadMembersDescending(TeamDef tempTeam) {
    }
    private void setSalaryOfSquadPlayers(TeamDef tempTeam) {
    }
    /// <summary>
    /// The first team generated after a reset (the player team) always gets scheme 3. Later teams
    /// get a random scheme from 0 to 9, matching the cases in the colour switches.
    /// </summary>
    private TeamDef generateTeam() {
        int colorScheme;
        if (generatedTeamCallNumber == 0) {
            colorScheme = 3;
        }
        else {
            colorScheme = UnityEngine.Random.Range(0, 10);
        }
        Debug.Log("Generated Team Call Number - "+ generatedTeamCallNumber);
        generatedTeamCallNumber++;
        // generateRandomTeamName must be evaluated before the short-name argument, because it sets
        // tempTeamNameForShorten. C# evaluates arguments left to right, so this argument order has
        // to stay.
        return new TeamDef(generateRandomTeamName(), CommonMethods.playerNameShorten(tempTeamNameForShorten, 3).ToUpper(), getPrimaryColor(colorScheme), getSecondarycolor(colorScheme), UnityEngine.Random.Range(0,25));
    }
    private int getPrimaryColor(int colorScheme) {
        switch (colorScheme) {
            case 0:
                return ((int)ColorNumber.JERSEY_BLUE);
            case 1:
                return ((int)ColorNumber.JERSEY_MAROON);
            case 2:
                return ((int)ColorNumber.JERSEY_LIME_GREEN);
            case 3:
                return ((int)ColorNumber.JERSEY_LIGHT_BLUE);
            case 4:
                return ((int)ColorNumber.JERSEY_ORANGE);
            case 5:
                return ((int)ColorNumber.JERSEY_PINK);
            case 6:
                return ((int)ColorNumber.JERSEY_MAROON);
            case 7:
                return ((int)ColorNumber.JERSEY_LIME_GREEN);
            case 8:
                return ((int)ColorNumber.JERSEY_BLACK);
            case 9:
                return ((int)ColorNumber.JERSEY_WHITE);
            default:
                return ((int)ColorNumber.JERSEY_WHITE);
        }
    }
    private int getSecondarycolor(int colorScheme) {
        switch (colorScheme) {
            case 0:
                return ((int)ColorNumber.JERSEY_MAROON);
            case 1:
                return ((int)ColorNumber.JERSEY_WHITE);
            case 2:
                return ((int)ColorNumber.JERSEY_WHITE);
            case 3:
                return ((int)ColorNumber.JERSEY_NAVY_BLUE);
            case 4:
                return ((int)ColorNumber.JERSEY_GREY);
            case 5:
                return ((int)ColorNumber.JERSEY_MAROON);
            case 6:
                return ((int)ColorNumber.JERSEY_BLUE);
            case 7:
                return ((int)ColorNumber.JERSEY_BLUE);
            case 8:
                return ((int)ColorNumber.JERSEY_BLUE);
            case 9:
                return ((int)ColorNumber.JERSEY_BLUE);
            default:
                return ((int)ColorNumber.JERSEY_BLUE);
        }
    }
    private TeamPlayer generateBatsman() {
        BowlingStyle tempStyle;

        tempStyle = BowlingStyle.FAST;

        int hairColor = 1;
        int facialHairColor = 1;
        // The randomly drawn boolean and Range arguments each take one independent draw, and
        // Range(1, 4) gives 1 to 3.
        return new TeamPlayer(generateFirstName(), generateLastName(),
            generateRandomNationality(), generateRandomNationality(), PlayerRole.BATSMAN, true, 1f, 4,
             UnityEngine.Random.value > 0.5f, hairColor, facialHairColor, UnityEngine.Random.Range(1, 4), getRandomHairStyle(),
            UnityEngine.Random.value > 0.5f, UnityEngine.Random.value > 0.5f, UnityEngine.Random.value > 0.5f, UnityEngine.Random.value > 0.5f, tempStyle);
    }
    /// <summary>
    /// Alternates on every call, starting with true, because the flag starts false.
    /// </summary>
    private bool getBatsmanSide() {
        rightHandedStartFlag = !rightHandedStartFlag;
        return rightHandedStartFlag;
    }
    private string generatePlayerName() {
        aussieNames = new List<string>();
        aussieNames.Add("Oliver");
        aussieNames.Add("Noah");
        aussieNames.Add("Jack");
        aussieNames.Add("Lucas");
        aussieNames.Add("William");
        aussieNames.Add("Jackson");
        aussieNames.Add("James");
        aussieNames.Add("Max");
        aussieNames.Add("Charlie");
        aussieNames.Add("Isaac");
        aussieNames.Add("Oscar");
        aussieNames.Add("Xavier");

        indianNames = new List<string>();
        indianNames.Add("Aarav");
        indianNames.Add("Reyansh");
        indianNames.Add("Muhammad");
        indianNames.Add("Vivaan");
        indianNames.Add("Ayaan");
        indianNames.Add("Vihaan");
        indianNames.Add("Atharv");
        indianNames.Add("Sai");
        indianNames.Add("Advik");
        indianNames.Add("Arjun");
        indianNames.Add("Dhruv");

        return (indianNames[UnityEngine.Random.Range(0, indianNames.Count)])+ " " + (aussieNames[UnityEngine.Random.Range(0, aussieNames.Count)]);
    }

    private string generateFirstName() {
        indianNames = new List<string>();
        indianNames.Add("Aarav");
        indianNames.Add("Reyansh");
        indianNames.Add("Muhammad");
        indianNames.Add("Vivaan");
        indianNames.Add("Ayaan");
        indianNames.Add("Vihaan");
        indianNames.Add("Atharv");
        indianNames.Add("Sai");
        indianNames.Add("Advik");
        indianNames.Add("Arjun");
        indianNames.Add("Dhruv");

        return indianNames[UnityEngine.Random.Range(0, indianNames.Count)];
    }

    private string generateLastName() {
        aussieNames = new List<string>();
        aussieNames.Add("Oliver");
        aussieNames.Add("Noah");
        aussieNames.Add("Jack");
        aussieNames.Add("Lucas");
        aussieNames.Add("William");
        aussieNames.Add("Jackson");
        aussieNames.Add("James");
        aussieNames.Add("Max");
        aussieNames.Add("Charlie");
        aussieNames.Add("Isaac");
        aussieNames.Add("Oscar");
        aussieNames.Add("Xavier");
        return aussieNames[UnityEngine.Random.Range(0, aussieNames.Count)];
    }
    private string generateRandomNationality() {
        nationalities = new List<string>();

        nationalities.Add("Australia");
        nationalities.Add("Bangladesh");
        nationalities.Add("England");
        nationalities.Add("India");
        nationalities.Add("New Zealand");
        nationalities.Add("Pakistan");
        nationalities.Add("South Africa");
        nationalities.Add("Sri Lanka");
        nationalities.Add("West Indies");
        nationalities.Add("Zimbawe");

        return returnRandomInList<string>(nationalities);
    }
    public string generateRandomTeamName() {
        teamFirstNames = new List<string>();

        teamFirstNames.Add("Mumbai");
        teamFirstNames.Add("Chennai");
        teamFirstNames.Add("Delhi");
        teamFirstNames.Add("Kolkata");
        teamFirstNames.Add("Bangalore");
        teamFirstNames.Add("Pune");
        teamFirstNames.Add("Gujrat");
        teamFirstNames.Add("Punjab");
        teamFirstNames.Add("Rajasthan");

        teamLastNames = new List<string>();
        teamLastNames.Add("Blues");
        teamLastNames.Add("Yellows");
        teamLastNames.Add("Reds");
        teamLastNames.Add("Greens");
        teamLastNames.Add("Lions");
        teamLastNames.Add("Tigers");
        teamLastNames.Add("Panthers");
        teamLastNames.Add("Titans");
        teamLastNames.Add("Risers");
        teamLastNames.Add("Deftroyers");
        teamLastNames.Add("Tuskers");
        tempTeamNameForShorten = teamFirstNames[UnityEngine.Random.Range(0, teamFirstNames.Count)] + " "
            + teamLastNames[UnityEngine.Random.Range(0, teamLastNames.Count)];

        return tempTeamNameForShorten;
    }
    /// <summary>
    /// Throws on an empty list, since Range(0, 0) returns 0 and index 0 does not exist.
    /// </summary>
    public T returnRandomInList<T>(List<T> list) {
        return list[UnityEngine.Random.Range(0, list.Count)];
    }
    public int getRandomBeardStyle() {
        return (int)BeardStyle.NO_BEARD;
    }

    public int getRandomEyebrowStyle() {
        return (int)EyebrowStyle.ANGRY_EYEBROW;
    }

    /// <summary>
    /// Returns 0, 1 or 2, because the int upper bound is exclusive.
    /// </summary>
    public int getRandomHairStyle() {
        return UnityEngine.Random.Range(0, 3);
    }

    public int getRandomMoustacheStyle() {
        return (int)MoustacheStyle.NO_MOUSTACHE;
    }

    public int getRandomNoseStyle() {
        return (int)NoseStyle.CLINCHED_NOSE;
    }

    /// <summary>
    /// Setsup t20 squads according to the existing nationalties.. will reset everytime a national tournament is to be built
    /// </summary>
    public void setupNational_T20_Squads() {
        Debug.Log(this.GetType() + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
        aussieNames = new List<string>();
        aussieNames.Add("Oliver");
        aussieNames.Add("Noah");
        aussieNames.Add("Jack");
        aussieNames.Add("Lucas");
        aussieNames.Add("William");
        aussieNames.Add("Jackson");
        aussieNames.Add("James");
        aussieNames.Add("Max");
        aussieNames.Add("Charlie");
        aussieNames.Add("Isaac");
        aussieNames.Add("Oscar");
        aussieNames.Add("Xavier");

        indianNames = new List<string>();
        indianNames.Add("Aarav");
        indianNames.Add("Reyansh");
        indianNames.Add("Muhammad");
        indianNames.Add("Vivaan");
        indianNames.Add("Ayaan");
        indianNames.Add("Vihaan");
        indianNames.Add("Atharv");
        indianNames.Add("Sai");
        indianNames.Add("Advik");
        indianNames.Add("Arjun");
        indianNames.Add("Dhruv");

    }
}
#endregion

#region In Progress

/// <summary>
/// Class that maintains information of the player in a tournament / game
/// </summary>
[System.Serializable]
public class TournamentManager{
    public TournamentVersion currentVersion;
    /// <summary> Name of the tournament selected by player </summary>
    public string tournamentName;
    /// <summary> Boolean to represent the ongoing staus of the tournament</summary>
    public bool tournamentInProgress;
    /// <summary> Round number to be clubbed with Number of teams to win or lose tournament. </summary>
    public int roundNumber;
    /// <summary> Number of teams in the tournament of relevance: participate , lose or win" </summary>
    public int numberOfTeamsInTournament;
    /// <summary> Number  for player team, used to mantain history in league. </summary>
    public int playerTeamInSequence;
    /// <summary> Number for opponent , used to mantain the league state. </summary>
    public int opponentTeamInSequence;
    public List<TeamDef> sortedTeams = new List<TeamDef>();
    public List<TeamDef> teamsInTournament;
    private List<TeamDef> tempTeams = new List<TeamDef>();

    public bool qualifiedForSemiFinals;
    public int semiFinalOpponentPosition;
    
    public bool qualifiedForFinals;
    public int finalOpponentPosition;

    public bool tournamentChampions;
    public int playerTeamSortedPosition;
    /// <summary> enum Value signifying Weather Condition </summary>
    public WeatherCondition matchWeatherCondition;
    /// <summary> enum Value signifying Pitch/Ground Condition </summary>
    public PitchType matchPitchType;
    /// <summary> enum Value signifying Venue of the mathc Home. Away. or Neutral </summary>
    public MatchVenue matchVenue;
    /// <summary> enum Value signifying Time the match will be held </summary>
    public MatchTime matchTime;

    public TournamentManager() { }

    /// <summary>
    /// Overloaded constructor to builder tournamments , suitablt tailored for requirements 
    /// </summary>
    /// <param name="numberOfTeamsInTournament"> number of teams to be added to the tournament</param>
    /// <param name="tournamentName"> Selected Tournamnet Name</param>
    /// <param name="seasonNumber"> season Number of the game</param>
    /// <param name="tournamentsCompleted"> LifeTime Tournaments Count to decide computation of national or club tournament</param>
    public TournamentManager(int numberOfTeamsInTournament, string tournamentName, int seasonNumber ,int tournamentsCompleted) {
        currentVersion = new TournamentVersion();

        TournamentName = tournamentName;
        roundNumber = 1;
        this.numberOfTeamsInTournament = numberOfTeamsInTournament;


        // Which tournament is built depends on progress: the first tournament is DPL, the second
        // is SuperSeries, after that even seasons play the World Cup and odd seasons the Champions
        // Trophy.
        if (tournamentsCompleted==0) {
            initialize_DPL(numberOfTeamsInTournament);
        }
        else if (tournamentsCompleted == 1) {
            initialize_SuperSeries(numberOfTeamsInTournament);
        }
        else {
            if (seasonNumber % 2 == 0) {
                initialize_WorldCup(numberOfTeamsInTournament);
            }
            else {
                initialize_ChampionsTrophy(numberOfTeamsInTournament);
            }
        }

        tournamentInProgress = true;
        qualifiedForSemiFinals = false;
        // Default knockout opponents, used until the group stage and the other semi-final replace
        // them with real sequence numbers.
        semiFinalOpponentPosition = 3;
        qualifiedForFinals = false;
        finalOpponentPosition = 1;
        tournamentChampions = false;
    }

    /// <summary>
    /// Function to tell the end of tournament , informatin given to player.
    /// </summary>
    /// <returns> Boolean that represents the ongoing state of tournament</returns>
    public bool hasTournamentEnded() {
        if (tournamentChampions) {
            return true;
        }
        if (qualifiedForFinals) {
            return !tournamentInProgress;
        }
        if (qualifiedForSemiFinals) {
            return !tournamentInProgress;
        }
        if (roundNumber <= numberOfTeamsInTournament - 1) {
           return false;
        }
        return true;
    }

    /// <summary>
    /// Prepares next match for player and his opponent
    /// </summary>
    public void prepareForNextMatch() {
        setPlayerTeam();
        setNextMatchOpponent();
        generateNextMatchConditions();
        reorderTeamsBySequence();
    }
    /// <summary>
    /// Notify the end of match to tournament , and updates the state of tournamnet based on match result
    /// </summary>
    /// <param name="hasPlayerTeamWon">boolean notifying state of the player team or opponent </param>
    public void endOfRound(bool hasPlayerTeamWon) {
        // Checked in order from final back to semi-final. A team that has reached the final also
        // still has qualifiedForSemiFinals set.
        if (qualifiedForFinals) {
            if (hasPlayerTeamWon) {
                tournamentChampions = true;
            } else {
                tournamentInProgress = false;
            }
        } else if (qualifiedForSemiFinals) {
            if (hasPlayerTeamWon) {
                qualifiedForFinals = true;
            } else {
                tournamentInProgress = false;
            }
            simulateOtherSemiFinalMatch();
        } else {
            // Group stage: one round per opponent, so a league of N teams plays N-1 rounds,
            // numbered 1 to N-1.
            if (roundNumber < numberOfTeamsInTournament) {
                // The rotation for the current round is rebuilt before results are credited. The
                // player at index 0 and the opponent at the last index are the same pair that
                // setNextMatchOpponent set up for this round.
                rotateTeamsInTournament(roundNumber);

                // Every team plays exactly once per round, so each one gets a match played.
                foreach (TeamDef team in teamsInTournament) {
                    team.Matches_Played += 1;
                }

                // Only the winner of the player's match is credited here. The other pairs are
                // settled in simulateOtherMatches.
                if (hasPlayerTeamWon) {
                    teamsInTournament[0].Matches_Won += 1;
                } else {
                    teamsInTournament[teamsInTournament.Count - 1].Matches_Won += 1;
                }

                // This also increments roundNumber, so the check below runs against the next
                // round's number. With six teams, finishing round 5 makes roundNumber 6, which
                // equals the team count and ends the group stage.
                simulateOtherMatches();
                if (roundNumber == numberOfTeamsInTournament) {
                    // Outside the top four, the tournament ends. Inside it, qualifiedForSemiFinals
                    // is set and the next call takes the semi-final branch.
                    if (!hasPlayerTeamQualifiedForSemiFinals()) {
                        tournamentInProgress = false;
                    }
                } else {
                    Debug.LogWarning("Player Team has Qualified for SF");
                }
            } else {
                tournamentInProgress = false;
            }
        }
    }
    /// <summary>
    /// Function to rotate teams , could be used to give the nature of real tournament behaviour.
    /// </summary>
    /// <param name="roundNumber">Current Round Number in Tournament</param>
    private void rotateTeamsInTournament(int roundNumber) {
        // The list is restored to sequence order first, so each call rotates from the same base
        // and the result depends only on roundNumber, not on earlier calls.
        reorderTeamsBySequence();
        this.tempTeams = new List<TeamDef>();
        tempTeams.AddRange(teamsInTournament);
        teamsInTournament.Clear();
        teamsInTournament.Add(this.tempTeams[0]);
        this.tempTeams.RemoveAt(0);

        // Each pass inserts at position 1, and the teams come off the end of tempTeams. That keeps
        // their original relative order, so pass two puts 4 in front of 5.
        for (int i = 1; i < roundNumber; i++) {
            teamsInTournament.Insert(1, this.tempTeams[this.tempTeams.Count - 1]);
            this.tempTeams.RemoveAt(this.tempTeams.Count - 1);
        }
        teamsInTournament.AddRange(this.tempTeams);
    }
    private void simulateOtherMatches() {
        Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
        randomlySelectWinnerInRound();
        roundNumber++;
    }
    private void randomlySelectWinnerInRound() {
        // Starts at 1 because pair 0 is the player's match and its result has already been
        // recorded. With an even count this covers every other pair. For example, six teams give
        // pairs (1,4) and (2,3).
        for (int i = 1; i < teamsInTournament.Count / 2; i++) {
            teamsInTournament[returnWinnerBetweenOpponents(i, (teamsInTournament.Count - 1 - i))].Matches_Won += 1;
        }
    }
    private int returnWinnerBetweenOpponents(int team1, int team2) {
        // A coin flip: each side wins about half the time.
        if (UnityEngine.Random.value > 0.5f) {
            return team1;
        }
        return team2;
    }

    private bool hasPlayerTeamQualifiedForSemiFinals() {
        Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
        reorderTeamsByPoints();
        // The top four of the points table qualify. Only the first four entries are checked, so at
        // least four teams are needed.
        for (int i = 0; i < 4; i++) {
            if (sortedTeams[i].IsPlayerTeam) {
                qualifiedForSemiFinals = true;
                setOpponentNumberInSemiFinals(i);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Semi-finals pair positions 0 with 3 and 1 with 2. The stored value is the opponent's
    /// SequenceInTournament, not its table position.
    /// </summary>
    private void setOpponentNumberInSemiFinals(int playerPosition) {
        playerTeamSortedPosition = playerPosition;
        if (playerPosition == 1) {
            semiFinalOpponentPosition = sortedTeams[2].SequenceInTournament;
        }
        else if (playerPosition == 2) {
            semiFinalOpponentPosition = sortedTeams[1].SequenceInTournament;
        }
        else if (playerPosition == 3) {
            semiFinalOpponentPosition = sortedTeams[0].SequenceInTournament;
        }
        else {
            semiFinalOpponentPosition = sortedTeams[3].SequenceInTournament;
        }
    }

    /// <summary>
    /// Decides the other semi-final at random. If the player sits at position 0 or 3, the other tie
    /// is 1 against 2, otherwise it is 0 against 3. The winner becomes the final opponent.
    /// </summary>
    private void simulateOtherSemiFinalMatch() {
        reorderTeamsByPoints();
        if (playerTeamSortedPosition == 0 || playerTeamSortedPosition == 3) {
            finalOpponentPosition = sortedTeams[returnWinnerBetweenOpponents(1, 2)].SequenceInTournament;
        }
        else {
            finalOpponentPosition = sortedTeams[returnWinnerBetweenOpponents(0, 3)].SequenceInTournament;
            
        }
    }

    /// <summary>
    /// After sorting by sequence, index 0 is expected to be the player team, which addPlayerTeam
    /// gives sequence 0.
    /// </summary>
    private void setPlayerTeam() {
        reorderTeamsBySequence();
        playerTeamInSequence = teamsInTournament[0].SequenceInTournament;
    }

    /// <summary>
    /// Knockout matches use the stored opponent. In the group stage the player at index 0 meets the
    /// team at index N-1 after rotating for the current round.
    /// </summary>
    private void setNextMatchOpponent() {
        if (qualifiedForFinals) {
            opponentTeamInSequence = finalOpponentPosition;
        }else if (qualifiedForSemiFinals) {
            opponentTeamInSequence = semiFinalOpponentPosition;
        }
        else {
            rotateTeamsInTournament(roundNumber);
            // Index numberOfTeamsInTournament-1 assumes the list holds exactly that many teams, as
            // addTeamsToTournament builds it.
            opponentTeamInSequence = teamsInTournament[numberOfTeamsInTournament - 1].SequenceInTournament;
        }
    }

    public void generateNextMatchConditions() {
        // Random.Range with ints excludes the upper bound, so these give 0 to 1, 0 to 2, 0 to 3
        // and 0 to 1 as enum values.
        matchWeatherCondition = (WeatherCondition) UnityEngine.Random.Range(0, 2);
        matchPitchType = (PitchType) UnityEngine.Random.Range(0, 3);
        matchVenue = (MatchVenue) UnityEngine.Random.Range(0, 4);
        matchTime = (MatchTime) UnityEngine.Random.Range(0, 2);
    }

    public List<TeamDef> getSortedTeamsForPointsTable() {
        reorderTeamsByPoints();
        return sortedTeams;
    }
    public void reorderTeamsBySequence() {
        teamsInTournament.Sort();
    }
    /// <summary>
    /// Points ordering goes through reorderListByPoints. hasPlayerTeamQualifiedForSemiFinals and
    /// simulateOtherSemiFinalMatch read the first four entries of sortedTeams as the final
    /// standings.
    /// </summary>
    public void reorderTeamsByPoints() {
        reorderListByPoints(this.teamsInTournament);
    }
    private void reorderListByPoints(List<TeamDef> teamList) {
        sortedTeams = new List<TeamDef>(teamList);
        sortedTeams.Sort((a, b) => a.Matches_Won != b.Matches_Won ? b.Matches_Won.CompareTo(a.Matches_Won) : a.SequenceInTournament.CompareTo(b.SequenceInTournament));
    }

    private void initialize_DPL(int numberOfTeams) {
        teamsInTournament = new List<TeamDef>();
        // The counter is reset before the player team is built, so the player team always takes
        // the fixed colour scheme 3 in generateTeam.
        Team_SquadList.instance.generatedTeamCallNumber = 0;
        addPlayerTeam();
        addTeamsOfDPL(numberOfTeams);
    }
    private void initialize_SuperSeries(int numberOfTeams) {
        teamsInTournament = new List<TeamDef>();
        Team_SquadList.instance.generatedTeamCallNumber = 0;
        addPlayerTeam();
        addTeamsOfSuperSeries(numberOfTeams);
    }
    private void initialize_ChampionsTrophy(int numberOfTeams) {
        teamsInTournament = new List<TeamDef>();
        Team_SquadList.instance.generatedTeamCallNumber = 0;
        addPlayerNationalTeam();
        addTeamsOfChampionsTrpophy(numberOfTeams);
    }
    private void initialize_WorldCup(int numberOfTeams) {
        teamsInTournament = new List<TeamDef>();
        Team_SquadList.instance.generatedTeamCallNumber = 0;
        addPlayerNationalTeam();
        addTeamsOfWorldCup(numberOfTeams);
    }

    /// <summary>
    /// Property defining the name of the tournament.
    /// </summary>
    public string TournamentName {
        get {
            return tournamentName;
        }

        set {
            tournamentName = value;
        }
    }

    private void addPlayerTeam() {
        // The player team is kept in StaticStates as well as in the list, and it is always added
        // first with sequence 0.
        StaticStates.instance.playerTeamPermanent = Team_SquadList.instance.generateFullTeamAndSquad();
        StaticStates.instance.playerTeamPermanent.IsPlayerTeam = true;
        teamsInTournament.Add(StaticStates.instance.playerTeamPermanent);
        teamsInTournament[0].SequenceInTournament = 0;
    }
    private void addPlayerNationalTeam() {
        addPlayerTeam();
    }
    private void addTeamsOfDPL(int numberOfTeams) {
        addTeamsToTournament(numberOfTeams);
    }
    private void addTeamsOfSuperSeries(int numberOfTeams) {
        addTeamsToTournament(numberOfTeams);
    }
    private void addTeamsOfChampionsTrpophy(int numberOfTeams) {
        addTeamsToTournament(numberOfTeams);
    }
    private void addTeamsOfWorldCup(int numberOfTeams) {
        addTeamsToTournament(numberOfTeams);
    }
    public void addTeamsToTournament(int numberOfTeams) {
        // Starts at 1 because index 0 is already the player team, so each team's
        // SequenceInTournament equals its starting index.
        for (int i = 1; i < numberOfTeams; i++) {
            teamsInTournament.Add(Team_SquadList.instance.generateFullTeamAndSquad());
            teamsInTournament[i].SequenceInTournament = i;
        }
    }

    private void printMatchList() {
        Debug.Log("Round Number " + roundNumber);

        for (int i = 0; i < teamsInTournament.Count / 2; i++) {
            Debug.Log("Match " + (i + 1) + " - " + teamsInTournament[i].FullName + " vs " + teamsInTournament[teamsInTournament.Count - 1 - i].FullName);
        }
    }

    public void setupTournamentUI() {
        setupTournament(teamsInTournament);
    }
    /// <summary>
    /// Prints the full fixture list by running every round's rotation, as prepareForNextMatch lays
    /// out round r.
    /// It then puts roundNumber back to 1, so calling it does not advance the tournament.
    /// </summary>
    public void setupTournament(List<TeamDef> teamsInTournament) {
        for (int i = 1; i < teamsInTournament.Count; i++) {
            this.roundNumber = i;
            rotateTeamsInTournament(this.roundNumber);
            printMatchList();
        }
        this.roundNumber = 1;
    }
}
#endregion
#region Enums
#endregion
#region Structs
#endregion
#endregion
#endregion

#region UI Classes

#region Zero Coding Required
/// <summary>
/// Class to handle Plakc Button Plugin , do not change any code , just prefab and assign defaultIcon
/// </summary>
public class PlakcButtonImplementation : MonoBehaviour {
    private Texture2D tex;
    public Sprite defaultIcon;
    private bool showDefaultIcon = true;
    /// <summary>
    /// Every time the button is enabled it starts back on the default icon.
    /// </summary>
    private void OnEnable() {
        ChangeToInvisibleTexture();
    }

    private void HandleOnCampaignCached() {
        ShowAdTexure();
    }

    public void OnClick() {
        Application.OpenURL("https://www.facebook.com/ExampleStudioPage/");
    }

    private void ShowAdTexure() {
        showDefaultIcon = false;
        LoadAdTexture();
        UpdateButtonImage();
    }

    private void ChangeToInvisibleTexture() {
        showDefaultIcon = true;
        UpdateButtonImage();
    }

    /// <summary>
    /// An 8x8 fully transparent texture. Apply uploads the SetPixel changes, and without it the
    /// pixels would not show.
    /// </summary>
    private Texture2D LoadInvisibleTexture() {
        // Fallback - invisible transparent texture
        Texture2D tex = new Texture2D(8, 8);
        for (int y = 0; y < 8; ++y) {
            for (int x = 0; x < 8; ++x) {
                tex.SetPixel(x, y, new Color(0f, 0f, 0f, 0f));
            }
        }
        tex.Apply();
        return tex;
    }

    private void LoadAdTexture() {
    }
    private void UpdateButtonImage() {
        if (showDefaultIcon) {
            gameObject.GetComponent<Button>().image.sprite = defaultIcon;
        } else {
            // Wraps the whole texture in a sprite with its pivot at the centre, so tex must be set
            // before the default icon is turned off.
            gameObject.GetComponent<Button>().image.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        }
    }
}
#endregion
#region Need Review

#endregion
#region Data Saving Classes
#region Version 1
[Serializable]
public class TournamentVersion {
    /// <summary>
    /// Private, but still serialized with the tournament, so saved data records the layout version
    /// it was written with.
    /// </summary>
    int versionNumber = 1;
    public int VersionNumber {
        get {
            return versionNumber;
        }
    }
    public TournamentVersion() {

    }
    public int getCurrentVersionNumber() {
        return this.VersionNumber;
    }
}
/// <summary>
/// data fehicle used to save ,may be not required
/// </summary>
[Serializable]
public class SaveHeader {
    public static int version = 1;
    public SaveHeader() {
        Debug.LogWarning("Empty SaveHeader Constructor called");
    }
}
/// <summary>
/// version 2 of the serialized class holding player data which comprises of
/// key information in lifetime cricketer like career and lifetimehigh on statisctics.
/// </summary>
[Serializable]
public class PlayerData {

    #region Match State Result related Information
    /// <summary>
    /// OptionalField lets data saved before this field existed still deserialize, with the field
    /// left at its default.
    /// </summary>
    [OptionalField]
    public TeamDef playerTeam; 

    /// <summary> Member telling the end state of the game , True implies tournament won by player</summary>
    public bool gameVictory; 

    /// <summary> Member telling the Qualifying state of the game , True implies qualification in tournament by player</summary>
    public bool qualifiedSemiFinals;

    /// <summary> Member telling the Qualifying state of the game , True implies qualification in tournament by player</summary>
    public bool qualifiedFinals;

    /// <summary> Member telling the end state of the game , True implies tournament won by player</summary>
    public bool tournamentVictory; 

    /// <summary> Member telling the state in the career of the player, could be used to show ongoing states in UI</summary>
    public int tournamentNumber; 

    /// <summary> Member telling the state in the career of the player, could be used to show ongoing states in UI</summary>
    public int tournamentMatchNumber; 

    /// <summary> contains m atchState/ Level Number in tournament </summary>
    public int playerLevelNumber; 

    /// <summary> Maximum overs that is going to be played , will be used to restart the tournament with some added difficulty</summary>
    public int maxOvers; 

    /// <summary> Variable to contain teamWickets , will be medium as tweaked and used by game </summary>
    public int teamWickets; 

    /// <summary> multipler used to adjust the difficulty/ challenge in tournamnet </summary>
    public float difficultyMultiplier;

    /// <summary> Defines the member of team when the match started at the current match String</summary>
    public int teamRunsBase; 

    /// <summary> string with the current Tournament / Arcade name</summary>
    public string gameName; 

    /// <summary> Opponent ateam information in gameobject form </summary>
    public TeamDef opponentTeam; 

    /// <summary> remaining overs in the mmatch which could be used to carry out over statics</summary>
    public int oversLeft; 

    /// <summary> Game computable field , used by the chasing team to win the match </summary>
    public float requiredRPO; 

    /// <summary> Target left for the team in chase at a given overs left </summary>
    public int targetLeft; 

    /// <summary> Team runs in the ongoing match </summary>
    public int teamRuns; 

    /// <summary> Team runs aquired in career and tournament story mode </summary>
    public int targetScore; 

    /// <summary> Ball Number of current ball being faced in match. used to determine power plays </summary>
    public int ballNumber; 

    /// <summary> Balls left for  team to score in chase at a given overs left </summary>
    public int ballsLeft;
    #endregion
    public int overNumber = 10; 
    public int arcadeMultiplier = 1; 
    public bool tutorialMode = true;
    public int  primaryColor=9;
    public int secondaryColor=3;
    public int hairColor = 1;
    public int skinColor = 1;

    public bool ratingNotNow = true;
    #region lifetimestats only for story mode career statistics of the player 
    public int lifetimeRuns;
    public int lifetimeBallsFaced;
    public int lifetimeWicketsLost;
    public int lifetimeCenturies;
    public int lifetimeDoubleCenturies;
    public int lifetimeTripleCenturies;
    public float lifetimeStrikeRate;
    public float lifetimeAverage;
    #endregion
    public string playerName;
    public byte[] userProfilePicture;
    public string playerNationalTeam;
    public string playerDomesticTeam;
    public string playerDomesticT20Team;
    public string facebookUserID;
    public int tournamentTotalTeams;
    public int tournamentTeamsInGroup;
    public int tournamentGroupStageMatchesNumber;
    public int tournamentSemiFinalOpponentNumber;
    public int tournamentFinalOpponentNumber;

    #region ArcadeModeStats
    public int arcadeHighScore;
    public int  arcadeLifetimeRuns;
    public int  arcadeLifetimeBallsFaced;
    public int  arcadeLifetimeWicketsLost;
    public int  arcadeLifetimeCenturies;
    public int  arcadeLifetimeDoubleCenturies; 
    public int  arcadeLifetimeTripleCenturies;
    public float  arcadeLifetimeStrikeRate;
    public float  arcadeLifetimeAverage;

    public int arcadeDuckCounts;
    public int  arcadeSuperShotUseCount;
    public int  arcadeBowledCount;
    public int arcadeLBWCount;
    public int  arcadeCatchCount;
    public int  arcadeSuperShotsInBank;
    public int  arcadeSuperShotsUsed;
    public int  arcadeHighScoreSetCount;
    public int  arcadeVideoAdSeen;
    public string challengeInstanceId;

    public string challengeOpponentName;
    public int challengeOpponentScore;
    public List<string> gsId;
    public List<string> gsName;
    #endregion ArcadeMode stats

    public bool tutorialModeCompleted = false;
    #region Mission Stats
    public Dictionary<string, Missions> missionData;
    public List<RunsMissions> runMissionsList;
    public int runMissionCompleted;
    public bool timeToShowRating;
    public bool ratingDone;
    public bool ratingNever;
    #endregion
    public PlayerData() {

    }
    public override string ToString() {
        return string.Format("[PlayerData: arcadeLifetimeRuns={0}, arcadeLifetimeStrikeRate={1}, arcadeLifetimeAverage={2}]", arcadeLifetimeRuns, arcadeLifetimeStrikeRate, arcadeLifetimeAverage);
    }
}
#endregion

#region Version 3
[Serializable]
public class PlayerDataV1 {
    public bool tutorialModeCompleted = false;
    #region Social Stats
    public string playerName;
    public byte[] userProfilePicture;
    public string facebookUserID;
    #endregion
    #region ArcadeModeStats
    public int arcadeHighScore;
    public int arcadeLifetimeRuns;
    public int arcadeLifetimeBallsFaced;
    public int arcadeLifetimeWicketsLost;
    public int arcadeLifetimeCenturies;
    public int arcadeLifetimeDoubleCenturies;
    public int arcadeLifetimeTripleCenturies;
    public float arcadeLifetimeStrikeRate;
    public float arcadeLifetimeAverage;

    public int arcadeDuckCounts;
    public int arcadeSuperShotUseCount;
    public int arcadeBowledCount;
    public int arcadeLBWCount;
    public int arcadeCatchCount;
    public int arcadeSuperShotsInBank;
    public int arcadeSuperShotsUsed;
    public int arcadeHighScoreSetCount;
    public int arcadeVideoAdSeen;
    public string challengeInstanceId;

    public string challengeOpponentName;
    public int challengeOpponentScore;

    public List<string> gsId;
    public List<string> gsName;
    #endregion ArcadeMode stats
    #region Season Mode Stats
    #endregion Season Mode Stats
    #region Mission Stats
    public Dictionary<string, Missions> missionData;
    public List<RunsMissions> runMissionsList;
    public int runMissionCompleted;
    public bool timeToShowRating;
    public bool ratingDone;
    public bool ratingNever;
    #endregion
    #region Other Stats

    public string seasonData;//Json of the previous serialized class of seasondata not ned for version 3
    public bool tutorialMode = true;
    public int arcadeMultiplier = 1;
    public int primaryColor=9;
    public int secondaryColor=3;
    public int hairColor = 1;
    public int skinColor = 1;

    public bool ratingNotNow = true;
    #endregion Miscallenous Stats
    public PlayerDataV1() {
        Debug.LogWarning("Empty PlayerData Constructor called");
    }
    public PlayerDataV1(PlayerData old) {
        Debug.LogWarning("Overloaded PlayerData Constructor called");
        if (old == null)
            Debug.Break();
        #region Mission
        tutorialMode = old.tutorialMode;
        tutorialModeCompleted = old.tutorialModeCompleted;
        playerName = old.playerName;
        userProfilePicture = old.userProfilePicture;
        facebookUserID = old.facebookUserID;

        arcadeMultiplier = old.arcadeMultiplier;
        arcadeHighScore = old.arcadeHighScore;
        arcadeLifetimeRuns = old.arcadeLifetimeRuns;
        arcadeLifetimeBallsFaced = old.arcadeLifetimeBallsFaced;
        arcadeLifetimeWicketsLost = old.arcadeLifetimeWicketsLost;
        arcadeLifetimeCenturies = old.arcadeLifetimeCenturies;
        arcadeLifetimeDoubleCenturies = old.arcadeLifetimeDoubleCenturies;
        arcadeLifetimeTripleCenturies = old.arcadeLifetimeTripleCenturies;
        arcadeLifetimeStrikeRate = old.arcadeLifetimeStrikeRate;
        arcadeLifetimeAverage = old.arcadeLifetimeAverage;
        arcadeDuckCounts = old.arcadeDuckCounts;
        arcadeSuperShotUseCount = old.arcadeSuperShotUseCount;
        arcadeBowledCount = old.arcadeBowledCount;
        arcadeLBWCount = old.arcadeLBWCount;
        arcadeCatchCount = old.arcadeCatchCount;
        arcadeSuperShotsInBank = old.arcadeSuperShotsInBank;
        arcadeSuperShotsUsed = old.arcadeSuperShotsUsed;
        arcadeHighScoreSetCount = old.arcadeHighScoreSetCount;
        arcadeVideoAdSeen = old.arcadeVideoAdSeen;
        challengeInstanceId = old.challengeInstanceId;
        challengeOpponentName = old.challengeOpponentName;
        challengeOpponentScore = old.challengeOpponentScore;
        // These lists are shared by reference with the old object, not copied.
        gsId= old.gsId;
        gsName = old.gsName;

        primaryColor = old.primaryColor;
        secondaryColor = old.secondaryColor;
        hairColor = old.hairColor;
        skinColor = old.skinColor;
        #endregion
        #region Variable Duplication from old to new
        // The mission dictionary and run list are copied into new collections, so later edits do
        // not reach the old object. Both must be non-null, since these collection constructors
        // throw on null.
        missionData = new Dictionary<string, Missions>(old.missionData);

        runMissionsList = new List<RunsMissions>(old.runMissionsList);
        runMissionCompleted = old.runMissionCompleted;
        timeToShowRating = old.timeToShowRating;
        ratingDone = old.ratingDone;
        ratingNotNow = old.ratingNotNow;
        ratingNever = old.ratingNever;

        #endregion
    }
    public override string ToString() {
        return string.Format("[PlayerData: arcadeLifetimeRuns={0}, arcadeLifetimeStrikeRate={1}, arcadeLifetimeAverage={2}]", arcadeLifetimeRuns, arcadeLifetimeStrikeRate, arcadeLifetimeAverage);
    }
}

#endregion
#endregion

#endregion
#endregion
