// Part of the stand-in of the Unity engine (UnityEngine): what the Unity player does around the engine, for the
// project's Player (stubs/Player) and the tests. Not a Unity API.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace UnityEngine
{
    public static class EngineHost
    {
        static string s_dataPath;
        static readonly List<string> s_errors = new List<string>();

        /// <summary>Builds scene n; called by Application.LoadLevel(n) at the end of the frame, once the old scene is gone.
        /// As when Unity loads a scene, the Awake of the scripts it adds runs once it returns.</summary>
        public static Action<int> SceneBuilder { get; set; }

        /// <summary>Application.dataPath and persistentDataPath (default: "data" in the current directory, made on demand).</summary>
        public static string DataPath
        {
            get { return s_dataPath ?? Path.Combine(Directory.GetCurrentDirectory(), "data"); }
            set { s_dataPath = value; PlayerPrefs.Forget(); }
        }

        /// <summary>True once Application.Quit() was called.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Every Debug.LogError and every exception a script threw into the engine, since the last Reset.</summary>
        public static string[] Errors { get { lock (s_errors) return s_errors.ToArray(); } }

        internal static void AddError(string text) { lock (s_errors) s_errors.Add(text); }

        internal static string DataFolder()
        {
            string path = DataPath;
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>One frame: Start of new scripts, Update, coroutines, Invoke timers, then the end-of-frame
        /// Destroy and level load. Time advances by the real time since the last frame.</summary>
        public static void Step() { Engine.Step(); }

        /// <summary>Frames paced at Application.targetFrameRate (60 when unset) until the time passes or Quit is called.</summary>
        public static void Run(double seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds && !QuitRequested)
            {
                double frameStart = clock.Elapsed.TotalSeconds;
                Step();
                double wait = frameStart + 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60) - clock.Elapsed.TotalSeconds;
                if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
        }

        /// <summary>Frames (1 ms apart) until cond holds or the timeout passes; returns cond.</summary>
        public static bool RunUntil(Func<bool> cond, double timeoutSeconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!cond())
            {
                if (clock.Elapsed.TotalSeconds >= timeoutSeconds) return false;
                Step();
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>Destroys every object (OnDestroy runs) but those kept with HideFlags.DontSave, which the game's statics
        /// still point at (GameObjectPool), and clears the engine's state: pending Destroy, Invoke and coroutines, the
        /// Resources cache, the loaded level, Time, Quit and Errors. SceneBuilder, DataPath and Resources.Root stay.</summary>
        public static void Reset()
        {
            Engine.Reset();
            Resources.ClearCache();
            PlayerPrefs.Forget();
            Time.Reset();
            Application.s_loadedLevel = 0;
            Application.s_targetFrameRate = -1;
            QuitRequested = false;
            lock (s_errors) s_errors.Clear();
        }
    }
}
