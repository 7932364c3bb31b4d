// Stand-in for the game engine (UnityEngine): logging, application, player prefs, quality, cursor and layers. Not the engine; only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Logs go to the console, and player prefs persist in a tab-separated text file under
    /// persistentDataPath, which is reloaded whenever that path changes.
    /// </summary>
    public static class Debug
    {
        static string Text(object message) => message == null ? "Null" : message.ToString();
        public static void Log(object message) => Console.Out.WriteLine(Text(message));
        public static void LogWarning(object message) => Console.Out.WriteLine("Warning: " + Text(message));
        public static void LogError(object message) => Console.Out.WriteLine("Error: " + Text(message));
    }

    public static class Application
    {
        static string s_DataPath;
        public static bool quitRequested { get; set; }
        /// <summary>
        /// This only sets quitRequested for the host to read, whereas Unity's Quit ends the player.
        /// </summary>
        public static void Quit() => quitRequested = true;
        public static int targetFrameRate { get; set; } = -1;
        public static bool isEditor => false;

        /// <summary>
        /// Searches upward from the program's base directory for an Assets folder, unlike Unity,
        /// which reports its own project or data folder.
        /// </summary>
        public static string dataPath => s_DataPath ??= FindAssets();
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static string persistentDataPath
        {
            get
            {
                // Uses an environment variable or a temp subfolder and creates it on every read,
                // whereas Unity picks a per-platform folder from company and product names.
                string env = Environment.GetEnvironmentVariable("LINGO_DATA");
                string p = string.IsNullOrEmpty(env) ? Path.Combine(Path.GetTempPath(), "ProjectLingo") : env;
                Directory.CreateDirectory(p);
                return p;
            }
        }

        static string FindAssets()
        {
            string near = Path.Combine(AppContext.BaseDirectory, "Assets");
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "Assets"))) return Path.Combine(d.FullName, "Assets");
            return near;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, (char type, string value)> s_Prefs = new Dictionary<string, (char, string)>();
        static string s_File;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        static Dictionary<string, (char type, string value)> Prefs
        {
            get
            {
                string file = FilePath;
                if (s_File == file) return s_Prefs;
                s_File = file;
                s_Prefs.Clear();
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length == 3 && p[1].Length == 1) s_Prefs[Unescape(p[0])] = (p[1][0], Unescape(p[2]));
                    }
                return s_Prefs;
            }
        }

        /// <summary>
        /// Each Set rewrites the whole file at once, whereas Unity keeps changes in memory until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        static void Set(string key, char type, string value)
        {
            var prefs = Prefs;
            prefs[key] = (type, value);
            Write(prefs);
        }
        static void Write(Dictionary<string, (char type, string value)> prefs)
        {
            var sb = new StringBuilder();
            foreach (var kv in prefs) sb.Append(Escape(kv.Key)).Append('\t').Append(kv.Value.type).Append('\t').Append(Escape(kv.Value.value)).Append('\n');
            string tmp = s_File + ".tmp";
            File.WriteAllText(tmp, sb.ToString());
            File.Move(tmp, s_File, true);
        }

        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void DeleteKey(string key) { var prefs = Prefs; if (prefs.Remove(key)) Write(prefs); }
        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString(Inv));
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", Inv));
        public static int GetInt(string key, int defaultValue = 0) =>
            Prefs.TryGetValue(key, out var v) && v.type == 'i' && int.TryParse(v.value, NumberStyles.Integer, Inv, out int r) ? r : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) =>
            Prefs.TryGetValue(key, out var v) && v.type == 'f' && float.TryParse(v.value, NumberStyles.Float, Inv, out float r) ? r : defaultValue;
    }

    public static class QualitySettings
    {
        static int s_Level;
        public static event Action<int, int> activeQualityLevelChanged;
        public static string[] names => new[] { "High", "Low" };
        public static int GetQualityLevel() => s_Level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
        {
            int next = Math.Clamp(index, 0, names.Length - 1), previous = s_Level;
            if (next == previous) return;
            s_Level = next;
            activeQualityLevelChanged?.Invoke(previous, next);
        }
    }

    public static class SystemInfo
    {
        public static string graphicsDeviceVendor { get; set; } = "Stand-in";
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; } = CursorLockMode.None;
        public static bool visible { get; set; } = true;
    }

    public struct LayerMask
    {
        static readonly string[] s_Names = new string[32];
        static LayerMask() { s_Names[0] = "Default"; s_Names[2] = "Ignore Raycast"; s_Names[5] = "UI"; }

        int m_Mask;
        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int mask) => new LayerMask { m_Mask = mask };

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            int i = Array.IndexOf(s_Names, layerName);
            if (i >= 0) return i;
            // An unknown name is given the next free layer from 6 up in this stub, unlike Unity,
            // which returns -1.
            for (i = 6; i < 32; i++) if (s_Names[i] == null) { s_Names[i] = layerName; return i; }
            return -1;
        }
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            if (layerNames != null)
                foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) mask |= 1 << l; }
            return mask;
        }
    }

    public static class GUI
    {
        /// <summary>
        /// This draws nothing.
        /// </summary>
        public static void Label(Rect position, string text) { }
    }
}
