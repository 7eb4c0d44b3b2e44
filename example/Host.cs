// Runs the engine's frames for the example and the tests; each frame the scene's own host hooks run
// (the events its clips and colliders would raise), then the screen is printed.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    public const float frameTime = 1f / 30f;
    public static Action onFrame;

    public static void step(int frames = 1)
    {
        for (int i = 0; i < frames; i++)
        {
            EngineHost.runFrame(frameTime);
            if (onFrame != null) onFrame();
            ScreenPrinter.print();
        }
    }

    // Runs frames until the condition holds; false when it did not within the given seconds.
    public static bool until(Func<bool> condition, float seconds)
    {
        for (float t = 0; t < seconds; t += frameTime)
        {
            if (condition()) return true;
            step();
        }
        return condition();
    }

    public static string scene { get { return SceneManager.GetActiveScene().name; } }
}
