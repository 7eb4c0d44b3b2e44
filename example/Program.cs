// The engine's part: registers the scenes, runs the frames and plays what a player would tap.
// dotnet run --project example [-- LEVEL TAPS]: loader -> permission popup (first session) -> menu -> level map
// -> match details -> start (one energy) -> the match, tapped by MatchDirector -> game over -> home.
// A first word picks another mode: `rewards [TAPS]`, `ct [TAPS]` (Champions Trophy), `sim [LEVEL]` (simulate).
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        string mode = args.Length > 0 && Array.IndexOf(new[] { "rewards", "ct", "sim" }, args[0]) >= 0 ? args[0] : "career";
        if (mode != "career") args = args[1..];
        bool hasLevel = args.Length > 0 && char.IsDigit(args[0][0]);
        int level = hasLevel ? int.Parse(args[0]) : 1;
        string taps = args.Length > (hasLevel ? 1 : 0) ? args[hasLevel ? 1 : 0] : null;

        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "cricket-example");
        Application.persistentDataPath = folder;
        ScreenPrinter.say("Saved game: " + folder);
        UnityEngine.Random.InitState(4);

        registerScenes();
        bool done = startGame() && (mode == "rewards" || mode == "ct" ? startMode(mode) : openLevel(level) && startLevel());
        if (done)
        {
            if (mode == "sim") simulate(); else MatchDirector.play(taps);
            bool quit = Host.scene == MenuScene.name;   // Q: quit from the pause menu
            if (!quit) showResult();
            done = quit || goHome();
        }

        foreach (Exception e in EngineHost.errors) Console.Error.WriteLine("ERROR: " + e);
        ScreenPrinter.say(EngineHost.errors.Count + " errors");
        return done && EngineHost.errors.Count == 0 ? 0 : 1;
    }

    public static void registerScenes()
    {
        LoaderScene.register();
        MenuScene.register();
        MatchScene.register();
    }

    // Loads the loader scene, clicks OK on the permission popup if it shows, and waits for the menu.
    public static bool startGame()
    {
        SceneManager.LoadScene(LoaderScene.name);
        Host.step();
        MainMenuLoader loader = find<MainMenuLoader>();
        if (loader != null && loader.permissionPopupPanel.activeInHierarchy)
        {
            ScreenPrinter.say("Permission popup: OK");
            loader.permissionPopupOkButton.onClick.Invoke();
        }
        if (!Host.until(() => Host.scene == MenuScene.name, 5f)) return fail("the menu did not load");
        Host.step();
        ScreenPrinter.say("Main menu. " + balances());
        return true;
    }

    // The menu's play button opens the level map; the level's marker opens its details.
    public static bool openLevel(int levelNumber)
    {
        MainMenu.instance.openLevelMap_UI();
        Host.step(15);
        LevelObjectUI marker = find<LevelObjectUI>(levelNumber.ToString());
        if (marker == null) return fail("no level " + levelNumber + " on the map");
        ScreenPrinter.say("Level map: level " + levelNumber + (marker.thisLevel.isUnlocked ? " unlocked" : " locked")
            + ", stars " + find<LevelManager_UI>().starsAchievedText.text);
        marker.startLevel();
        Host.step();
        return true;
    }

    // The details' start button: one energy spent and the match loaded.
    public static bool startLevel()
    {
        MatchDetails_UI details = find<MatchDetails_UI>();
        if (details == null) return fail("the match details are not open");
        ScreenPrinter.say("Start match");
        details.onClickStartMatch();
        if (!Host.until(() => Host.scene == "Arcade-V1", 5f)) return fail("the match did not load");
        ScreenPrinter.say("Match loaded. " + balances());
        return true;
    }

    // The challenger screen's play (MainMenu.loadTournamentLevel) or the Champions Trophy's (10 overs,
    // difficulty 1): one energy spent and the match loaded.
    public static bool startMode(string mode)
    {
        ScreenPrinter.say("Start " + (mode == "ct" ? "Champions Trophy" : "rewards mode"));
        if (mode == "ct") MainMenu.instance.loadChampionsTrophyLevel(10, 1);
        else MainMenu.instance.loadTournamentLevel();
        if (!Host.until(() => Host.scene == "Arcade-V1", 5f)) return fail("the match did not load");
        ScreenPrinter.say("Match loaded. " + balances());
        return true;
    }

    // The simulate button once the first ball is up (on level 1 after the tutorial's tap, which stops
    // time): the result of the simulated overs and the season's round it books.
    public static void simulate()
    {
        TutorialManager tutorial = FullGameManager.instance.tutorialManager;
        if (Host.until(() => tutorial.TutorialParent.activeInHierarchy, 4f))
        {
            ScreenPrinter.say("> Tap (tutorial)");
            (tutorial.leftButton.activeInHierarchy ? tutorial.leftButton : tutorial.rightButton).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        }
        ScreenPrinter.say("> Simulate match");
        FullGameUI.instance.onClickSimulateMatch();
        Host.step();
        TournamentManager league = StaticStates.instance.currentSeason.currentTournament;
        string table = "";
        foreach (TeamDef team in league.getSortedTeamsForPointsTable()) table += " " + team.ShortName + (team.IsPlayerTeam ? "*" : "") + " " + team.Matches_Won + "/" + team.Matches_Played;
        ScreenPrinter.say("Simulated " + MatchSimulator.instance.getCurrentScore() + "/" + MatchSimulator.instance.getCurrentWickets()
            + ", target " + FullGameManager.instance.targetToChase + ": " + FullGameManager.instance.currentGameResult
            + "; " + league.tournamentName + " round " + league.roundNumber + ", won/played:" + table);
    }

    // The game-over screen once its star and tick animation has played: the result and the stars shown.
    public static void showResult()
    {
        GameOver_UI screen = FullGameUI.instance.gameOver_UI;
        Host.step(240);
        SuperGameManager.GameModes mode = SuperGameManager.instance.currentGame;
        bool career = mode == SuperGameManager.GameModes.CAREER_MODE;
        int stars = 0;
        foreach (UnityEngine.UI.Image star in career ? screen.starHolders : screen.starHolders_CT) if (star.sprite == screen.goldenStar) stars++;
        string ticks = "";
        foreach (bool tick in screen.tickStatus) ticks += tick ? " tick" : " cross";
        LeaderboardGetter boards = screen.leaderboardGetter;
        string board = !boards.leaderbaordUnavailableSection.activeInHierarchy ? "shown" : boards.leaderboardUnavailable_Offline.activeSelf ? "offline" : boards.leaderboardUnavailableMsg.text;
        ScreenPrinter.say("Game over (" + mode + "): " + (mode == SuperGameManager.GameModes.REWARDS_MODE ? FullGameManager.instance.teamRuns + " runs, leaderboard " + board
            : FullGameManager.instance.currentGameResult + ", " + stars + " stars" + (career ? ", objectives" + ticks : "")) + ". " + balances());
    }

    // The game-over screen's home button, then the level map with the stars won.
    public static bool goHome()
    {
        GameOver_UI gameOver = find<GameOver_UI>();
        if (gameOver == null) return fail("no game-over screen");
        ScreenPrinter.say("Back home");
        gameOver.onClickBackHome();
        if (!Host.until(() => Host.scene == MenuScene.name, 5f)) return fail("the menu did not load");
        MainMenu.instance.openLevelMap_UI();
        Host.step(15);
        ScreenPrinter.say("Main menu. Stars " + find<LevelManager_UI>().starsAchievedText.text + ", " + balances());
        return true;
    }

    // What the menu's counters show: the energy after LivesManager's refill, and the coins.
    public static string balances()
    {
        string next = MainMenu.instance != null ? " (next in " + MainMenu.instance.lm.getTimeLeftMsg() + ")" : "";
        return "Energy " + StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID) + next + ", coins " + StoreManager.GetBalance(StoreManager.COINS_ITEM_ID);
    }

    // The active object with component T (and the given name).
    public static T find<T>(string name = null) where T : Component
    {
        foreach (GameObject go in EngineHost.gameObjects.ToArray())
        {
            T c = go.GetComponent<T>();
            if (c != null && go.activeInHierarchy && (name == null || go.name == name)) return c;
        }
        return null;
    }

    static bool fail(string why)
    {
        ScreenPrinter.say("Stopped: " + why);
        return false;
    }
}
