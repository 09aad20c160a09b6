// Stand-in for the Unity engine (not Unity itself): PlayerPrefs, kept in a JSON file so that the
// next run resumes the saved game. Without a file (FilePath null) the store lives in memory only.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Each key keeps one value and its type, as in Unity: reading it as another type gives the
        // default.
        static Dictionary<string, string[]> s_values = new Dictionary<string, string[]>();
        static string s_filePath;

        public static string FilePath
        {
            get { return s_filePath; }
            set
            {
                s_filePath = value;
                s_values = value != null && File.Exists(value)
                    ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(value))
                    : new Dictionary<string, string[]>();
            }
        }

        public static void Save()
        {
            if (s_filePath != null) File.WriteAllText(s_filePath, JsonSerializer.Serialize(s_values));
        }

        public static void DeleteAll()
        {
            s_values.Clear();
        }

        public static bool HasKey(string key)
        {
            return s_values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            s_values.Remove(key);
        }

        public static void SetInt(string key, int value)
        {
            s_values[key] = new[] { "int", value.ToString(CultureInfo.InvariantCulture) };
        }

        public static void SetFloat(string key, float value)
        {
            s_values[key] = new[] { "float", value.ToString("R", CultureInfo.InvariantCulture) };
        }

        public static void SetString(string key, string value)
        {
            s_values[key] = new[] { "string", value };
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Get(key, "int") is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Get(key, "float") is string s ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, "string") ?? defaultValue;
        }

        static string Get(string key, string type)
        {
            return s_values.TryGetValue(key, out string[] v) && v[0] == type ? v[1] : null;
        }

        internal static IReadOnlyDictionary<string, string> Snapshot()
        {
            return s_values.ToDictionary(kv => kv.Key, kv => kv.Value[1]);
        }
    }
}
