// Part of the stand-in of the Unity engine (UnityEngine): the player's services. Application, Time, Debug,
// PlayerPrefs, SystemInfo, Screen, Input, Profiler, GL, and the Android bridge (which throws off Android, as in Unity).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public sealed class Application
    {
        internal static int s_loadedLevel;
        internal static int s_targetFrameRate = -1;

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static string dataPath { get { return EngineHost.DataFolder(); } }
        public static string persistentDataPath { get { return EngineHost.DataFolder(); } }
        public static int targetFrameRate { get { return s_targetFrameRate; } set { s_targetFrameRate = value; } }
        public static int loadedLevel { get { return s_loadedLevel; } }

        /// <summary>At the end of the frame the scene's objects are destroyed (but those with HideFlags.DontSave) and
        /// the host builds level n.</summary>
        public static void LoadLevel(int index) { Engine.PendingLevel = index; }

        /// <summary>At the end of the frame OnApplicationQuit goes to every running script and all objects are destroyed.</summary>
        public static void Quit()
        {
            EngineHost.QuitRequested = true;
            Engine.QuitPending = true;
        }

        public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL: " + url); }
    }

    public sealed class Time
    {
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        static double s_lastFrame = -1;
        static float s_time, s_deltaTime;

        public static float time { get { return s_time; } }
        public static float deltaTime { get { return s_deltaTime; } }
        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }

        /// <summary>Real time since the last frame, at most a third of a second (Unity's maximumDeltaTime).</summary>
        internal static void BeginFrame()
        {
            double now = s_clock.Elapsed.TotalSeconds;
            s_deltaTime = s_lastFrame < 0 ? 0.02f : (float)Math.Min(now - s_lastFrame, 1 / 3.0);
            s_lastFrame = now;
            s_time += s_deltaTime;
        }

        internal static void Reset() { s_lastFrame = -1; s_time = 0; s_deltaTime = 0; }
    }

    public sealed class Debug
    {
        public static bool isDebugBuild { get { return true; } }
        public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
            EngineHost.AddError(Convert.ToString(message));
        }
        internal static void LogException(Exception e)
        {
            Console.Error.WriteLine("Exception: " + e);
            EngineHost.AddError(e.ToString());
        }
    }

    /// <summary>Kept in the file PlayerPrefs.txt of the data folder, "key=value" a line, written at each change.</summary>
    public sealed class PlayerPrefs
    {
        static Dictionary<string, string> s_values;
        static string s_file;

        static Dictionary<string, string> Values()
        {
            string file = Path.Combine(EngineHost.DataFolder(), "PlayerPrefs.txt");
            if (s_values != null && s_file == file) return s_values;
            s_file = file;
            s_values = new Dictionary<string, string>();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) s_values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            return s_values;
        }

        internal static void Forget() { s_values = null; }

        public static int GetInt(string key, int defaultValue)
        {
            return Values().TryGetValue(key, out string s) && int.TryParse(s, out int v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> values = Values();
            values[key] = value.ToString();
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(s_file, lines);
        }
    }

    public sealed class SystemInfo
    {
        /// <summary>Stable for a machine and user: a SHA-1 of their names, in hex, as long as Unity's.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
    }

    /// <summary>The 640x960 portrait screen the layout code is written for.</summary>
    public sealed class Screen
    {
        public static int width { get { return 640; } }
        public static int height { get { return 960; } }
        public static Resolution currentResolution { get { return new Resolution { width = 640, height = 960 }; } }
    }

    public sealed class Input
    {
        public static bool multiTouchEnabled { get; set; }
    }

    public sealed class Profiler
    {
        public static uint GetMonoHeapSize() { return (uint)Math.Min(uint.MaxValue, GC.GetGCMemoryInfo().HeapSizeBytes); }
        public static uint GetMonoUsedSize() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
    }

    /// <summary>No renderer, so no render thread receives plugin events.</summary>
    public sealed class GL
    {
        public static void IssuePluginEvent(int eventID) { }
    }

    /// <summary>The Java bridge exists only on Android; elsewhere Unity throws when one is made.</summary>
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { throw new Exception("JNI: Init'd " + GetType().Name + " with null ptr! (" + className + ")"); }
        public void Call(string methodName, params object[] args) { throw new Exception("JNI: no Java VM"); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
        public void CallStatic(string methodName, params object[] args) { throw new Exception("JNI: no Java VM"); }
        public T CallStatic<T>(string methodName, params object[] args) { throw new Exception("JNI: no Java VM"); }
    }
}
