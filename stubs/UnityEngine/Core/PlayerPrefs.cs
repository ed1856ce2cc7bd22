// Stand-in for UnityEngine's PlayerPrefs (engine not available): int/float/string values kept in
// "PlayerPrefs.json" under Application.persistentDataPath, written on every change and reloaded when
// that path changes.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_values;
        static string s_loadedFor;
        static readonly object s_lock = new object();
        /// <summary>
        /// Unity keeps prefs in a platform store such as the Windows registry or a macOS plist, not
        /// in a file under persistentDataPath.
        /// </summary>
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        internal static void PathChanged() { lock (s_lock) s_values = null; }
        internal static void ResetState() => PathChanged();

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_values != null && s_loadedFor == Application.persistentDataPath) return s_values;
                s_loadedFor = Application.persistentDataPath;
                s_values = new Dictionary<string, object>();
                try
                {
                    if (File.Exists(FilePath))
                        foreach (var p in JObject.Parse(File.ReadAllText(FilePath)).Properties())
                            s_values[p.Name] = p.Value.Type == JTokenType.Integer ? (object)p.Value.Value<int>()
                                : p.Value.Type == JTokenType.Float ? p.Value.Value<float>() : (object)p.Value.Value<string>();
                }
                catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot read " + FilePath + ": " + e.Message); }
                return s_values;
            }
        }
        /// <summary>
        /// Each set rewrites the whole file at once; Unity holds changes in memory until Save or
        /// quit.
        /// </summary>
        static void Set(string key, object value) { lock (s_lock) { Values[key] = value; Write(); } }
        static T Get<T>(string key, T def) { lock (s_lock) return Values.TryGetValue(key, out var v) && v is T t ? t : def; }
        static void Write()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(s_values, Formatting.Indented, new JsonSerializerSettings { FloatFormatHandling = FloatFormatHandling.DefaultValue }));
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot write " + FilePath + ": " + e.Message); }
        }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static void Save() { lock (s_lock) Write(); }
    }
}
