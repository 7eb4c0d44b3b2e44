/*
 * Builds the game's fixed data once per run and merges saved progress into it: thirteen IPL teams
 * and seven Champions Trophy teams with generated squads, then 61 career levels. Each level's
 * target, star goals, opponent and rewards are worked out from the per-page and per-star tables.
 * Awake keeps only the first instance and runs its steps in a fixed order; loadProgress must
 * follow createLevels because it writes into gameLevel. Whether a level is open is derived again
 * from the stars of the level before it, both after loading and before every save. saveProgress
 * copies each level's state into the parallel arrays of SaveObject and writes them with
 * MySerializer.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Persistent singleton made in the loader scene: the career levels, the teams, the mode and level
/// being played and the saved progress. A later copy destroys itself.
/// </summary>
public class PlayerManager : MonoBehaviour
{
    /// <summary>
    /// Set only by the first Awake to run; later copies never overwrite it.
    /// </summary>
    public static PlayerManager instance;

    public enum GameModes
    {
        CAREER_MODE,
        EVENTS,
        CHAMPIONS_TROPHY,
        REWARDS_MODE
    }

    /// <summary>
    /// Indexed by level number minus one; its length is the last entry of pageLastLevel (61).
    /// </summary>
    public LevelMaker[] gameLevel;
    public LevelMaker tournamentLevel;
    public Dictionary<string, TeamDef> iplTeams;
    public Dictionary<string, TeamDef> championsTrophyTeams;
    /// <summary>
    /// Keyed by level number from 1, filled alongside gameLevel in createLevels.
    /// </summary>
    public Dictionary<int, LevelCompletionResouceStruct> levelCompResourceDict;

    public GameModes currentGame;
    public int currentLevel;
    public bool isGameTournament;
    public int sessionNumber;
    public SaveObject saveObject;

    const string SAVE_FILE_NAME = "PlayerProgress.dat";
    /// <summary>
    /// Must be one of iplShortNames: that team gets the fixed squad and IsPlayerTeam, and every
    /// level is built as this team against another.
    /// </summary>
    public const string PLAYER_TEAM_KEY = "RCB";

    // TEAMS: keyed by short name, the codes the logo, kit and stadium switches read.
    static readonly string[] iplShortNames = { "RCB", "DEL", "PUN", "KOL", "MUM", "SRH", "PUNE", "GUJ", "KER", "DC", "PW", "CSK", "RR" };
    /// <summary>
    /// Parallel to iplShortNames: entry t of each of the four arrays belongs to the same team, and
    /// t is also that team's number, so a new team needs an entry in all four.
    /// </summary>
    static readonly string[] iplFullNames = { "Royal Challengers Bangalore", "Delhi Daredevils", "Kings XI Punjab", "Kolkata Knight Riders", "Mumbai Indians", "Sunrisers Hyderabad", "Rising Pune Supergiant", "Gujarat Lions", "Kochi Tuskers Kerala", "Deccan Chargers", "Pune Warriors", "Chennai Super Kings", "Rajasthan Royals" };
    static readonly ColorNumber[] iplPrimaryColors = { ColorNumber.JERSEY_MAROON, ColorNumber.JERSEY_BLUE, ColorNumber.JERSEY_MAROON, ColorNumber.JERSEY_PINK, ColorNumber.JERSEY_BLUE, ColorNumber.JERSEY_ORANGE, ColorNumber.JERSEY_PINK, ColorNumber.JERSEY_ORANGE, ColorNumber.JERSEY_ORANGE, ColorNumber.JERSEY_NAVY_BLUE, ColorNumber.JERSEY_LIGHT_BLUE, ColorNumber.JERSEY_LIME_GREEN, ColorNumber.JERSEY_PINK };
    static readonly ColorNumber[] iplSecondaryColors = { ColorNumber.JERSEY_BLACK, ColorNumber.JERSEY_MAROON, ColorNumber.JERSEY_GREY, ColorNumber.JERSEY_BLACK, ColorNumber.JERSEY_LIGHT_BLUE, ColorNumber.JERSEY_BLACK, ColorNumber.JERSEY_NAVY_BLUE, ColorNumber.JERSEY_NAVY_BLUE, ColorNumber.JERSEY_NAVY_BLUE, ColorNumber.JERSEY_WHITE, ColorNumber.JERSEY_GREY, ColorNumber.JERSEY_ORANGE, ColorNumber.JERSEY_BLUE };

    /// <summary>
    /// Parallel arrays; these teams take team numbers 13 to 19, after the IPL ones.
    /// </summary>
    static readonly string[] ctShortNames = { "ENG", "AUS", "SA", "BAN", "NZ", "PAK", "SL" };
    static readonly string[] ctFullNames = { "England", "Australia", "South Africa", "Bangladesh", "New Zealand", "Pakistan", "Sri Lanka" };

    // The player team's squad, in the order of IconsManager's and OverChange_UI's snapshot lists.
    // Slot 0 is the striker that career mode follows.
    static readonly string[] playerTeamFirstNames = { "Virat", "Travis", "Pawan", "KL", "Shane", "Billy", "Kedar", "Stuart", "Tymal", "Iqbal", "Yuzvendra" };
    /// <summary>
    /// Parallel to playerTeamFirstNames: eleven entries, one per squad slot.
    /// </summary>
    static readonly string[] playerTeamLastNames = { "Kohli", "Head", "Negi", "Rahul", "Watson", "Stanlake", "Jadhav", "Binny", "Mills", "Abdulla", "Chahal" };
    static readonly bool[] playerTeamRightHanded = { true, false, false, true, true, false, true, true, true, false, true };

    // Name pool of the other squads.
    static readonly string[] otherFirstNames = { "Aakash", "Rohan", "Manish", "Sanjay", "Deepak", "Nikhil", "Arjun", "Vikram", "Kunal", "Tom", "Sam", "Ben", "Chris" };
    /// <summary>
    /// Thirteen first names and eleven last names, stepped differently in addSquad, so each team
    /// gets a different mix.
    /// </summary>
    static readonly string[] otherLastNames = { "Sharma", "Patel", "Singh", "Rao", "Iyer", "Nair", "Mehta", "Joshi", "Reddy", "Smith", "Clarke" };

    // LEVELS: one entry per level map page, the pages of LevelManager_UI.scrollToCorrectPage.
    static readonly int[] pageLastLevel = { 7, 16, 22, 29, 35, 42, 47, 54, 61 };
    /// <summary>
    /// Same length as pageLastLevel: overs per match on each page, from 2 on the first page to 6 on
    /// the last.
    /// </summary>
    static readonly int[] pageOvers = { 2, 2, 3, 3, 4, 4, 5, 5, 6 };
    static readonly int[] pageYear = { 2008, 2009, 2010, 2011, 2012, 2013, 2014, 2015, 2016 };

    // Star 1 is always the chase target. Stars 2 and 3 take turns through these rows; each value
    // is base + perOver * overs.
    static readonly ObjectiveType[] star2Objectives = { ObjectiveType.BOUNDARY_COUNT, ObjectiveType.SCORE_WITH_VIRAT, ObjectiveType.SIX_COUNT, ObjectiveType.MAX_DOTS, ObjectiveType.WIN_WITH_WICKETS_LEFT };
    /// <summary>
    /// Each star row's three arrays are parallel and five entries long; createLevels picks one
    /// index per level.
    /// </summary>
    static readonly int[] star2Base = { 0, 0, 1, 0, 8 };
    static readonly int[] star2PerOver = { 1, 5, 0, 2, 0 };
    static readonly ObjectiveType[] star3Objectives = { ObjectiveType.WIN_WITH_BALLS_LEFT, ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT, ObjectiveType.SCORE_OVER_X_IN_ANY_OVER, ObjectiveType.NO_LBWS, ObjectiveType.SCORE_WITH_OTHERS };
    static readonly int[] star3Base = { 1, 2, 10, 0, 0 };
    static readonly int[] star3PerOver = { 0, 0, 0, 0, 2 };

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            // The return stops a second copy from rebuilding teams and levels or counting another
            // session.
            DestroyImmediate(gameObject);
            return;
        }

        countSession();
        createTeams();
        createLevels();
        loadProgress();
    }

    // 1 on the first launch, counted in PlayerPrefs.
    void countSession()
    {
        sessionNumber = PlayerPrefs.GetInt("SessionNumber") + 1;
        PlayerPrefs.SetInt("SessionNumber", sessionNumber);
        // Save writes the count to disk now instead of waiting for the app to quit.
        PlayerPrefs.Save();
    }

    void createTeams()
    {
        iplTeams = new Dictionary<string, TeamDef>();
        for (int t = 0; t < iplShortNames.Length; t++)
        {
            // The last argument is the team number, here the index in the IPL arrays.
            TeamDef team = new TeamDef(iplFullNames[t], iplShortNames[t], (int)iplPrimaryColors[t], (int)iplSecondaryColors[t], t);
            if (iplShortNames[t] == PLAYER_TEAM_KEY)
            {
                team.IsPlayerTeam = true;
                for (int i = 0; i < playerTeamFirstNames.Length; i++)
                {
                    // Slot 0 gets power 8 and the rest get 5; every player of the other teams gets
                    // 5.
                    team.addTeamPlayer(createPlayer(playerTeamFirstNames[i], playerTeamLastNames[i], "India", "IND", i, t, playerTeamRightHanded[i], i == 0 ? 8 : 5));
                }
            }
            else
            {
                addSquad(team, t, "India", "IND");
            }
            iplTeams.Add(iplShortNames[t], team);
        }

        championsTrophyTeams = new Dictionary<string, TeamDef>();
        for (int t = 0; t < ctShortNames.Length; t++)
        {
            // Team numbers go on after the IPL ones, 13 to 19, and every Champions Trophy team
            // gets the same two colours.
            TeamDef team = new TeamDef(ctFullNames[t], ctShortNames[t], (int)ColorNumber.JERSEY_NAVY_BLUE, (int)ColorNumber.JERSEY_WHITE, iplShortNames.Length + t);
            addSquad(team, iplShortNames.Length + t, ctFullNames[t], ctShortNames[t]);
            championsTrophyTeams.Add(ctShortNames[t], team);
        }
    }

    // Eleven players from the name pool. Slots 0-5 bowl: BowlerController takes its pacers from
    // slots 0-1 and its spinners from slots 2-5.
    void addSquad(TeamDef team, int teamNumber, string nationality, string nationalityShort)
    {
        for (int i = 0; i < 11; i++)
        {
            // Indices step by five per team for first names and by three per team for last names.
            // Example: team 1, slot 0 takes first name 5 and last name 3; slot 1 takes first name
            // 6 and last name 5.
            string firstName = otherFirstNames[(teamNumber * 5 + i) % otherFirstNames.Length];
            string lastName = otherLastNames[(teamNumber * 3 + i * 2) % otherLastNames.Length];
            // Slots 1, 4, 7 and 10 bat left-handed; the others bat right-handed.
            team.addTeamPlayer(createPlayer(firstName, lastName, nationality, nationalityShort, i, teamNumber, i % 3 != 1, 5));
        }
    }

    TeamPlayer createPlayer(string firstName, string lastName, string nationality, string nationalityShort, int slot, int teamNumber, bool isBattingRightHanded, int power)
    {
        // Every player gets role BATSMAN and style FAST whatever the slot; the remaining values
        // are repeating patterns of the slot, one of them shifted by the team number, so players
        // in the same slot of different teams mostly match.
        return new TeamPlayer(firstName, lastName, nationality, nationalityShort, PlayerRole.BATSMAN, true, 1f, power, isBattingRightHanded,
            slot % 3, slot % 3, (slot + teamNumber) % 3, slot % 3, slot % 4 == 1, slot % 3 == 2,
            slot < 6, slot % 2 == 0, BowlingStyle.FAST);
    }

    void createLevels()
    {
        // 61 levels, the last level of the last page.
        int levelCount = pageLastLevel[pageLastLevel.Length - 1];
        gameLevel = new LevelMaker[levelCount];
        levelCompResourceDict = new Dictionary<int, LevelCompletionResouceStruct>();

        int page = 0;
        for (int levelNumber = 1; levelNumber <= levelCount; levelNumber++)
        {
            // Levels rise by one, so at most one page step is needed. Example: level 8 is past 7,
            // so page becomes 1.
            if (levelNumber > pageLastLevel[page])
            {
                page++;
            }
            int overs = pageOvers[page];
            // Target runs cycle through 8 to 11 per over. Example: level 10 is on page 1 with 2
            // overs, and (10 - 1) % 4 = 1, so target = 2 * 9 = 18.
            int target = overs * (8 + (levelNumber - 1) % 4);
            // The two star rows are offset by two levels. Example: level 1 takes star2 index 0
            // (BOUNDARY_COUNT, 0 + 1 * 2 = 2 with 2 overs) and star3 index 2
            // (SCORE_OVER_X_IN_ANY_OVER, 10).
            int star2 = (levelNumber - 1) % star2Objectives.Length;
            int star3 = (levelNumber + 1) % star3Objectives.Length;
            // Opponents take turns through the IPL teams after the player team (index 0).
            string opponentKey = iplShortNames[1 + (levelNumber - 1) % (iplShortNames.Length - 1)];

            // Opponents repeat every twelve levels: level 13 gives 1 + 12 % 12 = 1, which is DEL,
            // as for level 1.
            LevelMaker level = new LevelMaker(levelNumber, MatchCategory.IPL,
                ObjectiveType.RUN_TARGET, target,
                star2Objectives[star2], star2Base[star2] + star2PerOver[star2] * overs,
                star3Objectives[star3], star3Base[star3] + star3PerOver[star3] * overs,
                PLAYER_TEAM_KEY + " vs " + opponentKey, PLAYER_TEAM_KEY, opponentKey,
                overs, 0, 0, 0, 10, 0,
                pageYear[page], pageYear[page].ToString(), levelNumber % 2 == 1, "Chase " + target + " in " + overs + " overs",
                levelNumber == 1);
            // Level 1 is open; every later level opens once the level before it has a star.
            level.minStarCountForUnlock = (levelNumber == 1) ? 0 : 1;
            // Difficulty is 1 on pages 0 to 2, 2 on pages 3 to 5 and 3 on pages 6 to 8.
            level.difficulty = 1 + page / 3;
            gameLevel[levelNumber - 1] = level;

            // The three reward tiers are 1, 2 and 3 times tokens; tokens are 100 on page 0 and
            // rise by 50 a page to 500 on page 8. The last value is 2 for a reward level and 1
            // otherwise.
            int tokens = 50 * (page + 2);
            levelCompResourceDict.Add(levelNumber, new LevelCompletionResouceStruct(levelNumber, tokens, tokens * 2, tokens * 3, level.isRewardLevel ? 2 : 1));
        }
    }

    void unlockLevelsByStars()
    {
        // Starts at index 1, so the first level stays as created. It only sets isUnlocked and
        // never clears it, and it tests the previous level's stars rather than whether that level
        // is open.
        for (int i = 1; i < gameLevel.Length; i++)
        {
            if (gameLevel[i - 1].starsAchieved >= gameLevel[i].minStarCountForUnlock)
            {
                gameLevel[i].isUnlocked = true;
            }
        }
    }

    void loadProgress()
    {
        // When MySerializer gives null, progress starts from an empty SaveObject.
        saveObject = MySerializer.Load<SaveObject>(SAVE_FILE_NAME);
        if (saveObject == null)
        {
            saveObject = new SaveObject();
        }

        // Stops at the shorter of gameLevel and the saved star array, so a save with fewer levels
        // leaves the remaining levels as created.
        for (int i = 0; i < gameLevel.Length && i < saveObject.starsAchieved.Length; i++)
        {
            gameLevel[i].starsAchieved = saveObject.starsAchieved[i];
            // The OR keeps an unlock made in createLevels even when the save says locked.
            gameLevel[i].isUnlocked = gameLevel[i].isUnlocked || saveObject.isUnlocked[i];
            gameLevel[i].rewardClaimed = saveObject.rewardClaimed[i];
            gameLevel[i].hasPlayedLevelBefore = saveObject.hasPlayedLevelBefore[i];
        }
        unlockLevelsByStars();
    }

    /// <summary>
    /// Opens the levels the stars now reach, then writes stars, unlocks, claimed rewards and the
    /// rewards-mode session count to PlayerProgress.dat; Awake loads them again on the next start.
    /// </summary>
    public void saveProgress()
    {
        // Runs first so that unlocks earned since loading are part of what is saved.
        unlockLevelsByStars();

        int levelCount = gameLevel.Length;
        // New arrays sized to the current level count replace whatever was loaded.
        saveObject.starsAchieved = new int[levelCount];
        saveObject.isUnlocked = new bool[levelCount];
        saveObject.rewardClaimed = new bool[levelCount];
        saveObject.hasPlayedLevelBefore = new bool[levelCount];
        for (int i = 0; i < levelCount; i++)
        {
            saveObject.starsAchieved[i] = gameLevel[i].starsAchieved;
            saveObject.isUnlocked[i] = gameLevel[i].isUnlocked;
            saveObject.rewardClaimed[i] = gameLevel[i].rewardClaimed;
            saveObject.hasPlayedLevelBefore[i] = gameLevel[i].hasPlayedLevelBefore;
        }
        MySerializer.Save<SaveObject>(SAVE_FILE_NAME, saveObject);
    }
}
