// Stands in for Unity's UnityEngine.Application: persistentDataPath is $GAME_DATA (default ./save); Quit ends the player loop.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string p = Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_DATA") ?? "save");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static bool runInBackground { get; set; }
        public static void Quit() { Engine.OnQuit(); }
        public static void OpenURL(string url) { }
        public static void ExternalEval(string script) { }
    }
}
