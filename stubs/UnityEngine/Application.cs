// Stand-in for the Unity engine: the application, the system language, Random and Debug.
using System;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English,
        Russian
    }

    public static class Application
    {
        // Russian where the LANG environment variable starts with "ru", else English.
        public static SystemLanguage systemLanguage
        {
            get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ru") ? SystemLanguage.Russian : SystemLanguage.English; }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // The maximum is excluded.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
