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
}
