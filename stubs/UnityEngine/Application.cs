// Stand-in for the engine's UnityEngine.Application, NetworkReachability, SystemInfo and Time.
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public delegate void LowMemoryCallback();

        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        /// <summary>
        /// The app's own data folder; the program (or a test) sets it.
        /// </summary>
        public static string streamingAssetsPath { get; set; }

        /// <summary>
        /// The writable folder; the program (or a test) sets it.
        /// </summary>
        public static string persistentDataPath { get; set; }

        /// <summary>
        /// The machine's state at start; a test may set another.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkInterface.GetIsNetworkAvailable()
            ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        public static event LogCallback logMessageReceived;

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }

        internal static void Raise(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace ?? Environment.StackTrace, type);
        }
    }

    public static class SystemInfo
    {
        public static string deviceModel
        {
            get { return Environment.MachineName; }
        }

        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription; }
        }
    }

    public static class Time
    {
        private static readonly System.Diagnostics.Stopwatch Clock = System.Diagnostics.Stopwatch.StartNew();

        public static float deltaTime { get; internal set; }

        /// <summary>
        /// The real time since the program started.
        /// </summary>
        public static float realtimeSinceStartup
        {
            get { return (float)Clock.Elapsed.TotalSeconds; }
        }

        public static int frameCount { get; internal set; }
    }
}
