// Stand-in for UnityEngine's Application (engine not available): data/streaming/persistent/cache paths
// (settable by the host and tests), the log events fed by Debug, and Quit (ends the host's loop).
using System;
using System.Collections.Concurrent;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability { ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string s_dataPath, s_streaming, s_persistent, s_cache;
        static string Default(string sub) => Path.Combine(AppContext.BaseDirectory, sub);
        /// <summary>
        /// The path properties can be set here and fall back to folders under the app's base
        /// directory; Unity's path properties are read-only.
        /// </summary>
        public static string dataPath { get => s_dataPath ?? Default("Assets"); set => s_dataPath = value; }
        public static string streamingAssetsPath { get => s_streaming ?? Path.Combine(dataPath, "StreamingAssets"); set => s_streaming = value; }
        public static string persistentDataPath
        {
            get => s_persistent ?? Default("Persistent");
            set { s_persistent = value; PlayerPrefs.PathChanged(); }
        }
        public static string temporaryCachePath { get => s_cache ?? Default("Cache"); set => s_cache = value; }

        /// <summary>
        /// Fixed values: isPlaying is always true and isEditor always false, whereas Unity reports
        /// whether the editor is running and whether play mode is on.
        /// </summary>
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        /// <summary>
        /// Starts as local-area network and can be set here; in Unity this property is read-only
        /// and reflects the device's connection.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;

        static int s_mainThread = Environment.CurrentManagedThreadId;
        static readonly ConcurrentQueue<(string, string, LogType)> s_pending = new ConcurrentQueue<(string, string, LogType)>();

        internal static void Emit(string condition, string trace, LogType type)
        {
            string tag = type == LogType.Log ? "Log" : type == LogType.Warning ? "Warning" : "Error";
            Console.Out.WriteLine("[" + tag + "] " + condition + (type == LogType.Exception && trace.Length > 0 ? "\n" + trace : ""));
            Raise(logMessageReceivedThreaded, condition, trace, type);
            if (Environment.CurrentManagedThreadId == s_mainThread) Raise(logMessageReceived, condition, trace, type);
            else s_pending.Enqueue((condition, trace, type));
        }
        static void Raise(LogCallback cb, string c, string t, LogType type)
        {
            if (cb == null) return;
            try { cb(c, t, type); } catch (Exception e) { Console.Out.WriteLine("[Exception] in log handler: " + e); }
        }
        /// <summary>Delivers logs made on other threads to logMessageReceived on the main thread.</summary>
        internal static void FlushThreadedLogs()
        {
            s_mainThread = Environment.CurrentManagedThreadId;
            while (s_pending.TryDequeue(out var p)) Raise(logMessageReceived, p.Item1, p.Item2, p.Item3);
        }

        public static void Quit() => EngineHost.QuitRequested = true;

        internal static void ResetState()
        {
            logMessageReceived = null; logMessageReceivedThreaded = null;
            s_mainThread = Environment.CurrentManagedThreadId;
            while (s_pending.TryDequeue(out _)) { }
            targetFrameRate = -1; runInBackground = false;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }
}
