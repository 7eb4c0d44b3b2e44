// Stand-in for UnityEngine.SceneManagement and AsyncOperation (the engine is not available here): a scene is a builder the host registers by name; loading destroys what DontDestroyOnLoad did not keep and runs the builder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;

        // While false, the loaded scene waits and does not replace the current one.
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string activeScene = "";
        static AsyncOperation pending;

        public static void registerScene(string name, Action builder) { builders[name] = builder; }

        public static Scene GetActiveScene() { return new Scene { name = activeScene }; }

        // Applied at the end of the frame when asked for during one, at once otherwise.
        public static void LoadScene(string sceneName)
        {
            LoadSceneAsync(sceneName);
            if (!EngineHost.inFrame) applyPending();
        }

        // Applied at the end of the frame in which allowSceneActivation is true.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            pending = new AsyncOperation { sceneName = sceneName };
            return pending;
        }

        internal static void applyPending()
        {
            AsyncOperation op = pending;
            if (op == null || !op.allowSceneActivation) return;
            pending = null;
            foreach (GameObject go in EngineHost.gameObjects.ToArray())
                if (!go.keep && go.transform.parent == null) Object.DestroyImmediate(go);
            activeScene = op.sceneName;
            if (builders.TryGetValue(op.sceneName, out Action builder))
            {
                try { builder(); }
                catch (Exception e) { EngineHost.report(e); }
            }
            else Debug.LogWarning("No builder registered for scene " + op.sceneName + "; it loads empty.");
            op.isDone = true;
        }
    }
}
