// Stand-in for Unity's runtime services: Time, PlayerPrefs (kept in a file), Input set by the host,
// Screen, Application (scene loading by build order, OpenURL and Quit reported to the host), Debug,
// and the settings classes the game touches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float timeScale = 1f;
        internal static void Advance(float dt)
        {
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { time = 0; deltaTime = 0; timeScale = 1; }
    }

    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, object> values;
        static bool dirty;

        /// <summary>The file that keeps the prefs between runs.</summary>
        public static string FilePath
        {
            get { return path ?? (path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt")); }
            set { if (values != null) Flush(); path = value; values = null; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var p = line.Split('\t');
                        if (p.Length < 3) continue;
                        var key = Unescape(p[1]); var v = Unescape(p[2]);
                        values[key] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : p[0] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
                    }
                return values;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length) { i++; sb.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i] == 'r' ? '\r' : s[i]); }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        static void Put(string key, object v) { Values[key] = v; dirty = true; }
        public static void SetInt(string key, int v) { Put(key, v); }
        public static void SetFloat(string key, float v) { Put(key, v); }
        public static void SetString(string key, string v) { Put(key, v ?? ""); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int def) { return Values.TryGetValue(key, out var v) && v is int i ? i : def; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float def) { return Values.TryGetValue(key, out var v) && v is float f ? f : def; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string def) { return Values.TryGetValue(key, out var v) && v is string s ? s : def; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); dirty = true; }
        public static void Save()
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(FilePath, Values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Escape(p.Key) + "\t" +
                Escape(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
            dirty = false;
        }
        internal static void Flush() { if (dirty) Save(); }
    }

    public enum TouchPhase { Began }
    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        static Vector3 mouse;
        static readonly bool[] down = new bool[3], up = new bool[3];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition { get { return mouse; } }
        /// <summary>
        /// Unity reports the screen touches here; this stub always gives zero touches and an empty
        /// array.
        /// </summary>
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static bool GetMouseButtonDown(int b) { return down[b]; }
        public static bool GetMouseButtonUp(int b) { return up[b]; }
        public static float GetAxis(string name) { return axes.TryGetValue(name, out var v) ? v : 0f; }

        // Set by the host for the frames it feeds.
        public static void MoveMouse(Vector3 position) { mouse = position; }
        public static void Press(Vector3 position) { mouse = position; down[0] = true; }
        public static void Release() { up[0] = true; }
        public static void SetAxis(string name, float value) { axes[name] = value; }
        internal static void EndFrame() { for (int i = 0; i < 3; i++) { down[i] = false; up[i] = false; } }
        internal static void Clear() { EndFrame(); axes.Clear(); mouse = Vector3.zero; }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android, LinuxPlayer }
    public enum DeviceType { Handheld, Desktop }

    public static class SystemInfo
    {
        public static DeviceType deviceType = DeviceType.Desktop;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = "";
        /// <summary>
        /// Unity gives the platform the player runs on; this stub always gives LinuxPlayer.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string identifier = "com.example.game";
        public static void LoadLevel(string name) { EngineLoop.RequestLevel(name); }
        /// <summary>
        /// Unity opens the address in the browser; this stub only reports it to the host.
        /// </summary>
        public static void OpenURL(string url) { EngineLoop.Output?.Invoke("Opened URL: " + url); }
        /// <summary>
        /// Unity closes the player; this stub only sets Quitting and reports the quit.
        /// </summary>
        public static void Quit() { Quitting = true; EngineLoop.Output?.Invoke("Application quit"); }
        public static bool Quitting { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { EngineLoop.Output?.Invoke(Convert.ToString(message, CultureInfo.InvariantCulture)); }
        public static void LogWarning(object message) { Log("Warning: " + message); }
        public static void LogError(object message) { Log("Error: " + message); }
        public static void LogException(Exception e) { Log("Exception: " + e); }
        /// <summary>
        /// Unity draws the ray in the Scene view; this stub draws nothing.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor;
        public static float fogStartDistance, fogEndDistance;
        public static Color ambientLight;
        internal static void Reset() { fog = false; fogColor = Color.grey; fogStartDistance = 0; fogEndDistance = 300; ambientLight = Color.grey; }
    }

    public static class WWW
    {
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? "").Replace("%20", "+"); }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
        public TextAsset(string text) { this.text = text; }
    }
}
