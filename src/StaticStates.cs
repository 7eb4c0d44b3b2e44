/*
 * A single persistent object holds the player's save data, the current season and the two teams
 * for the next match, and it survives scene changes. On Start it loads the save file or converts
 * an older one, fills in first-run defaults when no game counter is stored, and sets up an arcade
 * match. Each of the three play coroutines builds new teams and sets a game type. It then saves,
 * increments and stores the game counter, and loads the loading scene after one second.
 * PlayerPrefs keys record the game counter, the game type and the save format version.
 */
using System;
using System.Collections;
using System.Collections.Generic; // Required for Lists
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement; // Required for SceneManagement
using System.Linq;


public class StaticStates : MonoBehaviour
{


	//Object to have instance of Static States
	public static StaticStates instance;

	/// <summary>
	/// These numbers are written to PlayerPrefs under "GameType", so changing a value changes how
	/// stored games are read.
	/// </summary>
	public enum GameType
	{
		ARCADE = 1,
		CAREER = 2,
		CHALLENGE_MODE_SEND = 3,
		CHALLENGE_MODE_ACCEPT = 4


	}
	/// <summary>
	/// This is 0 when no version key exists. loadPlayerData sets it to SaveHeader.version once
	/// loading is done.
	/// </summary>
	private int currentSaveVersion;

	public PlayerDataV1 player;
	public Season currentSeason;
	public TeamDef playerTeamPermanent;

	/// <summary>
	/// The values are assigned explicitly and are not in declaration order, so a new member needs
	/// an unused number rather than the next free position.
	/// </summary>
	public enum ShotTime
	{
		VERY_EARLY_MISS = 13,
		NOT_ATTEMPTED = 0,
		VERY_LATE = 12,
		ONE = 1,
		TWO = 2,
		THREE = 3,
		FOUR = 4,
		SIX = 6,
		SUPER_SHOT = 7,
		DEFENSIVE_WRONG_SIDE = 8,
		OFFENSIVE_WRONG_SIDE = 9,
		LATE_OUT_RIGHT_SIDE = 10,
		LATE_OUT = 11,
		SEVEN = 14,
		EIGHT = 15,
		NINE = 16,
		TEN = 17,
		OFFENSIVE_CORRECT_SIDE = 18,
		SHOT8 = 19,
		SHOT9 = 20

	}

	/// <summary>
	/// These are static, so other code can read them without going through instance.
	/// </summary>
	public static ShotTime myShotTime;
	public static GameType myGameType;

	public List<TeamDef> finalTeams;


	public TeamDef playerTeam, opponentTeam;
	public int gameNumber;
	public int runsSinceAd;
	public String[] team = new String[10];
   
    void Awake()
	{

		// The first object to wake becomes the shared instance and is kept across scene loads. Any
		// later copy is destroyed at once.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			DestroyImmediate(gameObject);
		}

		// The counter is read here so it is available before Start runs.
		if (PlayerPrefs.HasKey("GameNumber"))
		{
			gameNumber = PlayerPrefs.GetInt("GameNumber");
		}
	}
    void Start()
    {
       

		// This must run first, because every later step in Start reads player.
		loadPlayerData();

		finalTeams = new List<TeamDef>();

		if (player.missionData == null)
			player.missionData = new Dictionary<string, Missions>();

		if (player.runMissionsList == null)
		{
			addRunMissionsToList();
		}
		setupMissions();

		Debug.Log("Static States Start(prev Awake) Called");

		// A missing GameNumber key is treated as a first run. In this class only the play
		// coroutines write that key, so these defaults are applied again on each Start until one
		// of them has run.
		if (PlayerPrefs.HasKey("GameNumber"))
		{
			gameNumber = PlayerPrefs.GetInt("GameNumber");
		}
		else
		{

			gameNumber = 0;
			player.tutorialMode = true;
			player.tutorialModeCompleted = false;
			player.arcadeMultiplier = 1;
			player.facebookUserID = string.Empty;
			player.timeToShowRating = false;
			player.ratingDone = false;
			player.ratingNotNow = true;
			player.ratingNever = false;
		}


		Debug.Log("Game Number - " + gameNumber);

        // Both teams start as new TeamDef objects, and the mode starts as arcade.
        TeamDef PlayerTeamObj = new TeamDef();
        TeamDef WorldXI = new TeamDef();

		myGameType = GameType.ARCADE;

        
		playerTeam = PlayerTeamObj;
		opponentTeam = WorldXI;

    }

    private void addRunMissionsToList()
    {
      
    }

    private void setupMissions()
	{
	}

	/// <summary>
	/// This asks each stored mission for its completion state. It needs missionData to be non-null,
	/// which Start ensures.
	/// </summary>
	private void checkCompletionStatusOfMissions()
	{
		Debug.Log("*******Checking Completion Status of Missions******");
		foreach(Missions entry in player.missionData.Values)
		{
			entry.isCompleted();
		}
	}


	/// <summary>
	/// This is a coroutine, so callers must start it with StartCoroutine. The steps go in this
	/// order: set up the teams, save, store the counter, wait, then change scene.
	/// </summary>
	public IEnumerator playArcade()
	{
      string playerName = player.playerName;

        List<int> opponentPrimaryColor = new List<int>();
        opponentPrimaryColor.Add(2);
        opponentPrimaryColor.Add(13);
        opponentPrimaryColor.Add(10);
        opponentPrimaryColor.Add(9);
        opponentPrimaryColor.Add(14);
        opponentPrimaryColor.Add(12);
        opponentPrimaryColor.Add(13);
        opponentPrimaryColor.Add(10);
        opponentPrimaryColor.Add(6);
        opponentPrimaryColor.Add(5);

        List<int> opponentSecondaryColor = new List<int>();
        opponentSecondaryColor.Add(13);
        opponentSecondaryColor.Add(5);
        opponentSecondaryColor.Add(5);
        opponentSecondaryColor.Add(3);
        opponentSecondaryColor.Add(15);
        opponentSecondaryColor.Add(13);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);

        int rand=0;
        // Random.Range with int bounds excludes the upper bound, so indices run from 0 to 9. The
        // loop redraws until the colour differs from the player's. For example, if primaryColor is
        // 13, indices 1 and 6 are rejected and 8 of 10 draws are accepted.
        do { rand = UnityEngine.Random.Range(0, opponentPrimaryColor.Count); } while (opponentPrimaryColor[rand] == player.primaryColor);
      	TeamDef PlayerTeamObj = new TeamDef();
		TeamDef WorldXI = new TeamDef();

		myGameType = GameType.ARCADE;

		playerTeam = PlayerTeamObj;
		opponentTeam = WorldXI;

		savePlayerData();
		// The incremented counter is stored so that Awake and Start read it on the next launch.
		// The game type is stored as its int value.
		gameNumber++;
		PlayerPrefs.SetInt("GameNumber", gameNumber);
		PlayerPrefs.SetInt("GameType", (int) myGameType);


		// The scene change waits one second after the data is saved.
		yield return new WaitForSeconds(1.0f);
		SceneManager.LoadScene("LoadingScreen");


	}

	/// <summary>
	/// This follows the same steps as playArcade, but stores CHALLENGE_MODE_SEND as the game type.
	/// </summary>
	public IEnumerator playChallengeSend(){
       
        string playerName = player.playerName;

        List<int> opponentPrimaryColor = new List<int>();
        opponentPrimaryColor.Add(2);
        opponentPrimaryColor.Add(13);
        opponentPrimaryColor.Add(10);
        opponentPrimaryColor.Add(9);
        opponentPrimaryColor.Add(14);
        opponentPrimaryColor.Add(12);
        opponentPrimaryColor.Add(13);
        opponentPrimaryColor.Add(10);
        opponentPrimaryColor.Add(6);
        opponentPrimaryColor.Add(5);

        List<int> opponentSecondaryColor = new List<int>();
        opponentSecondaryColor.Add(13);
        opponentSecondaryColor.Add(5);
        opponentSecondaryColor.Add(5);
        opponentSecondaryColor.Add(3);
        opponentSecondaryColor.Add(15);
        opponentSecondaryColor.Add(13);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);

        int rand=0;
        do { rand = UnityEngine.Random.Range(0, opponentPrimaryColor.Count); } while (opponentPrimaryColor[rand] == player.primaryColor);
        TeamDef PlayerTeamObj = new TeamDef();
        TeamDef WorldXI = new TeamDef();

		myGameType = GameType.CHALLENGE_MODE_SEND;

		playerTeam = PlayerTeamObj;
		opponentTeam = WorldXI;

		savePlayerData();
		gameNumber++;
		PlayerPrefs.SetInt("GameNumber", gameNumber);
		PlayerPrefs.SetInt("GameType", (int) myGameType);


		yield return new WaitForSeconds(1.0f);
		SceneManager.LoadScene("LoadingScreen");


	}

	/// <summary>
	/// This follows the same steps as playArcade, but stores CHALLENGE_MODE_ACCEPT as the game
	/// type.
	/// </summary>
	public IEnumerator playChallengeAccept()
	{
		
        string playerName = player.playerName;

        List<int> opponentPrimaryColor = new List<int>();
        opponentPrimaryColor.Add(2);
        opponentPrimaryColor.Add(13);
        opponentPrimaryColor.Add(10);
        opponentPrimaryColor.Add(9);
        opponentPrimaryColor.Add(14);
        opponentPrimaryColor.Add(12);
        opponentPrimaryColor.Add(13);
        opponentPrimaryColor.Add(10);
        opponentPrimaryColor.Add(6);
        opponentPrimaryColor.Add(5);

        List<int> opponentSecondaryColor = new List<int>();
        opponentSecondaryColor.Add(13);
        opponentSecondaryColor.Add(5);
        opponentSecondaryColor.Add(5);
        opponentSecondaryColor.Add(3);
        opponentSecondaryColor.Add(15);
        opponentSecondaryColor.Add(13);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);
        opponentSecondaryColor.Add(2);

        int rand=0;
        do { rand = UnityEngine.Random.Range(0, opponentPrimaryColor.Count); } while (opponentPrimaryColor[rand] == player.primaryColor);
        TeamDef PlayerTeamObj = new TeamDef();
        TeamDef WorldXI = new TeamDef();

		myGameType = GameType.CHALLENGE_MODE_ACCEPT;

		playerTeam = PlayerTeamObj;
		opponentTeam = WorldXI;

		savePlayerData();
		gameNumber++;
		PlayerPrefs.SetInt("GameNumber", gameNumber);
		PlayerPrefs.SetInt("GameType", (int) myGameType);


		yield return new WaitForSeconds(1.0f);
		SceneManager.LoadScene("LoadingScreen");
	}


	public void saveFinalTeams()
	{

		// This writes the whole finalTeams list to teams.dat, replacing its earlier contents.
		// loadFinalTeams reads that same file.
		MySerializer.Save<List<TeamDef>>("teams.dat", finalTeams); 

	}

	public void loadFinalTeams()
	{
		Debug.Log("Loading Saved Teams");

		// The loaded list replaces finalTeams entirely. Each entry is then logged.
		finalTeams = MySerializer.Load<List<TeamDef>>("teams.dat");
		foreach (var item in finalTeams)
		{
			Debug.Log("Final Teams " + item);
		}
	}

	/// <summary>
	/// Files are overwritten with empty objects rather than removed, so they still exist on the
	/// next load. The version key is written back, so that load reads the file as version 1.
	/// </summary>
	public void deletePlayerPrefs()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("CurrentSaveVersion", SaveHeader.version);
		MySerializer.Save<PlayerDataV1>("PlayerData.dat", new PlayerDataV1());
		MySerializer.Save<List<TeamDef>>("teams.dat", new List<TeamDef>());

		Debug.LogWarning("Deleting all Data");
	}
    
	public void savePlayerData()
	{

		// The season is turned into a string inside player, so a single file holds both.
		// convertJSONtoSeasonObject turns it back when loading.
		player.seasonData = StringSerializationAPI.Serialize(typeof(Season), currentSeason);

		MySerializer.Save<PlayerDataV1>("PlayerData.dat", player); 
		Debug.LogWarning("PlayerData saved as new save obect");

	}

	public void loadPlayerData()
	{

		// Only the existence check below uses this folder path. The loads pass just the file name.
		string fullPath = Application.persistentDataPath;
         
		if (PlayerPrefs.HasKey("CurrentSaveVersion"))
		{
			currentSaveVersion = PlayerPrefs.GetInt("CurrentSaveVersion");
			Debug.LogWarning("Has Key Old Save Version" + currentSaveVersion);
		}
		else
		{
			currentSaveVersion = 0;

		}

        

		// There are three cases. With no file, fresh data and a new season are created. With
		// version 1, the V1 format is loaded. Any other version, including 0 when the key is
		// absent, is read as the older PlayerData and converted.
		if (!File.Exists(fullPath + "/PlayerData.dat"))
		{
			player = new PlayerDataV1();
			initializeSeasonObject();
			Debug.LogWarning("PlayerData Null");
		}
		else if (currentSaveVersion == 1)
		{
			player = MySerializer.Load<PlayerDataV1>("PlayerData.dat"); // load the file
			if (player.seasonData == null)
				initializeSeasonObject();
			else
				convertJSONtoSeasonObject();
			Debug.LogWarning("PlayerData V1");
		}
		else
		{
			PlayerData playerOld = MySerializer.Load<PlayerData>("PlayerData.dat"); // load the file

			if (playerOld == null)
				Debug.LogWarning("PlayerOld is null and the source of all problems");
			else
				Debug.LogWarning(playerOld.ToString());


			// The old data is copied into the V1 type, and the season string is checked
			// afterwards.
			player = new PlayerDataV1(playerOld);

			Debug.LogWarning("PlayerData V0 to V1");
			if (player.seasonData != null)
			{
				Debug.LogWarning("Season Data available in save file");
			}
			else
			{
				Debug.LogWarning("Season Data does not exist");
				initializeSeasonObject();
			}
			// The converted data is saved at once in the V1 format. Because the version key is
			// updated below, the next launch takes the version 1 branch.
			savePlayerData();
		}

		// This needs currentSeason to be set. It takes the first team in the current tournament as
		// the player's lasting team.
		playerTeamPermanent = currentSeason.currentTournament.teamsInTournament[0];

		// The version is updated whichever branch ran.
		currentSaveVersion = SaveHeader.version;

		PlayerPrefs.SetInt("CurrentSaveVersion", currentSaveVersion);




	}

	public void initializeSeasonObject()
	{
		// This creates a fresh season and starts it. Both a missing save file and a missing season
		// string lead here.
		currentSeason = new Season();
		currentSeason.startNewSeason();
	}

	public void convertJSONtoSeasonObject()
	{
		Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
		Debug.Log("Season in JSON - " + player.seasonData);
		// This reads the string through the shared instance, which is the same object when this
		// component is the singleton. Because of "as Season", currentSeason becomes null if the
		// result is not a Season.
		currentSeason = StringSerializationAPI.Deserialize(typeof(Season), StaticStates.instance.player.seasonData) as Season;

	}

}
