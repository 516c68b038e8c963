// Stand-in for Unity's engine (UnityEngine.PlayerPrefs): plain, not Unity. Kept in a JSON file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Unity keeps prefs in a per-platform store; here they live in a dictionary read lazily from
    /// the JSON file and written only by Save or the quit hook, through a temporary file that then
    /// replaces the old one. An engine reset drops the dictionary without saving, so values set
    /// since the last Save are lost, and a file that does not parse loads as empty prefs.
    /// </summary>
    public class PlayerPrefsException : Exception
    {
        public PlayerPrefsException(string error) : base(error) { }
    }

    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.json";
        static Dictionary<string, object> prefs;

        static PlayerPrefs()
        {
            Engine.RegisterReset(() => prefs = null);
            Engine.Quitting += Save;
        }

        static string FilePath => Path.Combine(Application.persistentDataPath, FileName);

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs == null) prefs = Load();
                return prefs;
            }
        }

        static Dictionary<string, object> Load()
        {
            var result = new Dictionary<string, object>();
            string path = FilePath;
            if (!File.Exists(path)) return result;
            JsonDocument doc;
            try { doc = JsonDocument.Parse(File.ReadAllText(path)); }
            catch (JsonException) { return result; }
            using (doc)
            {
                foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                {
                    JsonElement e = p.Value;
                    if (e.TryGetProperty("int", out JsonElement i)) result[p.Name] = i.GetInt32();
                    else if (e.TryGetProperty("float", out JsonElement f)) result[p.Name] = f.GetSingle();
                    else if (e.TryGetProperty("string", out JsonElement s)) result[p.Name] = s.GetString();
                }
            }
            return result;
        }

        public static void Save()
        {
            if (prefs == null) return;
            using var stream = new MemoryStream();
            using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true }))
            {
                w.WriteStartObject();
                foreach (KeyValuePair<string, object> kv in prefs)
                {
                    w.WriteStartObject(kv.Key);
                    switch (kv.Value)
                    {
                        case int i: w.WriteNumber("int", i); break;
                        case float f: w.WriteNumber("float", f); break;
                        default: w.WriteString("string", (string)kv.Value); break;
                    }
                    w.WriteEndObject();
                }
                w.WriteEndObject();
            }
            string path = FilePath, tmp = path + ".tmp";
            File.WriteAllBytes(tmp, stream.ToArray());
            File.Move(tmp, path, true);
        }

        static T Get<T>(string key, T defaultValue) =>
            key != null && Prefs.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        static void Set(string key, object value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            Prefs[key] = value;
        }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static int GetInt(string key) => Get(key, 0);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static string GetString(string key) => Get(key, "");
        public static bool HasKey(string key) => key != null && Prefs.ContainsKey(key);
        public static void DeleteKey(string key) { if (key != null) Prefs.Remove(key); }
        public static void DeleteAll() => Prefs.Clear();
    }
}
