// Stand-in for the Unity engine: PlayerPrefs keeps ints in a text file, one "key value" a line.
// The path comes from the PLAYERPREFS environment variable, else playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static bool changed;

        static string Path()
        {
            return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
        }

        static Dictionary<string, int> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                if (File.Exists(Path()))
                {
                    foreach (string line in File.ReadAllLines(Path()))
                    {
                        string[] pair = line.Split(' ');
                        values[pair[0]] = int.Parse(pair[1]);
                    }
                }
            }
            return values;
        }

        public static int GetInt(string key)
        {
            int value;
            Values().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            int old;
            if (Values().TryGetValue(key, out old) && old == value) return;
            values[key] = value;
            changed = true;
        }

        // Writes the file when a value has changed since the last write.
        public static void Save()
        {
            if (!changed) return;
            changed = false;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in Values()) lines.Add(pair.Key + " " + pair.Value);
            File.WriteAllLines(Path(), lines);
        }
    }
}
