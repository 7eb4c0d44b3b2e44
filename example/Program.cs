// The engine's part: registers the scenes, runs the frames and plays what a player would tap.
// dotnet run --project example [-- LEVEL TAPS]: loader -> permission popup (first session) -> menu -> level map
// -> match details -> start (one energy) -> the match, tapped by MatchDirector -> game over -> home.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        int level = args.Length > 0 ? int.Parse(args[0]) : 1;
        string taps = args.Length > 1 ? args[1] : null;

        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "cricket-example");
        Application.persistentDataPath = folder;
        ScreenPrinter.say("Saved game: " + folder);
        UnityEngine.Random.InitState(4);

        registerScenes();
        bool done = startGame() && openLevel(level) && startLevel();
        if (done)
        {
            MatchDirector.play(taps);
            done = goHome();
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
