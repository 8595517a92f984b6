// Stand-in for the Unity engine: Debug, Time, Random, Application, PlayerPrefs (a file), Screen and Input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Debug writes every message to standard error. Time and Screen hold values set by the engine
    /// loop or a caller. PlayerPrefs loads its JSON file on first use and rewrites it after every
    /// change.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message) => Write("Log", message);
        /// <summary>
        /// The context is dropped, whereas Unity uses it to point the editor at the object.
        /// </summary>
        public static void Log(object message, Object context) => Write("Log", message);
        public static void LogWarning(object message) => Write("Warning", message);
        public static void LogWarning(object message, Object context) => Write("Warning", message);
        public static void LogError(object message) => Write("Error", message);
        public static void LogError(object message, Object context) => Write("Error", message);
        public static void LogException(Exception exception) => Write("Exception", exception);
        static void Write(string kind, object message) => Console.Error.WriteLine("[" + kind + "] " + message);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 1f / 30f;
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// Both unscaled values just return time and deltaTime, whereas in Unity only the unscaled
        /// ones ignore timeScale.
        /// </summary>
        public static float unscaledTime => time;
        public static float unscaledDeltaTime => deltaTime;
        public static float realtimeSinceStartup => (float)EngineLoop.clock.Elapsed.TotalSeconds;
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>
        /// NextDouble stays below 1, so max itself is never returned, whereas Unity's float Range
        /// can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
        public static float value => (float)rng.NextDouble();
        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (v.sqrMagnitude <= 1f) return v;
                }
            }
        }
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppContext.BaseDirectory, "gamedata");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
        public static void Quit() => EngineLoop.QuitRequested = true;
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static string loadedLevelName => SceneManagement.SceneManager.active;
        public static int loadedLevel => SceneManagement.SceneManager.IndexOf(SceneManagement.SceneManager.active);
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(string name) => SceneManagement.SceneManager.LoadSceneAsync(name);
        public static int targetFrameRate { get; set; } = -1;
        public static bool isPlaying => true;
    }

    // kept as JSON in PlayerPrefs.json under Application.persistentDataPath, written on every change
    public static class PlayerPrefs
    {
        internal static Dictionary<string, JsonElement> values;
        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        static Dictionary<string, JsonElement> Values => values ??= System.IO.File.Exists(File)
            ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(System.IO.File.ReadAllText(File)) : new Dictionary<string, JsonElement>();

        static void Set(string key, object v) { Values[key] = JsonSerializer.SerializeToElement(v); Save(); }
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out var i) ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save() => System.IO.File.WriteAllText(File, JsonSerializer.Serialize(Values));
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Mouse0 = 323, Mouse1, Mouse2 }

    // no device: nothing is pressed unless the start program or a test says so
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        static KeyCode pressed = KeyCode.None;
        static int pressedFrame = -1;
        // Not Unity API: the start program presses a key, reported down, held and up during the next frame.
        public static void Press(KeyCode key) { pressed = key; pressedFrame = Time.frameCount; }
        public static bool GetKey(KeyCode key) => key == pressed && Time.frameCount == pressedFrame;
        public static bool GetKeyDown(KeyCode key) => GetKey(key);
        public static bool GetKeyUp(KeyCode key) => GetKey(key);
        public static bool GetMouseButton(int button) => false;
        public static bool GetMouseButtonDown(int button) => false;
        public static bool GetMouseButtonUp(int button) => false;
        public static int touchCount => 0;
    }
}
