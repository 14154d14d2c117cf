// The start: a stand-in of the Unity player. It does the player's part and no more: it builds the game's
// scenes in code when the engine asks for them (scene 0 and 1: the splash screens, scene 2: the main camera and
// the SNSCardApp object) and runs the engine stand-in's frame loop until Application.Quit or the given time.
using System;
using System.IO;
using UnityEngine;

public static class Player
{
    // Player [--data FOLDER] [--seconds N]
    public static int Main(string[] args)
    {
        double seconds = double.PositiveInfinity;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data") EngineHost.DataPath = Path.GetFullPath(args[i + 1]);
            else if (args[i] == "--seconds") seconds = double.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture);
        }
        Start();
        EngineHost.Run(seconds);
        return 0;
    }

    // Registers the scene builder and loads the first scene, as the Unity player does at launch.
    public static void Start()
    {
        EngineHost.SceneBuilder = BuildScene;
        BuildScene(0);
    }

    public static void BuildScene(int level)
    {
        if (level == 0 || level == 1)
        {
            // The splash scene: a full-screen GUITexture; LorberenSplashScreen picks the next level in its Awake,
            // which reads the SplashScreen beside it, so SplashScreen is there first (a loaded scene has all its
            // components before any Awake runs).
            GameObject splash = new GameObject(level == 0 ? "SplashScreen" : "PartnerSplashScreen");
            splash.AddComponent<GUITexture>();
            splash.AddComponent<SplashScreen>();
            if (level == 0)
                splash.AddComponent<LorberenSplashScreen>();
        }
        else
        {
            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            GameObject app = new GameObject("SNSCardApp");
            app.AddComponent<SNSCardApp>();
        }
    }
}
