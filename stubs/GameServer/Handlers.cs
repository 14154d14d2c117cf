// Stand-in of the game's server: the request handlers, one per Option/Method the client sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    public partial class Server
    {
        Dictionary<string, Action<Request>> handlers;
        readonly Random random = new Random();
        int nextUserId = 10001;

        Dictionary<string, Action<Request>> Handlers()
        {
            return handlers ?? (handlers = new Dictionary<string, Action<Request>>
            {
                ["newUserRegister"] = Register,
                ["logIn"] = LogIn,
                ["SaveGameDataBinary"] = SaveGameDataBinary,
                ["Activity/dailyLogin"] = DailyLogin,
                ["award/getActivityLoginAward"] = GetActivityLoginAward,
                ["Renamed/getRandName"] = GetRandName,
                ["Renamed/renamed"] = Renamed,
                ["dailyreset"] = DailyReset,
                ["userMessage/sendRankMessage"] = SendRankMessage,
                ["Guide"] = Guide,
                ["Chat/getChatData"] = GetChatData,
            });
        }

        static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        static bool LengthIn(string text, int min, int max)
        {
            return text != null && text.Length >= min && text.Length <= max;
        }

        Account FindUser(string userName)
        {
            return Accounts.Find(a => a.UserName == userName);
        }

        bool NickNameTaken(string nickName)
        {
            return Accounts.Any(a => (string)a.User["NickName"] == nickName);
        }

        Account CreateAccount(string userName, string passWord, string nickName, string email, bool quick)
        {
            JsonObject user = data["newUser"].DeepClone().AsObject();
            user["ID"] = nextUserId++;
            user["NickName"] = nickName;
            user["Email"] = email;
            user["RegisterTime"] = Now();
            Account account = new Account { UserName = userName, PassWord = passWord, Email = email, IsQuick = quick, User = user };
            Accounts.Add(account);
            return account;
        }

        // Quick enter (no params) makes a guest account and answers its name and password; the form
        // [UserName, NickName, PassWord, Email] registers one, and the form with QuickEnterName/QuickEnterPassWord
        // before Email turns that guest account into a named one.
        void Register(Request req)
        {
            string[] p = req.Params;
            if (p.Length == 0)
            {
                Account guest = CreateAccount("guest" + nextUserId, random.Next(100000, 999999).ToString(), "", "", true);
                req.Result(new JsonObject { ["UserName"] = guest.UserName, ["PassWord"] = guest.PassWord });
                return;
            }
            string userName = p[0], nickName = p.Length > 1 ? p[1] : "", passWord = p.Length > 2 ? p[2] : "";
            string email = p[p.Length - 1];
            Account old = null;
            string result = "Succeed";
            if (!LengthIn(userName, 3, 10))
                result = "Error_UserName";
            else if (!LengthIn(passWord, 3, 10))
                result = "Error_PassWord";
            else if (FindUser(userName) != null)
                result = "Error_UserName_Already_Exist";
            else if (NickNameTaken(nickName))
                result = "Error_NickName_Already_Exist";
            else if (p.Length >= 6)
            {
                old = FindUser(p[3]);
                if (old == null || old.PassWord != p[4] || !old.IsQuick)
                    result = "Error_Old_User_Not_Exist";
            }
            if (result == "Succeed")
            {
                if (old != null)
                {
                    old.UserName = userName;
                    old.PassWord = passWord;
                    old.Email = email;
                    old.IsQuick = false;
                    old.User["NickName"] = nickName;
                }
                else
                    CreateAccount(userName, passWord, nickName, email, false);
            }
            req.Result(new JsonObject { ["result"] = result });
        }

        // [userName, PassWord, GameDataVersion, ...]: a good login sends the whole user data and the game data
        // before the result.
        void LogIn(Request req)
        {
            Account account = FindUser(req.Params[0]);
            if (account == null)
            {
                req.Result(new JsonObject { ["result"] = "NameErr" });
                return;
            }
            if (account.PassWord != req.Params[1])
            {
                req.Result(new JsonObject { ["result"] = "PassWordErr" });
                return;
            }
            account.SessionId = Guid.NewGuid().ToString("N");
            req.Account = account;
            account.User["SessionId"] = account.SessionId;
            account.User["CurrentTime"] = Now();
            account.User["LastLoginTime"] = Now();
            req.UpdateUserData("", account.User);
            string version = (string)GameData["Version"];
            if (req.Params.Length < 3 || req.Params[2] != version)
                req.UpdateGameData("", GameData);
            req.Result(new JsonObject { ["result"] = account.IsQuick ? "Quick" : "Succeed" });
        }

        void SaveGameDataBinary(Request req)
        {
            req.Account.GameInfoBuff = Convert.FromBase64String(req.Params[req.Params.Length - 1]);
            req.Result(new JsonObject());
        }

        // Sets a member of the user's data here and sends the same change to the client.
        void SetUser(Request req, string name, JsonNode value)
        {
            req.Account.User[name] = value?.DeepClone();
            req.UpdateUserData(name, value);
        }

        JsonObject ActivityLoginTable()
        {
            return data["dailyLogin"].AsObject();
        }

        // The sign-in calendar of the activity that is open now.
        void DailyLogin(Request req)
        {
            JsonObject activity = GameData["Activity"]["10"].AsObject();
            req.Result(new JsonObject
            {
                ["LoginData"] = ActivityLoginTable().DeepClone(),
                ["EndTime"] = activity["ETime"].DeepClone(),
                ["Stage"] = 1,
            });
        }

        // Today's sign-in reward: once a day, then the day count goes up.
        void GetActivityLoginAward(Request req)
        {
            JsonObject user = req.Account.User;
            if ((int)user["LoginAward"] != 0)
            {
                req.Result(new JsonObject { ["result"] = "AlreadyGet" });
                return;
            }
            int day = (int)user["ActivityLoginNum"] + 1;
            JsonNode reward = ActivityLoginTable()[day.ToString()];
            if (reward != null)
                GiveReward(req, (int)reward["Type"], (int)reward["Num"]);
            SetUser(req, "ActivityLoginNum", day);
            SetUser(req, "LoginAward", 1);
            req.Result(new JsonObject { ["result"] = "Succeed" });
        }

        // Reward types of the sign-in table: 1 silver, 2 merit, 3 hearthstone (yuanbao), other kinds as silver.
        void GiveReward(Request req, int type, int num)
        {
            string field = type == 2 ? "Exploit" : type == 3 ? "YuanBao" : "Gold";
            SetUser(req, field, (int)req.Account.User[field] + num);
        }

        void GetRandName(Request req)
        {
            JsonArray names = data["randomNames"].AsArray();
            List<string> free = names.Select(n => (string)n).Where(n => !NickNameTaken(n)).ToList();
            string name = free.Count > 0 ? free[random.Next(free.Count)] : "name" + random.Next(1000, 9999);
            req.Result(new JsonObject { ["NickName"] = name });
        }

        // [Nickname]: a masked word gives "Mask", a name in use "Exist"; a new name uses up the rename item (14).
        void Renamed(Request req)
        {
            string name = req.Params.Length > 0 ? req.Params[0] : "";
            string result = "Succeed";
            if (name.Length == 0 || data["maskedWords"].AsArray().Any(w => name.Contains((string)w)))
                result = "Mask";
            else if (NickNameTaken(name))
                result = "Exist";
            else
            {
                SetUser(req, "NickName", name);
                JsonObject items = req.Account.User["userItem"].AsObject();
                if (items.ContainsKey("14"))
                {
                    items.Remove("14");
                    req.UpdateUserData("userItem", items);
                }
            }
            req.Result(new JsonObject { ["result"] = result });
        }

        // The day's counters start again: the sign-in of the day can be taken again.
        void DailyReset(Request req)
        {
            SetUser(req, "LoginAward", 0);
            req.Result(new JsonObject());
        }

        void SendRankMessage(Request req)
        {
            req.Result(new JsonObject { ["ArenaRank"] = req.Account.User["ArenaRank"]?.DeepClone() });
        }

        // [moduleID]: the guide of that module has started.
        void Guide(Request req)
        {
            JsonObject guide = req.Account.User["Guide"].AsObject();
            guide[req.Params[0]] = 1;
            req.UpdateUserData("Guide", guide);
            req.Result(new JsonObject());
        }

        readonly List<JsonObject> chat = new List<JsonObject>();

        void GetChatData(Request req)
        {
            req.Result(new JsonObject { ["data"] = new JsonArray(chat.Select(c => (JsonNode)c.DeepClone()).ToArray()) });
        }
    }
}
