// Stand-in of the game's server: the shared helpers (user changes, rewards, refilling counts, battles) and the
// handlers of the way from the login page to the home page. Paths of updateUserData pushes are member names and
// dictionary keys joined by '.', as the project's JsonMapper.etSetObjectValue reads them.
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
            if (handlers != null)
                return handlers;
            handlers = new Dictionary<string, Action<Request>>
            {
                ["newUserRegister"] = Register,
                ["logIn"] = LogIn,
                ["SaveGameDataBinary"] = SaveGameDataBinary,
                ["VerificationVer"] = VerificationVer,
                ["Activity/dailyLogin"] = DailyLogin,
                ["award/getActivityLoginAward"] = GetActivityLoginAward,
                ["award/awardContinuousLogin"] = AwardContinuousLogin,
                ["Renamed/getRandName"] = GetRandName,
                ["Renamed/renamed"] = Renamed,
                ["dailyreset"] = DailyReset,
                ["userMessage/sendRankMessage"] = SendRankMessage,
                ["Guide"] = Guide,
                ["Chat/getChatData"] = GetChatData,
                ["Chat/smallSpeakers"] = req => Speak(req, 12),
                ["Chat/bigSpeakers"] = req => Speak(req, 13),
                ["award/awardNovicePacks"] = AwardNovicePacks,
            };
            AddJobHandlers(handlers);
            return handlers;
        }

        static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        // Seconds to the next midnight (UTC): when the day's counters start again.
        static int ToMidnight()
        {
            return 86400 - Now() % 86400;
        }

        static int ToInt(JsonNode node)
        {
            if (node == null)
                return 0;
            JsonValue value = node.AsValue();
            int i;
            double d;
            string s;
            if (value.TryGetValue(out i)) return i;
            if (value.TryGetValue(out d)) return (int)d;
            if (value.TryGetValue(out s) && int.TryParse(s, out i)) return i;
            return 0;
        }

        static JsonNode At(JsonNode root, string path)
        {
            foreach (string name in path.Split('.'))
                root = root is JsonObject o ? o[name] : null;
            return root;
        }

        // A row or value of the game data, e.g. G("CardAllInfo.1001").
        JsonNode G(string path)
        {
            return At(GameData, path);
        }

        int GInt(string path)
        {
            return ToInt(G(path));
        }

        static int Int(Account account, string path)
        {
            return ToInt(At(account.User, path));
        }

        static JsonObject Obj(Account account, string name)
        {
            JsonObject o = account.User[name] as JsonObject;
            if (o == null)
                account.User[name] = o = new JsonObject();
            return o;
        }

        // Sets a member of the user's data (a path such as "userItem.14") here and sends the same change.
        static void Set(Request req, string path, JsonNode value)
        {
            string[] names = path.Split('.');
            JsonObject o = req.Account.User;
            for (int i = 0; i < names.Length - 1; i++)
            {
                if (!(o[names[i]] is JsonObject child))
                    o[names[i]] = child = new JsonObject();
                o = child;
            }
            o[names[names.Length - 1]] = value?.DeepClone();
            req.UpdateUserData(path, value);
        }

        // An item whose count reaches 0 leaves the bag.
        static void Add(Request req, string path, int delta)
        {
            int value = Int(req.Account, path) + delta;
            if (value <= 0 && path.StartsWith("userItem."))
                Delete(req, path);
            else
                Set(req, path, value);
        }

        static void Delete(Request req, string path)
        {
            int dot = path.LastIndexOf('.');
            JsonObject parent = (dot < 0 ? req.Account.User : At(req.Account.User, path.Substring(0, dot))) as JsonObject;
            parent?.Remove(path.Substring(dot + 1));
            req.Push("deleteUserData", new JsonObject { ["path"] = path });
        }

        // Takes amount of a currency (Gold, YuanBao, Exploit, ...) or of an item ("userItem.12"); false when short.
        static bool Pay(Request req, string path, int amount)
        {
            if (Int(req.Account, path) < amount)
                return false;
            if (amount != 0)
                Add(req, path, -amount);
            return true;
        }

        static JsonObject Result(string result)
        {
            return new JsonObject { ["result"] = result };
        }

        // A bagReward row given to the user: currencies, exp, items, cards and shards. Returns the row.
        JsonObject GiveBag(Request req, JsonNode bag)
        {
            if (bag == null)
                return new JsonObject();
            foreach (string field in new[] { "Gold", "YuanBao", "WuHun", "Intimacy", "Exploit", "EnergyMax", "AttackNumMax", "MaxCardNum" })
                if (ToInt(bag[field]) != 0)
                    Add(req, field, ToInt(bag[field]));
            if (ToInt(bag["Exp"]) != 0)
                AddExp(req, ToInt(bag["Exp"]));
            foreach (var item in bag["Item"] as JsonObject ?? new JsonObject())
                Add(req, "userItem." + item.Key, ToInt(item.Value));
            foreach (var card in bag["Card"] as JsonObject ?? new JsonObject())
                for (int i = 0; i < ToInt(card.Value); i++)
                    NewCard(req, int.Parse(card.Key));
            foreach (var shred in bag["CShred"] as JsonObject ?? new JsonObject())
                Add(req, "userCardShred." + shred.Key, ToInt(shred.Value));
            return bag.DeepClone().AsObject();
        }

        JsonObject GiveBag(Request req, int rewardId)
        {
            return GiveBag(req, G("BagReward." + rewardId));
        }

        // A new card of the given kind; card IDs are unique across all users (battles show both sides at once).
        int NewCard(Request req, int orgCardId)
        {
            JsonObject cards = Obj(req.Account, "cards");
            int id = cards.Select(c => int.Parse(c.Key)).DefaultIfEmpty(Int(req.Account, "ID") * 1000).Max() + 1;
            Set(req, "cards." + id, new JsonObject
            {
                ["ID"] = id, ["OrgCardID"] = orgCardId, ["OwnerUserID"] = Int(req.Account, "ID"), ["Exp"] = 0,
                ["UseStatus"] = 0, ["Skill"] = GInt("CardAllInfo." + orgCardId + ".OrgSkill"), ["Equip1"] = 0, ["Equip2"] = 0, ["ComN"] = 0,
            });
            // keyed and valued by the card, as the album reads it both ways (CardPhotoPanel, PhotoListItemWujiangImp)
            if (Int(req.Account, "userHasBeenCards." + orgCardId) == 0)
                Set(req, "userHasBeenCards." + orgCardId, orgCardId);
            return id;
        }

        // Exp of the level (the table's row Level+1 holds what the next level needs); a level up pops the
        // level-up window.
        void AddExp(Request req, int exp)
        {
            int level = Int(req.Account, "Level"), oldLevel = level, total = Int(req.Account, "Exp") + exp;
            while (G("UserLevelExpMax." + (level + 2)) != null && total >= GInt("UserLevelExpMax." + (level + 1) + ".ExpMax"))
            {
                total -= GInt("UserLevelExpMax." + (level + 1) + ".ExpMax");
                level++;
                // the row of the level shown (Level + 1), as the level-up box reads it: its silver, yuanbao and bag
                Add(req, "Gold", GInt("UserLevelExpMax." + (level + 1) + ".Gold"));
                Add(req, "YuanBao", GInt("UserLevelExpMax." + (level + 1) + ".YuanBao"));
                GiveBag(req, GInt("UserLevelExpMax." + (level + 1) + ".RewardID"));
            }
            Set(req, "Exp", total);
            if (level == oldLevel)
                return;
            int energy = Points(req.Account, "Energy"), oldMax = MaxPoints(req.Account, "Energy");
            Set(req, "Level", level);
            SetPoints(req, "Energy", Math.Max(energy, MaxPoints(req.Account, "Energy")));
            int friendsMax = GInt("VipInfoList." + Int(req.Account, "Vip") + ".HaoyouMaxAddend");
            req.Push("msgBox", new JsonObject
            {
                ["boxName"] = "UpGradePopWin_p",
                ["data"] = new JsonObject
                {
                    ["userOldEnergy"] = oldMax, ["userNewEneygy"] = MaxPoints(req.Account, "Energy"),
                    ["userOldColumn"] = Int(req.Account, "MaxCardNum"), ["userNewColumn"] = Int(req.Account, "MaxCardNum"),
                    ["userOldMaxFriend"] = friendsMax, ["userNewMaxFriend"] = friendsMax,
                },
            });
        }

        // The counts that refill with time, as the client computes them: stored value plus one point per reply
        // period since the last point, up to the maximum (with the VIP addend).
        static readonly Dictionary<string, string[]> refill = new Dictionary<string, string[]>
        {
            ["Energy"] = new[] { "EnergyReply", "TiliMaxAddend", "EnergyNextUpdateTimer" },
            ["AttackNum"] = new[] { "AttackNumReply", "JunlingMaxAddend", "AttackNumNextUpdateTimer" },
            ["FightNum"] = new[] { "FightNumReply", "TaofaMaxAddend", "FightNumNextUpdateTimer" },
        };

        int MaxPoints(Account account, string name)
        {
            return Int(account, name + "Max") + GInt("VipInfoList." + Int(account, "Vip") + "." + refill[name][1]);
        }

        int Points(Account account, string name)
        {
            int period = Math.Max(1, GInt(refill[name][0])), max = MaxPoints(account, name), value = Int(account, name);
            DateTime now = DateTime.UtcNow, stamp;
            if (!account.Stamps.TryGetValue(name, out stamp) || value >= max)
                stamp = now;
            int gained = (int)((now - stamp).TotalSeconds / period);
            value = Math.Min(max, value + gained);
            account.User[name] = value;
            account.Stamps[name] = value >= max ? now : stamp.AddSeconds(gained * period);
            return value;
        }

        // The seconds to the next point, as the client's ...NextUpdateTimer setter takes them.
        int NextPoint(Account account, string name)
        {
            Points(account, name);
            int period = Math.Max(1, GInt(refill[name][0]));
            return period - (int)(DateTime.UtcNow - account.Stamps[name]).TotalSeconds;
        }

        void SetPoints(Request req, string name, int value)
        {
            Points(req.Account, name);
            Set(req, name, value);
            Set(req, refill[name][2], NextPoint(req.Account, name));
        }

        bool SpendPoints(Request req, string name, int amount)
        {
            int have = Points(req.Account, name);
            if (have < amount)
                return false;
            SetPoints(req, name, have - amount);
            return true;
        }

        // One card in a battle, its strength from the card table and its level.
        // A user's card adds its own bonus stats (ATN, DEF, AHP: what awakening gives), as the team page shows them.
        JsonObject Fighter(int id, int orgCardId, int level, int skill, int useStatus, int site, JsonNode card = null)
        {
            JsonNode row = G("CardAllInfo." + orgCardId);
            int max = Math.Max(1, ToInt(row["_MaxLevel"]));
            Func<string, string, int> stat = (name, bonus) => ToInt(row[name + "Level0"]) + (ToInt(row[name + "All"]) - ToInt(row[name + "Level0"])) * level / max + ToInt(card?[bonus]);
            return new JsonObject
            {
                ["ID"] = id, ["CID"] = orgCardId, ["Level"] = level, ["Skill"] = skill, ["UseStatus"] = useStatus, ["Site"] = site,
                ["Attack"] = stat("Attack", "ATN"), ["Defense"] = stat("Defence", "DEF"), ["HP"] = stat("HP", "AHP"),
            };
        }

        // The cards a user fights with: the main card, then the vice cards in their slots.
        List<JsonObject> Team(Account account)
        {
            var used = Obj(account, "cards").Select(c => c.Value).Where(c => ToInt(c["UseStatus"]) >= 1).OrderBy(c => ToInt(c["UseStatus"]));
            return used.Take(5).Select((c, i) => Fighter(ToInt(c["ID"]), ToInt(c["OrgCardID"]), ToInt(c["Exp"]) / 100, ToInt(c["Skill"]), ToInt(c["UseStatus"]), i, c)).ToList();
        }

        // Cards of the game data's own forces (a stage's troops, a boss), with IDs no user card has.
        List<JsonObject> Troops(IEnumerable<int> orgCardIds, int level)
        {
            return orgCardIds.Take(5).Select((cid, i) => Fighter(900001 + i, cid, level, GInt("CardAllInfo." + cid + ".OrgSkill"), i == 0 ? 1 : i + 1, i)).ToList();
        }

        static JsonObject Player(int id, string name, int level)
        {
            return new JsonObject { ["UserID"] = id, ["NickName"] = name, ["Level"] = level };
        }

        static JsonObject Player(Account account)
        {
            return Player(Int(account, "ID"), (string)account.User["NickName"], Int(account, "Level"));
        }

        // The battle, played out here: the sides strike in turn, each card of a side in its order hitting the
        // first living card of the other side, until a side has fallen or 30 rounds have passed (then the side
        // with more of its life left wins). Gives BattleInfo's JSON.
        static JsonObject Battle(List<JsonObject> attack, JsonObject attackPlayer, List<JsonObject> defense, JsonObject defensePlayer)
        {
            var sides = new[] { attack, defense };
            var hp = attack.Concat(defense).ToDictionary(c => ToInt(c["ID"]), c => ToInt(c["HP"]));
            int[] next = { 0, 0 };
            Func<int, bool> alive = s => sides[s].Any(c => hp[ToInt(c["ID"])] > 0);
            Func<int, int> left = s => sides[s].Sum(c => Math.Max(0, hp[ToInt(c["ID"])]));
            JsonObject rounds = new JsonObject();
            for (int round = 1; round <= 30 && alive(0) && alive(1); round++)
            {
                int side = (round - 1) % 2;
                List<JsonObject> own = sides[side];
                while (hp[ToInt(own[next[side] % own.Count]["ID"])] <= 0)
                    next[side]++;
                JsonObject attacker = own[next[side]++ % own.Count];
                JsonObject target = sides[1 - side].First(c => hp[ToInt(c["ID"])] > 0);
                int targetId = ToInt(target["ID"]), harm = Math.Max(1, ToInt(attacker["Attack"]) - ToInt(target["Defense"]) / 2);
                hp[targetId] = Math.Max(0, hp[targetId] - harm);
                rounds[round.ToString()] = new JsonObject
                {
                    ["AID"] = ToInt(attacker["ID"]), ["defenseID"] = targetId, ["harm"] = harm,
                    ["DID"] = new JsonObject { ["0"] = targetId }, ["Harm"] = new JsonObject { ["0"] = harm },
                    ["LessHp"] = new JsonObject { [targetId.ToString()] = hp[targetId] },
                };
            }
            bool attackWins = !alive(1) || (alive(0) && left(0) * defense.Sum(c => ToInt(c["HP"])) > left(1) * attack.Sum(c => ToInt(c["HP"])));
            JsonObject info = new JsonObject
            {
                ["attackCards"] = Keyed(attack), ["defenseCards"] = Keyed(defense),
                ["attackPlayer"] = attackPlayer, ["defensePlayer"] = defensePlayer,
                ["round"] = rounds, ["SkillTigger"] = new JsonObject(),
                ["winID"] = ToInt((attackWins ? attackPlayer : defensePlayer)["UserID"]),
                ["reward"] = new JsonObject(),
            };
            return info;
        }

        static JsonObject Keyed(IEnumerable<JsonNode> items)
        {
            JsonObject o = new JsonObject();
            int i = 0;
            foreach (JsonNode item in items)
                o[(i++).ToString()] = item;
            return o;
        }

        static bool Won(JsonObject battle)
        {
            return ToInt(battle["winID"]) == ToInt(battle["attackPlayer"]["UserID"]);
        }

        // Gives a battle's gains and writes them into its reward as the result page reads them.
        void BattleReward(Request req, JsonObject battle, int gold, int exp, int exploit)
        {
            JsonObject reward = battle["reward"].AsObject();
            reward["AddGold"] = gold; reward["Gold"] = gold != 0;
            reward["AddExp"] = exp; reward["Exp"] = exp != 0;
            reward["AddExploit"] = exploit; reward["Exploit"] = exploit != 0;
            Add(req, "Gold", gold);
            if (exploit != 0) Add(req, "Exploit", exploit);
            if (exp != 0) AddExp(req, exp);
        }

        // A message of a kind (Battle, System, Player, Gift) waiting for a user until the client fetches it.
        void Mail(Account to, string kind, JsonObject message)
        {
            message["Time"] = Now();
            if (!to.Mail.ContainsKey(kind))
                to.Mail[kind] = new List<JsonObject>();
            to.Mail[kind].Add(message);
            to.User["Msg" + kind] = to.Mail[kind].Count;
        }

        Account FindUser(string userName)
        {
            return Accounts.Find(a => a.UserName == userName);
        }

        Account FindId(int id)
        {
            return Accounts.Find(a => Int(a, "ID") == id);
        }

        // In use by another player than self.
        bool NickNameTaken(string nickName, Account self = null)
        {
            return !string.IsNullOrEmpty(nickName) && Accounts.Any(a => a != self && (string)a.User["NickName"] == nickName);
        }

        static bool LengthIn(string text, int min, int max)
        {
            return text != null && text.Length >= min && text.Length <= max;
        }

        public Account CreateAccount(string userName, string passWord, string nickName, string email, bool quick)
        {
            JsonObject user = data["newUser"].DeepClone().AsObject();
            int id = nextUserId++;
            user["ID"] = id;
            user["NickName"] = nickName;
            user["Email"] = email;
            user["RegisterTime"] = Now();
            user["InviteCode"] = "C" + id.ToString("D7"); // eight letters or digits, as YaoQingPage checks a code
            JsonObject cards = new JsonObject();
            foreach (var card in user["cards"].AsObject())
            {
                JsonObject c = card.Value.DeepClone().AsObject();
                c["ID"] = id * 1000 + ToInt(c["ID"]);
                c["OwnerUserID"] = id;
                cards[ToInt(c["ID"]).ToString()] = c;
            }
            user["cards"] = cards;
            Account account = new Account { UserName = userName, PassWord = passWord, Email = email, IsQuick = quick, User = user };
            account.Pending["NoviceFrom"] = Now();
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
            string userName = req.P(0), nickName = req.P(1), passWord = req.P(2), email = p[p.Length - 1];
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
                    if (nickName.Length > 0)
                        old.User["NickName"] = nickName;
                }
                else
                    CreateAccount(userName, passWord, nickName, email, false);
            }
            req.Result(Result(result));
        }

        // [userName, PassWord, GameDataVersion, ...]: a good login sends the whole user data and, when the
        // client's version differs, the game data, then the timers that need the game data, then the result.
        void LogIn(Request req)
        {
            Account account = FindUser(req.P(0));
            if (account == null || account.PassWord != req.P(1))
            {
                req.Result(Result(account == null ? "NameErr" : "PassWordErr"));
                return;
            }
            account.SessionId = Guid.NewGuid().ToString("N");
            req.Account = account;
            JsonObject user = account.User;
            if (Int(account, "LastLoginTime") / 86400 != Now() / 86400)
                NewDay(account);
            foreach (string[] kind in pumping)
                user[kind[0]] = CoolDown(account, kind[0]);
            user["BattleTimer"] = CoolDown(account, "BattleTimer");
            user["SessionId"] = account.SessionId;
            user["CurrentTime"] = Now();
            user["LastLoginTime"] = Now();
            foreach (string name in refill.Keys)
                Points(account, name);
            user["TodayCountdownTimer"] = ToMidnight();
            user["ArenaRewardTimer"] = ToMidnight();
            user["NoviceLessTimes"] = NoviceLessTimes(account);
            int until;
            user["bossData"]["bossTime"] = bossUntil.TryGetValue(Int(account, "bossData.treasureId"), out until) ? Math.Max(0, until - Now()) : 0;
            foreach (var kind in account.Mail)
                user["Msg" + kind.Key] = kind.Value.Count;
            req.UpdateUserData("", user);
            if (req.P(2) != (string)GameData["Version"])
                req.UpdateGameData("", GameData);
            foreach (string name in refill.Keys)
                req.UpdateUserData(refill[name][2], NextPoint(account, name));
            req.Result(Result(account.IsQuick ? "Quick" : "Succeed"));
        }

        void SaveGameDataBinary(Request req)
        {
            req.Account.GameInfoBuff = Convert.FromBase64String(req.P(req.Params.Length - 1));
            req.Result(new JsonObject());
        }

        // [platform]: this server asks for no client update.
        void VerificationVer(Request req)
        {
            req.Result(new JsonObject { ["Url"] = BaseUrl, ["VerClientM"] = "0", ["VerClientD"] = "0" });
        }

        JsonObject ActivityLoginTable()
        {
            return data["dailyLogin"].AsObject();
        }

        // The sign-in calendar of the activity that is open now: its days, the days left, the stage.
        void DailyLogin(Request req)
        {
            int end = GInt("Activity.10.ETime");
            req.Result(new JsonObject
            {
                ["LoginData"] = ActivityLoginTable().DeepClone(),
                ["EndTime"] = Math.Max(0, (end - Now()) / 86400),
                ["Stage"] = Int(req.Account, "ActivityLoginNum") / Math.Max(1, ActivityLoginTable().Count) + 1,
            });
        }

        // Today's sign-in reward: once a day, the next day of the calendar.
        void GetActivityLoginAward(Request req)
        {
            int day = Int(req.Account, "ActivityLoginNum") + 1;
            JsonNode row = ActivityLoginTable()[day.ToString()];
            if (Int(req.Account, "LoginAward") != 0 || row == null)
            {
                req.Result(Result("Failure"));
                return;
            }
            GiveBag(req, ToInt(row["RewardID"]));
            Set(req, "ActivityLoginNum", day);
            Set(req, "LoginAward", 1);
            Add(req, "ALoginAllTimes", 1);
            req.Result(Result("Succeed"));
        }

        // The continuous-login card: one reward a day, by the count of days in a row.
        void AwardContinuousLogin(Request req)
        {
            if (Int(req.Account, "LoginAward") != 0)
            {
                req.Result(Result("Failure"));
                return;
            }
            Add(req, "LoginTimes", 1);
            Add(req, "LoginAllTimes", 1);
            Set(req, "LoginAward", 1);
            req.Result(new JsonObject { ["result"] = "Succeed", ["UpdateMsg"] = GiveBag(req, ToInt(ActivityLoginTable()[(Int(req.Account, "LoginTimes") % ActivityLoginTable().Count + 1).ToString()]["RewardID"])) });
        }

        void GetRandName(Request req)
        {
            List<string> free = data["randomNames"].AsArray().Select(n => (string)n).Where(n => !NickNameTaken(n)).ToList();
            string name = free.Count > 0 ? free[random.Next(free.Count)] : "name" + random.Next(1000, 9999);
            req.Result(new JsonObject { ["NickName"] = name });
        }

        // [Nickname]: a masked word gives "Mask", a name in use "Exist"; a new name uses up a rename item (14).
        void Renamed(Request req)
        {
            string name = req.P(0);
            string result = "Succeed";
            if (name.Length == 0 || data["maskedWords"].AsArray().Any(w => name.ToLowerInvariant().Contains((string)w)))
                result = "Mask";
            else if (NickNameTaken(name, req.Account))
                result = "Exist";
            else
            {
                Set(req, "NickName", name);
                if (Int(req.Account, "userItem.14") > 0)
                    Add(req, "userItem.14", -1);
            }
            req.Result(Result(result));
        }

        static readonly string[] dayCounters = { "LoginAward", "TaskDailyAward", "taskNum", "PIntimacyNum", "PYuanBao50Num", "PYuanBao200Num", "TaofaHuifu", "TiaozhanHuifu", "AddBPNum", "BossDayAward" };

        // A new day: the day's counters start again (the daily gift packs bought too), friends may be toasted again,
        // new tasks.
        string[] NewDay(Account account)
        {
            foreach (string name in dayCounters)
                account.User[name] = 0;
            foreach (var item in GameData["Item"].AsObject().Where(i => ToInt(i.Value["Type"]) == 11))
                Obj(account, "userItem").Remove(item.Key);
            account.User["ChatFree"] = ToInt(data["newUser"]["ChatFree"]);
            foreach (var friend in Obj(account, "friendsList"))
                friend.Value["Toast"] = 0;
            account.Pending.Remove("Tasks");
            return dayCounters.Concat(new[] { "ChatFree", "friendsList", "userItem" }).ToArray();
        }

        // The client's day timer ran out: a new day begins once the date has changed.
        void DailyReset(Request req)
        {
            if (Int(req.Account, "LastLoginTime") / 86400 != Now() / 86400)
            {
                req.Account.User["LastLoginTime"] = Now();
                foreach (string name in NewDay(req.Account))
                    req.UpdateUserData(name, req.Account.User[name]);
            }
            Set(req, "TodayCountdownTimer", ToMidnight());
            req.Result(new JsonObject());
        }

        // The day's arena reward by rank (better ranks more gold and merit), as a system message.
        void SendRankMessage(Request req)
        {
            int rank = Int(req.Account, "ArenaRank");
            if (rank > 0)
            {
                int gold = Math.Max(100, 1000 - rank * 50);
                Add(req, "Gold", gold);
                Add(req, "Exploit", gold / 100);
                Mail(req.Account, "System", new JsonObject { ["Type"] = 1, ["Content"] = "arena rank " + rank + ": " + gold + " gold" });
                Set(req, "MsgSystem", req.Account.Mail["System"].Count);
            }
            Set(req, "ArenaRewardTimer", ToMidnight());
            req.Result(new JsonObject());
        }

        // [moduleID]: the guide of that module has started.
        void Guide(Request req)
        {
            Set(req, "Guide." + req.PInt(0), 1);
            req.Result(new JsonObject());
        }

        readonly List<JsonObject> chat = new List<JsonObject>();

        JsonObject ChatSince(int time)
        {
            return Keyed(chat.Where(c => ToInt(c["Time"]) > time).Select(c => (JsonNode)c.DeepClone()));
        }

        // [Time]: the chat lines said after that time.
        void GetChatData(Request req)
        {
            req.Result(new JsonObject { ["Chat"] = ChatSince(req.PInt(0)) });
        }

        // [Time, Message]: a loudspeaker line to everyone (a free one of the day, else a speaker item); the
        // reply holds the lines said since Time, the new one with them.
        void Speak(Request req, int item)
        {
            if (item == 12 && Int(req.Account, "ChatFree") > 0)
                Add(req, "ChatFree", -1);
            else if (!Pay(req, "userItem." + item, 1))
            {
                req.Result(new JsonObject { ["result"] = "Failure", ["Chat"] = ChatSince(req.PInt(0)) });
                return;
            }
            JsonObject line = new JsonObject
            {
                ["Type"] = item == 12 ? 1 : 2, ["NickName"] = (string)req.Account.User["NickName"],
                ["Vip"] = Int(req.Account, "Vip"), ["Content"] = req.P(req.Params.Length - 1), ["Time"] = Now(),
            };
            chat.Add(line);
            if (item == 13)
                req.Push("ChatNotice", new JsonObject { ["data"] = new JsonObject { ["Chat"] = Keyed(new[] { line.DeepClone() }) } });
            req.Result(new JsonObject { ["result"] = "Succeed", ["Chat"] = ChatSince(req.PInt(0)) });
        }

        // The seconds until the current novice gift can be taken (counted from when the last one was).
        int NoviceLessTimes(Account account)
        {
            JsonNode pack = G("NovicePacks." + Int(account, "NoviceCurrentPacks"));
            int from = account.Pending.ContainsKey("NoviceFrom") ? ToInt(account.Pending["NoviceFrom"]) : Now();
            return pack == null ? 0 : Math.Max(0, ToInt(pack["Time"]) - (Now() - from));
        }

        void AwardNovicePacks(Request req)
        {
            JsonNode pack = G("NovicePacks." + Int(req.Account, "NoviceCurrentPacks"));
            if (pack == null || NoviceLessTimes(req.Account) > 0)
            {
                req.Result(Result("Failure"));
                return;
            }
            GiveBag(req, pack["Reward"]);
            Add(req, "NoviceCurrentPacks", 1);
            req.Account.Pending["NoviceFrom"] = Now();
            Set(req, "NoviceLessTimes", NoviceLessTimes(req.Account));
            req.Result(Result("Succeed"));
        }
    }
}
