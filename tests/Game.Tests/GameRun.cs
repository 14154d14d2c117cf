// Test helper: starts the game as the Player does (scene 0 onwards), against the game-server stand-in hosted in
// this process on a free loopback port, in a data folder of its own; drives it as a player would.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game runs once per test process, as a player's game does: each test begins on the login page, which a
// running game reaches the way its own log-out does (SettingPage, cQieHuanUI).
public sealed class GameRun : IDisposable
{
    static GameServer.Server server;
    static string folder;
    readonly int firstReceived;

    public GameServer.Server Server { get { return server; } }

    public GameRun()
    {
        if (server == null)
        {
            EngineHost.Reset();
            folder = Directory.CreateTempSubdirectory("game").FullName;
            EngineHost.DataPath = Path.Combine(folder, "data");
            Directory.CreateDirectory(EngineHost.DataPath);
            server = new GameServer.Server(Path.Combine(AppContext.BaseDirectory, "gamedata.json"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server.Start(port);
            // The settings file comes first, so that nothing is ever sent to the addresses written in the code.
            File.WriteAllText(Path.Combine(folder, "ExDbgSetting.txt"), "serverUrl=" + server.BaseUrl + "\n");
            Player.Start();
        }
        else
        {
            // What the last test left open on top (message boxes) goes first, then the game's own log-out.
            PopWindowRoot.instance.DestroyAllChildren();
            Frames(2);
            LoginHistory.Instance().Clear();
            SNSCardApp.instance.reset();
            PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
        }
        Until(() => Find<LoadingUIMeths>() != null && Button("QUICK_ENTER") != null, "the login page");
        firstReceived = server.Received.Count;
    }

    // Logs in with a name and password through the login page's fields and its log-in button.
    public void LogIn(string user, string password)
    {
        UITextField[] fields = Find<LoadingUIMeths>().GetComponentsInChildren<UITextField>();
        fields[0].Text = user;
        fields[1].Text = password;
        Tap(Button("LoadingUI/LoadIn"));
    }

    // A player who has played before and signed in today, on the home page (the account of that name, made
    // the first time); prepare changes the user's data on the server before the login.
    public GameServer.Server.Account AtHome(string user, Action<System.Text.Json.Nodes.JsonObject> prepare = null)
    {
        GameServer.Server.Account account = server.Accounts.Find(a => a.UserName == user) ?? server.CreateAccount(user, "secret1", user, user + "@example.com", false);
        account.User["Guide"]["0"] = 1;
        account.User["LoginAward"] = 1;
        account.User["LastLoginTime"] = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        account.User["userItem"].AsObject().Remove("14");
        if (prepare != null) prepare(account.User);
        LogIn(user, "secret1");
        Until(() => Button("JIN_RU_ZHU_YE") != null, "the activity page");
        Tap(Button("JIN_RU_ZHU_YE"));
        Until(() => Find<MainPageMeths>() != null, "the home page");
        Frames(3);
        return account;
    }

    // Whether this test's part of the run sent a request (Option/Method).
    public bool Sent(string request)
    {
        for (int i = firstReceived; i < server.Received.Count; i++)
            if (server.Received[i].StartsWith(request + " ")) return true;
        return false;
    }

    // Frames until the condition holds; fails the test when it does not within the time.
    public void Until(Func<bool> cond, string what, double seconds = 30)
    {
        Assert.True(EngineHost.RunUntil(cond, seconds), "timed out waiting for " + what + "\n" + LastErrors());
    }

    static string LastErrors()
    {
        string[] errors = EngineHost.Errors;
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        for (int i = Math.Max(0, errors.Length - 3); i < errors.Length; i++)
            text.Append(errors[i].Length > 1500 ? errors[i].Substring(0, 1500) : errors[i]).Append('\n');
        return text.ToString();
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++) EngineHost.Step();
    }

    // The active page, panel or pop-up of that type (objects are mostly named after their component's type).
    public static T Find<T>() where T : Component
    {
        GameObject go = GameObject.Find(typeof(T).Name);
        T named = go ? go.GetComponent<T>() : null;
        if (named) return named;
        foreach (GameObject root in Roots())
            foreach (T found in root.GetComponentsInChildren<T>())
                return found;
        return null;
    }

    // A tap, as EZ GUI delivers it.
    public static void Tap(AutoSpriteControlBase control)
    {
        POINTER_INFO ptr = new POINTER_INFO();
        ptr.evt = POINTER_INFO.INPUT_EVENT.TAP;
        control.OnInput(ptr);
    }

    static System.Collections.Generic.IEnumerable<GameObject> Roots()
    {
        foreach (string name in new[] { "SNSCardApp", "Main Camera" })
        {
            GameObject root = GameObject.Find(name);
            if (root) yield return root;
        }
    }

    // The control that shows this label (a text under it) or is named after this texture, anywhere in the scene.
    public static AutoSpriteControlBase Button(string labelOrTexture)
    {
        foreach (GameObject root in Roots())
            foreach (AutoSpriteControlBase c in root.GetComponentsInChildren<AutoSpriteControlBase>())
            {
                if (c.name == labelOrTexture) return c;
                foreach (SpriteText text in c.GetComponentsInChildren<SpriteText>())
                    if (text.Text == labelOrTexture) return c;
            }
        return null;
    }

    // Every text shown under the scene's roots.
    public static string Texts()
    {
        System.Text.StringBuilder all = new System.Text.StringBuilder();
        foreach (GameObject root in Roots())
            foreach (SpriteText text in root.GetComponentsInChildren<SpriteText>())
                all.Append(text.Text).Append('\n');
        return all.ToString();
    }

    public void Dispose()
    {
    }
}
