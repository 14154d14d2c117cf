// Stand-in of the game's server: a plain HTTP server on 127.0.0.1 that answers every request the client sends
// with the reply the client reads, computed from the request and this server's small state (accounts, each
// user's data, the game data in gamedata.json). Not the real server's rules. Fields are decoded, and replies
// encoded, with the project's own GameEncrypt; a reply is encrypt(base64(zlib(json))) with entries "0", "1", ...
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
    public partial class Server
    {
        // GameServer --port N [--data gamedata.json]
        public static int Main(string[] args)
        {
            int port = 8080;
            string data = Path.Combine(AppContext.BaseDirectory, "gamedata.json");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            Server server = new Server(data);
            server.Start(port);
            Console.WriteLine("game server stand-in on " + server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        readonly HttpListener listener = new HttpListener();
        readonly object stateLock = new object();
        public string BaseUrl { get; private set; }
        public JsonObject GameData { get; private set; }   // the game's tables, as GameInfo's JSON
        readonly JsonObject data;                          // the whole data file
        public readonly List<Account> Accounts = new List<Account>();
        // Every request received, for tests: Option/Method and the params.
        public readonly List<string> Received = new List<string>();
        // Payment answers unpaid unless a test's own call sets this.
        public bool Paid;

        public class Account
        {
            public string UserName, PassWord, Email;
            public bool IsQuick;
            public string SessionId;
            public JsonObject User;   // the user's data, as UserInfo's JSON
            public byte[] GameInfoBuff;
            // When each refilling count (Energy, AttackNum, FightNum) last gained a point.
            public readonly Dictionary<string, DateTime> Stamps = new Dictionary<string, DateTime>();
            // Messages not yet fetched, by kind: Battle, System, Player, Gift.
            public readonly Dictionary<string, List<JsonObject>> Mail = new Dictionary<string, List<JsonObject>>();
            // What the running stage or event waits for, and other per-session state of a job.
            public readonly Dictionary<string, JsonNode> Pending = new Dictionary<string, JsonNode>();
        }

        public Server(string dataFile)
        {
            data = JsonNode.Parse(File.ReadAllText(dataFile)).AsObject();
            GameData = data["gameInfo"].AsObject();
        }

        public void Start(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Serve(ctx); }
                catch (Exception e)
                {
                    Console.Error.WriteLine("server: " + e);
                    ctx.Response.StatusCode = 500;
                    ctx.Response.Close();
                }
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
            byte[] body;
            if (path.EndsWith("etdata/gamesrv.txt"))
                // Name;baseUrl;part;type: this server is the only one listed.
                body = Encoding.UTF8.GetBytes("# servers\nsrv0;" + BaseUrl + ";0;1\n");
            else if (path.EndsWith("dataver.txt"))
                body = Encoding.UTF8.GetBytes((int)data["dataVersion"] + ";\n");
            else if (path.EndsWith("index.php"))
                body = Encoding.UTF8.GetBytes(Answer(ReadForm(ctx.Request)));
            else
            {
                ctx.Response.StatusCode = 404;
                ctx.Response.Close();
                return;
            }
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            var fields = new Dictionary<string, string>();
            foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
                fields[key] = GameEncrypt.decrypt(value);
            }
            return fields;
        }

        // One request: the fields the client sent, and the reply entries built for it.
        public class Request
        {
            public string Option, Method;
            public string[] Params;
            public Account Account;
            public readonly List<JsonObject> Reply = new List<JsonObject>();

            public void UpdateUserData(string path, JsonNode value)
            {
                Reply.Add(new JsonObject { ["msgType"] = "updateUserData", ["path"] = path, ["data"] = value?.DeepClone() });
            }

            public void UpdateGameData(string path, JsonNode value)
            {
                Reply.Add(new JsonObject { ["msgType"] = "updateGameData", ["type"] = "json", ["path"] = path, ["data"] = value?.DeepClone() });
            }

            public void Result(JsonObject fields)
            {
                Push("curReqResult", fields);
            }

            public void Error(string text)
            {
                Push("ErrOption", new JsonObject { ["text"] = text });
            }

            // A refusal the player reads in a message box, with no result: the client calls no callback, so
            // callbacks that read their reply without looking at result are never handed one.
            public void Refuse(string text)
            {
                Push("msgBox", new JsonObject { ["boxName"] = "MsgBoxPopWin_p", ["data"] = new JsonObject { ["text"] = text } });
            }

            public void Push(string msgType, JsonObject fields)
            {
                fields["msgType"] = msgType;
                Reply.Add(fields);
            }

            // The i-th value of params ("" when the client sent fewer).
            public string P(int i)
            {
                return i < Params.Length ? Params[i] : "";
            }

            public int PInt(int i)
            {
                int value;
                int.TryParse(P(i), out value);
                return value;
            }
        }

        string Answer(Dictionary<string, string> fields)
        {
            Request request = new Request();
            fields.TryGetValue("Option", out request.Option);
            fields.TryGetValue("Method", out request.Method);
            string paramText;
            fields.TryGetValue("params", out paramText);
            JsonArray list = string.IsNullOrEmpty(paramText) ? new JsonArray() : JsonNode.Parse(paramText).AsArray();
            request.Params = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
                request.Params[i] = (string)list[i];
            string name = request.Option + (string.IsNullOrEmpty(request.Method) ? "" : "/" + request.Method);
            lock (stateLock)
            {
                Received.Add(name + " " + paramText);
                string session;
                if (fields.TryGetValue("SessionId", out session))
                    request.Account = Accounts.Find(a => a.SessionId == session);
                Action<Request> handler;
                if (!Handlers().TryGetValue(name, out handler))
                    request.Error("ErrOption: no handler for " + name);
                else if (request.Account == null && name != "logIn" && name != "newUserRegister" && name != "VerificationVer")
                    request.Error("ErrOption: " + name + " needs a logged-in session");
                else
                    handler(request);
            }
            // boxes after the result: a run or battle that the result opens holds them (BlockWebResult) until it ends
            List<JsonObject> boxes = request.Reply.FindAll(e => (string)e["msgType"] == "msgBox");
            request.Reply.RemoveAll(boxes.Contains);
            request.Reply.AddRange(boxes);
            return Encode(request.Reply);
        }

        // The client's envelope: encrypt(base64(zlib(json))), entries "0", "1", ...
        public static string Encode(List<JsonObject> entries)
        {
            JsonObject all = new JsonObject();
            for (int i = 0; i < entries.Count; i++)
                all[i.ToString()] = entries[i];
            return Encode(all.ToJsonString());
        }

        // zlib through the project's own hook (GB_Res), as the client unpacks it.
        public static string Encode(string json)
        {
            byte[] src = Encoding.UTF8.GetBytes(json);
            byte[] packed = null;
            int packedLength = 0;
            GB_Res.myZlibCompress(ref packed, ref packedLength, src, src.Length);
            return GameEncrypt.encrypt(Convert.ToBase64String(packed, 0, packedLength));
        }
    }
}
