// Stand-in for Unity's UnityEngine.Application (engine not available here).
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// The running application: its id, version, folders, network state and quitting.
    /// </summary>
    public static class Application
    {
        public static string identifier => "com.example.game";

        public static string version => "1.3.0";

        public static string persistentDataPath => EngineHost.PersistentDataPath;

        public static string streamingAssetsPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets");

        public static NetworkReachability internetReachability => EngineHost.InternetReachability;

        public static void Quit()
        {
            EngineHost.QuitRequested = true;
            Console.WriteLine("Application.Quit");
        }
    }
}
