// Part of a stand-in of the Unity engine for running the game's scripts headless: the application
// services. Debug writes to the console (Log to standard output, warnings, errors and exceptions to
// standard error) and hands each line to the registered log callbacks. Application gives folders
// under the temp directory, a fixed platform (Android, the game's target) and records the level
// asked for; no scene is loaded, and objects are not destroyed on a level change. PlayerPrefs is
// kept in memory. Screen has a fixed size; Input has no keys pressed.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        Android = 11,
    }

    public static class Debug
    {
        public static void Log(object message) { Write(LogType.Log, message, null); }

        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }

        public static void LogError(object message) { Write(LogType.Error, message, null); }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.ToString());
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition) Write(LogType.Assert, "Assertion failed: " + message, null);
        }

        private static void Write(LogType type, object message, string stackTrace)
        {
            var text = message == null ? "Null" : message.ToString();
            if (type == LogType.Log) Console.Out.WriteLine(text);
            else Console.Error.WriteLine("[" + type + "] " + (stackTrace ?? text));
            Application.Report(text, stackTrace ?? "", type);
        }
    }

    /// <summary>Yielding it waits until isDone.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        private static LogCallback registeredCallback;
        private static string persistentData;
        private static string streamingAssets;

        /// <summary>Replaces the one callback that gets every Debug line (null: none).</summary>
        public static void RegisterLogCallback(LogCallback handler) { registeredCallback = handler; }

        internal static void Report(string condition, string stackTrace, LogType type)
        {
            registeredCallback?.Invoke(condition, stackTrace, type);
        }

        private static string Folder(ref string path, string name)
        {
            if (path == null)
            {
                path = Path.Combine(Path.GetTempPath(), "UnityEngineStandIn", name);
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public static string persistentDataPath { get { return Folder(ref persistentData, "persistentData"); } }

        public static string streamingAssetsPath { get { return Folder(ref streamingAssets, "streamingAssets"); } }

        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static bool isMobilePlatform { get { return true; } }

        public static bool isPlaying { get { return true; } }

        /// <summary>The game's version name; the start may set it.</summary>
        public static string version { get; set; } = "1.0.0";

        /// <summary>Nothing is opened: the address is written to the console.</summary>
        public static void OpenURL(string url) { Console.Out.WriteLine("Application.OpenURL: " + url); }

        public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            return SceneManagement.SceneManager.LoadSceneAsync(levelName);
        }
    }

    /// <summary>In memory only; PlayerLoop.Reset empties it.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }

        public static void SetString(string key, string value) { values[key] = value; }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string text ? text : defaultValue;
        }

        public static void DeleteKey(string key) { values.Remove(key); }

        /// <summary>Kept in memory only: nothing to write.</summary>
        public static void Save() { }

        public static void DeleteAll() { values.Clear(); }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }

        public static int height { get { return 720; } }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        LeftControl = 306,
    }

    /// <summary>No input device: no key is ever down.</summary>
    public static class Input
    {
        public static bool GetKey(KeyCode key) { return false; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>Records the scene asked for; there are no scene files to load.</summary>
    public static class SceneManager
    {
        private static string activeScene = "";

        public static Scene GetActiveScene() { return new Scene { name = activeScene }; }

        internal static void Clear() { activeScene = ""; }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (mode == LoadSceneMode.Single)
            {
                activeScene = sceneName;
                Time.LevelLoaded();
            }
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            LoadScene(sceneName, mode);
            return new AsyncOperation { isDone = true };
        }
    }
}
