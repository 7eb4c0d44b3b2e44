// Prints what the screen shows as it changes: the screen state and the texts of the active objects (UI texts and 3D texts).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class ScreenPrinter
{
    /// <summary>
    /// Last text printed for each component; entries are only added or replaced, so repeated polls
    /// print a text once per change.
    /// </summary>
    static readonly Dictionary<Component, string> shown = new Dictionary<Component, string>();
    static string screen;
    public static readonly List<string> lines = new List<string>();

    public static void print()
    {
        // MainMenu is checked first, so it wins when both instances exist; with neither, now stays
        // null and no screen line is printed.
        string now = MainMenu.instance != null ? "Menu screen: " + MainMenu.instance.currentGameScreen
            : FullGameUI.instance != null ? "Match screen: " + FullGameUI.instance.currentGameScreen : null;
        // The assignment inside the call stores the new screen as it is printed.
        if (now != null && now != screen) say(screen = now);
        foreach (GameObject go in EngineHost.gameObjects.ToArray())
        {
            if (go == null || !go.activeInHierarchy) continue;
            Text text = go.GetComponent<Text>();
            TextMesh mesh = go.GetComponent<TextMesh>();
            if (text != null) show(text, text.text);
            if (mesh != null) show(mesh, mesh.text);
        }
    }

    public static void say(string line)
    {
        lines.Add(line);
        Console.WriteLine(line);
    }

    static void show(Component c, string value)
    {
        string last;
        // Empty texts, and texts equal to the last one printed for that component, print nothing.
        if (string.IsNullOrEmpty(value) || (shown.TryGetValue(c, out last) && last == value)) return;
        shown[c] = value;
        say("  [" + c.name + "] " + value.Replace("\n", " / "));
    }
}
