// Stand-in for UnityEngine's Application, RuntimePlatform, PlayerPrefs and the inspector attributes (the engine is not available here): PlayerPrefs live in playerprefs.json under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        static string dataPath = Path.Combine(Path.GetTempPath(), "cricket-game-data");

        // A folder the host or a test may set; created on first use.
        public static string persistentDataPath
        {
            // Unity's persistentDataPath is read-only, while here a setter exists and the folder
            // is created on every read.
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set { dataPath = value; }
        }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        /// <summary>
        /// This stub only logs the URL, while Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
        }

        static Store store;
        static string storeFile;

        // Reloaded whenever persistentDataPath points somewhere else.
        static Store data
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
                if (file != storeFile)
                {
                    storeFile = file;
                    store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
                }
                return store;
            }
        }

        public static void Save() { File.WriteAllText(Path.Combine(Application.persistentDataPath, "playerprefs.json"), JsonSerializer.Serialize(data)); }

        public static int GetInt(string key, int defaultValue = 0) { return data.ints.TryGetValue(key, out int v) ? v : defaultValue; }

        /// <summary>
        /// Each SetInt writes the file at once, whereas Unity keeps changes in memory until Save is
        /// called or the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { data.ints[key] = value; Save(); }

        public static bool HasKey(string key) { return data.ints.ContainsKey(key); }

        public static void DeleteAll() { data.ints.Clear(); Save(); }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    // AddComponent adds the required component first when the object lacks it.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
