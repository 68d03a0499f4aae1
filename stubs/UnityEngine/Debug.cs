// Stand-in for the Unity engine (UnityEngine): Debug and Application, writing to standard output; no console window, no browser.
using System;

namespace UnityEngine {
    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine(message); }
    }

    public static class Application {
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }
}
