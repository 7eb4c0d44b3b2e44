// Stand-in for UnityEngine's frame loop, Time, Debug, Input and KeyCode (the engine is not available here): the host drives frames through EngineHost.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static readonly List<GameObject> gameObjects = new List<GameObject>();
        public static readonly List<Exception> errors = new List<Exception>();

        internal static int frame;
        internal static bool inFrame;

        // Logs an exception thrown by game code and keeps the last 100 in errors; the frame goes on.
        internal static void report(Exception e)
        {
            errors.Add(e);
            if (errors.Count > 100) errors.RemoveAt(0);
            Debug.LogError(e);
        }

        // Frame lengths are floats, so a due time within a microsecond counts as reached.
        internal static bool reached(double now, double due) { return now + 1e-6 >= due; }

        public static void pressKey(KeyCode key) { Input.pressed.Add(key); }

        // A fresh start for the next run in the same process: every object destroyed, no tween left running.
        public static void reset()
        {
            foreach (GameObject go in gameObjects.ToArray()) Object.DestroyImmediate(go);
            DG.Tweening.DOTween.tweens.Clear();
            errors.Clear();
        }

        // One frame: time, input, Start, Update, coroutines, invokes, LateUpdate, tweens, then a pending scene load.
        public static void runFrame(float seconds)
        {
            inFrame = true;
            frame++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.scaledTime += Time.deltaTime;
            Time.realTime += seconds;
            Input.down = Input.pressed;
            Input.pressed = new HashSet<KeyCode>();

            foreach (MonoBehaviour mb in behaviours())
                if (mb.isLive && !mb.started)
                {
                    mb.started = true;
                    mb.send("Start");
                }
            MonoBehaviour[] all = behaviours();
            foreach (MonoBehaviour mb in all) if (mb.isLive && mb.started) mb.send("Update");
            foreach (MonoBehaviour mb in all) mb.resumeCoroutines();
            foreach (MonoBehaviour mb in all) mb.fireInvokes();
            foreach (MonoBehaviour mb in all) if (mb.isLive && mb.started) mb.send("LateUpdate");
            try { DG.Tweening.DOTween.hostUpdate(Time.deltaTime, Time.unscaledDeltaTime); }
            catch (Exception e) { report(e); }

            inFrame = false;
            SceneManager.applyPending();
            Input.down.Clear();
        }

        // Sends OnApplicationPause(paused) to every active script, as the engine does when the app goes to the background and back.
        public static void pauseApplication(bool paused)
        {
            foreach (MonoBehaviour mb in behaviours())
                if (mb.isLive) mb.send("OnApplicationPause", paused, true);
        }

        static MonoBehaviour[] behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in gameObjects.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb) list.Add(mb);
            return list.ToArray();
        }
    }

    public static class Time
    {
        internal static double scaledTime, realTime;

        public static float time { get { return (float)scaledTime; } }
        public static float unscaledTime { get { return (float)realTime; } }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }

        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }

        // Pauses the editor in Unity; nothing to pause here.
        public static void Break() { }
    }

    public static class Input
    {
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
    }

    public enum KeyCode
    {
        Escape = 27,
        Space = 32,
        Q = 113,
        W = 119
    }
}
