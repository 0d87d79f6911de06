// Stand-in for the Unity engine's Resources and PlayerPrefs, over files beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Load(path) looks for Resources/path.* beside the running program: a .txt gives a TextAsset;
    /// a .prefab gives a GameObject asset carrying the components its lines name; a .wav placeholder
    /// gives a blank AudioClip, a .mat a blank Material, any other a blank Texture.
    /// </summary>
    public static class Resources
    {
        public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path)
        {
            string folder = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(folder)
                ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault()
                : null;
            if (file == null)
            {
                return null;
            }
            string name = Path.GetFileName(path);
            switch (Path.GetExtension(file))
            {
                case ".txt":
                    return new TextAsset { name = name, text = File.ReadAllText(file) };
                case ".prefab":
                    GameObject prefab = new GameObject(name, true);
                    foreach (string line in File.ReadAllLines(file).Where(l => l.Trim().Length > 0))
                    {
                        prefab.AddComponent(AppDomain.CurrentDomain.GetAssemblies()
                            .Select(a => a.GetType(line.Trim())).First(t => t != null));
                    }
                    return prefab;
                case ".mat":
                    return new Material(Shader.Find("Diffuse")) { name = name };
                case ".wav":
                    return new AudioClip { name = name };
                default:
                    return new Texture { name = name };
            }
        }

        public static void UnloadUnusedAssets()
        {
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    /// <summary>
    /// Saved preferences, kept in the file that UNITY_PLAYERPREFS names (default: playerprefs.json
    /// in the working folder); read on first use, written by Save.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;

        public static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.json"; }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        /// <summary>Forgets what is in memory, so the next use reads the file again.</summary>
        public static void Reload()
        {
            values = null;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string v;
            return Values.TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }
}
