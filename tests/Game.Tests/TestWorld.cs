using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty engine with its own save folder.
public static class TestWorld
{
    public static void reset()
    {
        EngineHost.reset();
        if (Application.persistentDataPath.Contains("game-test") && Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
        Application.persistentDataPath = Directory.CreateTempSubdirectory("game-test").FullName;
        Time.timeScale = 1f;
        Random.InitState(1);
    }

    // The example's start on a fresh save, with the seed it plays with: loader, popup, menu.
    public static void startGame()
    {
        reset();
        ScreenPrinter.lines.Clear();
        Random.InitState(4);
        Program.registerScenes();
        Assert.True(Program.startGame());
    }

    // A career level started from its details (a later level opened on the save first, as winning
    // the one before would).
    public static FullGameManager enterMatch(int level)
    {
        startGame();
        PlayerManager.instance.gameLevel[level - 1].isUnlocked = true;
        Assert.True(Program.openLevel(level) && Program.startLevel());
        return FullGameManager.instance;
    }
}
