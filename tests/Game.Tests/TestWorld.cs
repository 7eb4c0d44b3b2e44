using System.IO;
using UnityEngine;

// Each test starts on an empty engine with its own save folder.
public static class TestWorld
{
    public static void reset()
    {
        foreach (GameObject go in EngineHost.gameObjects.ToArray()) Object.DestroyImmediate(go);
        EngineHost.errors.Clear();
        Application.persistentDataPath = Directory.CreateTempSubdirectory("game").FullName;
        Time.timeScale = 1f;
        Random.InitState(1);
    }
}
