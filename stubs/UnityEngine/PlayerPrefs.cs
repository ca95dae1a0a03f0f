// Stand-in for UnityEngine.PlayerPrefs: keys kept in one text file (a key and its value a line),
// so saved data outlives the process. The environment variable PLAYERPREFS_FILE names the file;
// without it, game.prefs in the working folder.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        public static string FilePath
        {
            get { return System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "game.prefs"; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int split = line.IndexOf('=');
                            values[line.Substring(0, split)] = line.Substring(split + 1);
                        }
                    }
                }
                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return HasKey(key) ? int.Parse(Values[key], CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return HasKey(key) ? float.Parse(Values[key], CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }

        /// <summary>
        /// Forgets what is in memory, so the next call reads the file again.
        /// </summary>
        internal static void Reload()
        {
            values = null;
        }
    }
}
