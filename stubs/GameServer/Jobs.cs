// Stand-in of the game's server: the handlers of the jobs after the home page (campaign, battles, recruiting,
// items and shop, friends, mail, tasks, arena, raids, the boss challenge, cards, payment), one per request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    public partial class Server
    {
        void AddJobHandlers(Dictionary<string, Action<Request>> h)
        {
            // campaign, stage events, boss map
            h["userCrossing/userEnterCrossing"] = EnterCrossing;
            h["userCrossing/eventProcess"] = EventProcess;
            h["userCrossing/perfectCrossRecovery"] = PerfectCrossRecovery;
            h["BossMap/getBossMapData"] = GetBossMapData;
            h["BossMap/execute"] = EnterCrossing;
            h["BossMap/eventProcess"] = EventProcess;
            // the boss challenge and its ranks
            h["BossAttack/bossKill"] = BossKill;
            h["BossAttack/myAttack"] = req => AttackBoss(req, req.Account, Math.Max(1, req.PInt(0)));
            h["BossAttack/friendAttack"] = req => AttackBoss(req, FindId(req.PInt(0)) ?? req.Account, 1);
            h["BossAttack/abandonChallenge"] = req => { Set(req, "bossData.bossStatus", 0); req.Result(Result("Succeed")); };
            h["userTreasure/_userTreasure"] = SummonBoss;
            h["BossSeasonRank"] = req => req.Result(Ranking(a => Int(a, "BossIntergral")));
            h["BossSeasonRank/BossEveryDayRank"] = BossEveryDayRank;
            h["award/getBossDayAward"] = GetBossDayAward;
            h["RankingList/exp"] = req => req.Result(Ranking(a => Int(a, "Level") * 100000 + Int(a, "Exp")));
            // items, shop, recruiting, cd-keys
            h["userItem/useItem"] = UseItem;
            h["userItem/shopBuyItem"] = ShopBuyItem;
            h["userItem/useCardShred"] = UseCardShred;
            h["userItem/getTrapCount"] = GetTrapCount;
            h["coolingTime"] = CoolingTime;
            h["pumpingCard"] = req => Pumping(req, req.PInt(0), Math.Max(1, req.PInt(1)), req.P(2) == "free");
            h["pumpingCard/guidePumpingCard"] = req => Pumping(req, 1, Math.Max(1, req.PInt(0)), true);
            h["pumpingCard/pumpingEquip"] = PumpingEquip;
            h["VerificationCdk"] = VerificationCdk;
            // friends, toasts, invitation codes
            h["userFriends/userFriendsList"] = req => { Set(req, "friendsList", FriendsList(req.Account)); req.Result(new JsonObject()); };
            h["userFriends/friendsWaitingList"] = req => { Set(req, "friendsWaitingList", Obj(req.Account, "friendsWaitingList")); req.Result(new JsonObject()); };
            h["userFriends/showRecommendFriends"] = req => req.Result(new JsonObject { ["UserList"] = Invitable(req.Account, "") });
            h["userFriends/friendSearch"] = req => req.Result(new JsonObject { ["UserList"] = Invitable(req.Account, req.P(0)) });
            h["userFriends/friendInvite"] = FriendInvite;
            h["userFriends/friendAcceptOrRefuse"] = FriendAcceptOrRefuse;
            h["userFriends/friendDelete"] = FriendDelete;
            h["userFriends/getFriendsInfo"] = GetFriendsInfo;
            h["userFriends/toast"] = Toast;
            h["userFriends/friendNotes"] = FriendNotes;
            h["userFriends/friendHelpList"] = req => req.Result(FriendsList(req.Account));
            h["userFriends/friendSendMessage"] = FriendSendMessage;
            h["userFriends/present"] = Present;
            h["userFriendBuff/useToast"] = UseToast;
            h["userFriendBuff/cancelToast"] = req => { Set(req, "Toast", new JsonObject { ["ID"] = 0, ["UpdateTimer"] = 0 }); req.Result(Result("Succeed")); };
            h["userFriendBuff/delToastBuff"] = req => { Set(req, "Toast", new JsonObject { ["ID"] = 0, ["UpdateTimer"] = 0 }); req.Result(Result("Succeed")); };
            h["InviteCode/inviteCodeBind"] = InviteCodeBind;
            // mail and feedback
            h["userMessage/giftMessage"] = req => SendMail(req, "Gift");
            h["userMessage/systemMessage"] = req => SendMail(req, "System");
            h["userMessage/playerMessage"] = req => SendMail(req, "Player");
            h["userMessage/battleMessage"] = req => SendMail(req, "Battle");
            h["award/awardMessageGift"] = AwardMessageGift;
            h["userFeedBack"] = req => { feedback.Add(string.Join(" ", req.Params)); req.Result(Result("Succeed")); };
            // tasks and one-time rewards
            h["DailyTask/getTaskList"] = GetTaskList;
            h["DailyTask/acceptTask"] = req => TaskChange(req, t => ToInt(t["isAccept"]) == 0, t => t["isAccept"] = 1);
            // finishing at once costs TaskDailyYuanbao (the page asks SHI_FOU_LI_JI_WAN_CHENG with that price)
            h["DailyTask/finishTask"] = req => TaskChange(req, t => ToInt(t["isAccept"]) == 1 && Int(req.Account, "taskNum") < GInt("TaskMaxNum") && Pay(req, "YuanBao", GInt("TaskDailyYuanbao")), t => { t["isFinish"] = 1; t["num"] = GInt("DailyTask." + req.P(0) + ".Number"); });
            h["DailyTask/abandonTask"] = req => TaskChange(req, t => ToInt(t["isAccept"]) == 1, t => { t["isAccept"] = 0; t["num"] = 0; });
            h["award/getTaskAward"] = GetTaskAward;
            h["TaskNovice/showTaskNovice"] = req => req.Result(new JsonObject { ["Novice"] = NoviceState(req.Account), ["isOldPlayer"] = G("TaskNovice." + Int(req.Account, "NoviceRound")) == null ? 1 : 0 });
            h["TaskNovice/awardTaskNovice"] = AwardTaskNovice;
            h["award/awardIiiustrations"] = AwardIllustrations;
            h["award/getAreaAward"] = GetAreaAward;
            // arena and raids
            h["arena"] = req => req.Result(ArenaList(req, Opponents(req.Account).Where(a => a.Id != Int(req.Account, "ID")).Take(10)));
            h["arena/arenaAttack"] = ArenaAttack;
            h["arena/arenaTop"] = req => req.Result(ArenaList(req, Opponents(null).Take(10)));
            h["arena/getArenaHistory"] = req => req.Result(new JsonObject { ["history"] = Keyed(History(req.Account).Select(e => (JsonNode)e.DeepClone())) });
            h["arena/arenaAddBP"] = ArenaAddBP;
            h["userFighting/showFightingUser"] = req => req.Result(TaoFaList(req));
            h["Guide/getFightUser"] = req => req.Result(TaoFaList(req));
            h["userFighting"] = Raid;
            // cards, team, talents, equipment
            h["userStrengthenCard"] = StrengthenCard;
            h["userComposeCard"] = ComposeCard;
            h["userSellCards"] = SellCards;
            h["cardSkill/skillUpgrade"] = SkillUpgrade;
            h["cardSkill/learnSkill"] = LearnSkill;
            h["userChooseCards"] = ChooseCards;
            h["userChooseCards/replaceCardsFormation"] = ReplaceCardsFormation;
            h["userTalent"] = UpgradeTalent;
            h["userCardEquip/cardEquipOption"] = CardEquipOption;
            h["userCardEquip/cardEquipStrength"] = CardEquipStrength;
            h["userCardEquip/cardEquipSell"] = CardEquipSell;
            // the elite dungeon
            foreach (string method in new[] { "showFubenData", "lifeRecovery", "execute", "attackZabing", "openChest", "attackBoss", "getReward", "huifuHp", "forkedRoad", "gotoFirst", "gotoEnd" })
                h["ActivityFuben/" + method] = req => Fuben(req, req.Method);
            // payment (answers unpaid unless a test sets Paid), sharing and binding
            h["RecordOrder"] = req => req.Result(new JsonObject { ["result"] = new JsonObject { ["status"] = 0, ["order"] = "order" + Int(req.Account, "ID") + "_" + (++orders) } });
            h["AppStore"] = AppStore;
            foreach (string method in new[] { "chouka", "bangdingweibo", "jinsheng", "juexing", "junling", "shengji", "tili" })
                h["sns/" + method] = Share;
            h["Activity/facebookShare"] = Share;
            h["sns/bindSinaweibo"] = req => { Set(req, "IsBindSNS", 1); Set(req, "SNSName", req.P(0)); req.Result(Result("0")); };
            h["sns/bindFacebook"] = req => { Set(req, "IsBindSNS", 1); Set(req, "IsBindFacebook", 1); req.Result(Result("0")); };
            h["sns/unbind"] = req => { Set(req, "IsBindSNS", 0); Set(req, "IsBindFacebook", 0); Set(req, "SNSName", ""); req.Result(Result("Succeed")); };
            h["rate"] = req => req.Result(new JsonObject { ["result"] = "Succeed", ["RewardMsg"] = Int(req.Account, "IsNeedRate") == 0 ? new JsonObject() : GiveBag(req, 1) });
        }

        readonly List<string> feedback = new List<string>();
        int orders;

        // ---- campaign -------------------------------------------------------------------------------------------

        static readonly string[] stageEvents = { "NoEvent", "GoldEvent", "YuanBaoEvent", "TroveEvent", "StrangerEvent", "AreaEvent", "BossEvent", "JinBaoXiangEvent", "YinBaoXiangEvent", "TongBaoXiangEvent" };

        // [stageIndex]: a normal stage costs its energy, gives its exp and gold and one event of the road; a boss
        // stage is a battle against its troops.
        void EnterCrossing(Request req)
        {
            int id = req.PInt(0);
            bool bossMap = req.Option == "BossMap";
            JsonNode stage = bossMap ? req.Account.User["UserBossMap"] : G("MapInfoList." + id);
            bool open = stage != null && (bossMap || StageOpen(req.Account, id));
            if (!open || !SpendPoints(req, "Energy", ToInt(stage["ActionPoint"])))
            {
                // the boss stage's callback reads its battle unasked: a refusal is a message box only
                req.Refuse(open ? "Too little stamina for this stage" : "This stage is not open");
                return;
            }
            int complete = Int(req.Account, "userCrossing." + id + ".Complete");
            if (ToInt(stage["IsBossStage"]) != 0)
            {
                JsonObject battle = Battle(Team(req.Account), Player(req.Account), Troops(((JsonObject)stage["ZabinType"]).Select(z => ToInt(z.Value)), id), Player(0, (string)stage["Name"], id));
                battle["winID"] = Won(battle) ? Int(req.Account, "ID") : 0;
                if (Won(battle))
                {
                    BattleReward(req, battle, random.Next(ToInt(stage["GoldMin"]), ToInt(stage["GoldMax"]) + 1), ToInt(stage["Empirical"]), 0);
                    Crossed(req, id, 100);
                    Progress(req, 1);
                }
                req.Result(new JsonObject { ["Fighting"] = battle });
                return;
            }
            int gold = random.Next(ToInt(stage["GoldMin"]), ToInt(stage["GoldMax"]) + 1), exp = ToInt(stage["Empirical"]);
            Add(req, "Gold", gold);
            AddExp(req, exp);
            int newComplete = Math.Min(100, complete + ToInt(stage["Perfection"]));
            if (!bossMap)
            {
                Crossed(req, id, newComplete);
                Progress(req, 1);
            }
            // a stage's first runs meet the events the tutorial guides show (guideRuns: stage 1's for the first guide, the
            // boss map's for the boss challenge's guide), one a run; later runs one at random
            JsonArray guideRuns = At(data, "guideRuns." + (bossMap ? "BossMap" : id.ToString())) as JsonArray;
            JsonNode mapRuns;
            int run = !bossMap ? complete / Math.Max(1, ToInt(stage["Perfection"]))
                : req.Account.Pending.TryGetValue("BossMapRuns", out mapRuns) ? ToInt(mapRuns) : 0;
            if (bossMap)
                req.Account.Pending["BossMapRuns"] = run + 1;
            string ev = guideRuns != null && run < guideRuns.Count ? (string)guideRuns[run] : stageEvents[random.Next(stageEvents.Length)];
            JsonNode chosen;   // a test's own call may choose the event of an account's next run
            if (req.Account.Pending.Remove("NextEvent", out chosen))
                ev = (string)chosen;
            // only real players are met on the road: with no other player, the run has another event
            Account other = Accounts.FirstOrDefault(a => a != req.Account && a.User["NickName"] != null);
            while (ev == "StrangerEvent" && other == null)
                ev = stageEvents[random.Next(stageEvents.Length)];
            JsonObject reply = new JsonObject
            {
                ["Result"] = new JsonObject
                {
                    ["Exp"] = exp, ["Gold"] = gold, ["Complete"] = newComplete, ["Energy"] = ToInt(stage["ActionPoint"]),
                    ["AdditionalGold"] = new JsonObject(), ["AdditionalYuanBao"] = new JsonObject(), ["FirstComplete"] = complete < 100 && newComplete >= 100,
                },
                ["Event"] = ev,
            };
            JsonObject pending = new JsonObject { ["Stage"] = id, ["Event"] = ev };
            if (ev == "NoEvent") reply["GetGold"] = gold.ToString();
            if (ev == "GoldEvent") reply["GetGold"] = (pending["Gold"] = gold / 2).ToString();
            if (ev == "YuanBaoEvent") reply["GetYuanBao"] = (pending["YuanBao"] = 1 + random.Next(3)).ToString();
            if (ev == "AreaEvent") reply["data"] = new JsonObject { ["CityID"] = ToInt(pending["City"] = GInt("AreaInfo." + (ToInt(stage["MapID"]) + (ToInt(stage["BigMapID"]) - 1) * 5) + ".AreaCityID.0")) };
            if (ev == "StrangerEvent")
            {
                JsonNode friend = At(req.Account.User, "friendsList." + Int(other, "ID"));
                reply["EventResult"] = new JsonObject { ["ID"] = Int(other, "ID"), ["NickName"] = (string)other.User["NickName"], ["Level"] = Int(other, "Level"), ["head"] = "", ["MainCardID"] = MainCardId(other), ["Intimacy"] = ToInt(friend?["Intimacy"]), ["Number"] = gold };
                pending["Stranger"] = reply["EventResult"].DeepClone();
                // a friend met on the road is the friend event (greet or toast), a stranger the stranger's
                if (friend != null)
                {
                    reply["Event"] = "FriendEvent";
                    pending["Event"] = "FriendEvent";
                }
            }
            req.Account.Pending["Stage"] = pending;
            req.Result(reply);
        }

        // The client's own rule: the first stage, one already run, or the next after a cleared one; a boss
        // stage only until it is beaten.
        bool StageOpen(Account account, int id)
        {
            bool reached = id <= 1 || At(account.User, "userCrossing." + id) != null || Int(account, "userCrossing." + (id - 1) + ".Complete") >= 100;
            return reached && !(GInt("MapInfoList." + id + ".IsBossStage") != 0 && Int(account, "userCrossing." + id + ".Complete") > 0);
        }

        void Crossed(Request req, int stageId, int complete)
        {
            Set(req, "userCrossing." + stageId, new JsonObject
            {
                ["ID"] = stageId, ["MapInfoID"] = stageId, ["Complete"] = complete, ["Find1"] = Int(req.Account, "userCrossing." + stageId + ".Find1"), ["Find2"] = Int(req.Account, "userCrossing." + stageId + ".Find2"),
                ["Find3"] = Int(req.Account, "userCrossing." + stageId + ".Find3"),
                ["IsRecovery"] = Int(req.Account, "userCrossing." + stageId + ".IsRecovery"),
            });
            // a cleared stage opens the next: the client lists a normal stage only once it has a record
            if (complete >= 100 && G("MapInfoList." + (stageId + 1)) != null && At(req.Account.User, "userCrossing." + (stageId + 1)) == null)
                Crossed(req, stageId + 1, 0);
        }

        // [stageIndex, EventType] settles the event the stage run met; [StageID, EventName, EventParam] is the
        // stranger met on the road: Fighting (a battle), Greeting (energy) or Toast (toast points).
        void EventProcess(Request req)
        {
            JsonNode pending;
            if (!req.Account.Pending.TryGetValue("Stage", out pending) || (string)pending["Event"] != req.P(1))
            {
                req.Result(Result("Failure"));
                return;
            }
            if (req.Params.Length >= 3)
            {
                Stranger(req, pending);
                return;
            }
            req.Account.Pending.Remove("Stage");
            JsonObject reply = Result("Succeed");
            switch ((string)pending["Event"])
            {
                case "GoldEvent": Add(req, "Gold", ToInt(pending["Gold"])); reply["GetGold"] = ToInt(pending["Gold"]).ToString(); break;
                case "YuanBaoEvent": Add(req, "YuanBao", ToInt(pending["YuanBao"])); reply["GetYuanBao"] = ToInt(pending["YuanBao"]).ToString(); break;
                case "AreaEvent":
                    int city = ToInt(pending["City"]);
                    Set(req, "citys." + city, new JsonObject { ["PentAll"] = Int(req.Account, "citys." + city + ".PentAll") + 10, ["Ambush"] = Int(req.Account, "citys." + city + ".Ambush") });
                    reply["data"] = new JsonObject { ["CityID"] = city };
                    break;
                case "TroveEvent":
                    // one of the stage's troves, the first not yet found (then any): a card (type 1) or a treasure part (type 2)
                    string row = "MapInfoList." + ToInt(pending["Stage"]), record = "userCrossing." + ToInt(pending["Stage"]);
                    var slots = Enumerable.Range(1, 3).Where(k => GInt(row + ".TroveType" + k) != 0).ToList();
                    int slot = slots.FirstOrDefault(k => Int(req.Account, record + ".Find" + k) == 0, slots[random.Next(slots.Count)]);
                    int trove = GInt(row + ".Trove" + slot), troveType = GInt(row + ".TroveType" + slot);
                    if (troveType == 1)
                        trove = NewCard(req, trove);
                    else
                        Set(req, "treasureScrap." + trove, new JsonObject { ["Amount"] = Int(req.Account, "treasureScrap." + trove + ".Amount") + 1 });
                    reply["data"] = new JsonObject { ["TroveType"] = troveType.ToString(), ["TroveID"] = trove.ToString() };
                    // the stage list shows the trove found; a stage the player has not reached (the boss map's) has
                    // no record to mark
                    if (At(req.Account.User, record) != null)
                        Set(req, record + ".Find" + slot, 1);
                    break;
                case "JinBaoXiangEvent":
                case "YinBaoXiangEvent":
                case "TongBaoXiangEvent":
                    // a gold, silver or bronze chest (items 201..203) into the bag, which BaoXiangPanel opens with its key
                    string chest = (string)pending["Event"];
                    Add(req, "userItem." + (chest == "JinBaoXiangEvent" ? 201 : chest == "YinBaoXiangEvent" ? 202 : 203), 1);
                    break;
                case "BossEvent":
                    // a rebel boss shows itself; BossAttack/bossKill takes up the challenge
                    JsonObject rebel = NewBoss(ToInt(GameData["ZhaoHuanBoss"].AsObject().First().Value["TID"]), 2);
                    rebel["bossStatus"] = 0;
                    reply["EventResult"] = rebel;
                    break;
            }
            req.Result(reply);
        }

        void Stranger(Request req, JsonNode pending)
        {
            JsonNode stranger = pending["Stranger"];
            Account other = FindId(ToInt(stranger["ID"]));
            req.Account.Pending.Remove("Stage");
            JsonObject data = new JsonObject();
            string param = req.P(2);
            if (param == "Fighting")
            {
                JsonObject battle = Battle(Team(req.Account), Player(req.Account), Team(other), Player(ToInt(stranger["ID"]), (string)stranger["NickName"], ToInt(stranger["Level"])));
                if (Won(battle))
                    BattleReward(req, battle, ToInt(stranger["Number"]), 5, 0);
                data["Fighting"] = battle;
            }
            else if (param == "Greeting")
            {
                SetPoints(req, "Energy", Points(req.Account, "Energy") + 2);
                data["EnergyAdd"] = "2";
            }
            else
            {
                Add(req, "ToastAdd", 5);
                data["ToastAdd"] = 5;
            }
            req.Result(new JsonObject { ["result"] = "Succeed", ["type"] = param, ["data"] = data });
        }

        // [stageIndex]: a cleared stage may be run again once more, for yuanbao.
        void PerfectCrossRecovery(Request req)
        {
            int id = req.PInt(0);
            if (Int(req.Account, "userCrossing." + id + ".Complete") < 100 || !Pay(req, "YuanBao", GInt("PerfectCrossRecovery") * 10))
            {
                req.Result(Result("Failure"));
                return;
            }
            Set(req, "userCrossing." + id + ".Complete", 0);
            Set(req, "userCrossing." + id + ".IsRecovery", 1);
            req.Result(Result("Succeed"));
        }

        // The boss map of the season: the furthest normal stage the player has reached (the client continues on it
        // by its crossing record), as the season's map.
        void GetBossMapData(Request req)
        {
            JsonNode last = GameData["MapInfoList"].AsObject().Select(s => s.Value)
                .Last(s => ToInt(s["IsBossStage"]) == 0 && At(req.Account.User, "userCrossing." + ToInt(s["ID"])) != null);
            JsonObject map = last.DeepClone().AsObject();
            map["MapType"] = 2;
            map["IsBossStage"] = 0;
            Set(req, "UserBossMap", map);
            req.Result(Result("Succeed"));
        }

        // ---- the boss challenge ----------------------------------------------------------------------------------

        JsonObject NewBoss(int tid, int type)
        {
            JsonNode boss = G("ZhaoHuanBoss." + tid);
            bossUntil[tid] = Now() + 3600;
            return new JsonObject
            {
                ["treasureId"] = tid, ["id"] = tid, ["type"] = type, ["cardId"] = ToInt(boss["MainCardID"]), ["bossStatus"] = 1,
                ["name"] = (string)boss["TName"], ["image"] = (string)boss["TImage"], ["level"] = ToInt(boss["Level"]),
                ["hpFull"] = ToInt(boss["HPAll"]), ["hpLeft"] = ToInt(boss["HPAll"]), ["friendHelp"] = new JsonObject(),
                ["isFury"] = 0, ["message"] = new JsonObject(), ["intergral"] = 0, ["bossTime"] = 3600,
            };
        }

        readonly Dictionary<int, int> bossUntil = new Dictionary<int, int>();

        // A boss being fought whose hour has not run out (bossStatus 1 is "in progress").
        bool BossActive(Account account)
        {
            int until;
            return Int(account, "bossData.bossStatus") == 1 && bossUntil.TryGetValue(Int(account, "bossData.treasureId"), out until) && until > Now();
        }

        // The rebel boss met on a stage: the lowest boss of the table comes to be challenged.
        void BossKill(Request req)
        {
            if (!BossActive(req.Account))
                Set(req, "bossData", NewBoss(ToInt(GameData["ZhaoHuanBoss"].AsObject().First().Value["TID"]), 2));
            req.Result(Result("Succeed"));
        }

        // [SynTreasure, treasureId]: one of each part of the treasure summons its boss.
        void SummonBoss(Request req)
        {
            int tid = req.PInt(1);
            var parts = GameData["TreasureScrap"].AsObject().Where(s => ToInt(s.Value["TID"]) == tid).Select(s => s.Key).ToList();
            if (parts.Count == 0 || parts.Any(p => Int(req.Account, "treasureScrap." + p + ".Amount") < 1) || BossActive(req.Account))
            {
                req.Result(Result("Failure"));
                return;
            }
            foreach (string p in parts)
                Add(req, "treasureScrap." + p + ".Amount", -1);
            Set(req, "bossData", NewBoss(tid, 1));
            req.Result(Result("Succeed"));
        }

        // [AttackTimes] (or a friend's team): orders buy the attacks, the damage stays on the boss, a kill gives
        // the boss's reward and points.
        void AttackBoss(Request req, Account fighter, int times)
        {
            JsonNode boss = req.Account.User["bossData"];
            bool active = BossActive(req.Account);
            if (!active || !SpendPoints(req, "AttackNum", GInt("chanllengeAttactNumUsed") * times))
            {
                // the attack's callback reads its battle unasked: a refusal is a message box only
                req.Refuse(active ? "Too few orders for this attack" : "The boss is gone");
                return;
            }
            JsonObject bossCard = Troops(new[] { ToInt(boss["cardId"]) }, ToInt(boss["level"]))[0];
            bossCard["HP"] = ToInt(boss["hpLeft"]);
            // the attacks of two and three orders strike three and five times as hard (the panel's x3 and x5)
            List<JsonObject> team = Team(fighter);
            foreach (JsonObject card in team)
                card["Attack"] = ToInt(card["Attack"]) * (2 * times - 1);
            JsonObject battle = Battle(team, Player(fighter), new List<JsonObject> { bossCard }, Player(0, (string)boss["name"], ToInt(boss["level"])));
            int left = Math.Max(0, ToInt(battle["round"].AsObject().Select(r => r.Value["LessHp"][ToInt(bossCard["ID"]).ToString()]).LastOrDefault(h => h != null) ?? ToInt(boss["hpLeft"])));
            int points = GInt("ZhaoHuanBoss." + ToInt(boss["treasureId"]) + ".Intergral") * times;
            if (left == 0)
            {
                battle["RewardMsg"] = GiveBag(req, G("ZhaoHuanBoss." + ToInt(boss["treasureId"]) + ".Reward"));
                points += GInt("ZhaoHuanBoss." + ToInt(boss["treasureId"]) + ".KillIntergral");
                Set(req, "bossData.bossStatus", 3);
            }
            battle["harm"] = ToInt(boss["hpLeft"]) - left;
            Set(req, "bossData.hpLeft", left);
            int before = Int(req.Account, "BossIntergral");
            Add(req, "BossIntergral", points);
            battle["intergral"] = points;
            // each points tier of the player's group passed gives its reward; JiFenAwardPanel shows the highest
            var tiers = (G("BossIntergralReward." + Int(req.Account, "BossGroup")) as JsonObject ?? new JsonObject()).Select(t => t.Value);
            foreach (JsonNode tier in tiers.Where(t => ToInt(t["Intergral"]) > before && ToInt(t["Intergral"]) <= before + points).OrderBy(t => ToInt(t["Intergral"])))
            {
                GiveBag(req, tier["Reward"]);
                battle["IntergralReward"] = ToInt(tier["Intergral"]);
            }
            req.Result(battle);
        }

        // Players by a score, best first, as the rank lists read them.
        JsonObject Ranking(Func<Account, int> score)
        {
            var ranked = Accounts.Where(a => a.SessionId != null).OrderByDescending(score).Take(20).Select((a, i) => (JsonNode)new JsonObject
            {
                ["ID"] = Int(a, "ID").ToString(), ["NickName"] = (string)a.User["NickName"], ["Level"] = Int(a, "Level"), ["Soul"] = Int(a, "TSoul"),
                ["Rank"] = i + 1, ["Intergral"] = Int(a, "BossIntergral"), ["MainCardID"] = MainCardId(a), ["Vip"] = Int(a, "Vip"),
            });
            return Keyed(ranked);
        }

        void BossEveryDayRank(Request req)
        {
            JsonObject rank = Ranking(a => Int(a, "BossIntergral"));
            int mine = rank.Where(r => (string)r.Value["ID"] == Int(req.Account, "ID").ToString()).Select(r => ToInt(r.Value["Rank"])).FirstOrDefault();
            Set(req, "DailyRank", mine);
            req.Result(new JsonObject { ["Stage"] = 1, ["StartTime"] = DateTime.UtcNow.ToString("yyyy-MM-dd"), ["sendRewardTime"] = ToMidnight(), ["Rank"] = rank });
        }

        void GetBossDayAward(Request req)
        {
            int rank = Int(req.Account, "DailyRank");
            JsonNode row = GameData["BossDayRankReward"].AsObject().Select(r => r.Value).FirstOrDefault(r => rank > 0 && rank <= ToInt(r["Rank"]));
            if (row == null || Int(req.Account, "BossDayAward") != 0)
            {
                req.Result(Result("Failure"));
                return;
            }
            Set(req, "BossDayAward", 1);
            req.Result(new JsonObject { ["result"] = "Succeed", ["UpdateMsg"] = GiveBag(req, ToInt(row["RewardID"])) });
        }

        // ---- items, shop, recruiting ---------------------------------------------------------------------------

        // [ID, Num, "user", UserID], or [34, Nums, "city", IDs]: the traps of one's cities set to the counts
        // given ("2,0,1" for the cities "5,7,9"), each new trap an item.
        void UseItem(Request req)
        {
            int id = req.PInt(0), num = Math.Max(1, req.PInt(1));
            JsonNode item = G("Item." + id);
            if (req.P(2) == "city")
            {
                var counts = Ids(req.P(1)).ToList();
                var cities = Ids(req.P(3)).ToList();
                int more = cities.Select((c, i) => Math.Max(0, (i < counts.Count ? counts[i] : 0) - Int(req.Account, "citys." + c + ".Ambush"))).Sum();
                bool ok = cities.All(c => At(req.Account.User, "citys." + c) != null) && Pay(req, "userItem." + id, more);
                if (ok)
                    for (int i = 0; i < cities.Count && i < counts.Count; i++)
                        Set(req, "citys." + cities[i] + ".Ambush", counts[i]);
                req.Result(Result(ok ? "Succeed" : "Failure"));
                return;
            }
            // a gift pack (Type 10 and more) is opened once per purchase; its userItem stays as the purchase record
            bool pack = ToInt(item?["Type"]) >= 10;
            JsonObject unopened = Kept(req.Account, "packs");
            if (item == null || (pack ? ToInt(unopened[id.ToString()]) < num : !Pay(req, "userItem." + id, num)))
            {
                req.Result(Result("Failure"));
                return;
            }
            if (pack)
                unopened[id.ToString()] = ToInt(unopened[id.ToString()]) - num;
            int amount = ToInt(item["Params"]) * num;
            switch (id)
            {
                case 4: SetPoints(req, "Energy", Points(req.Account, "Energy") + amount); break;
                case 5: SetPoints(req, "AttackNum", Points(req.Account, "AttackNum") + amount); Add(req, "TiaozhanHuifu", num); break;
                case 8: SetPoints(req, "FightNum", Points(req.Account, "FightNum") + amount); Add(req, "TaofaHuifu", num); break;
                case 6: Set(req, "BP", Math.Min(Int(req.Account, "BPMax"), Int(req.Account, "BP") + amount)); break;
            }
            if (ToInt(item["Type"]) == 2)
            {
                // recruit tokens: the cards come as the ID list, with no result field
                req.Result(new JsonObject { ["ID"] = Keyed(Enumerable.Range(0, num * ToInt(item["Params"])).Select(i => (JsonNode)NewCard(req, DrawCard(1)))) });
                return;
            }
            JsonObject reply = Result("Succeed");
            if (ToInt(item["RewardID"]) != 0)
            {
                if (ToInt(item["Params"]) != 0 && ToInt(item["Type"]) == 4 && !Pay(req, "userItem." + ToInt(item["Params"]), num))
                {
                    Add(req, "userItem." + id, num);
                    req.Result(Result("Failure"));
                    return;
                }
                var bags = Enumerable.Range(0, num).Select(i => (JsonNode)GiveBag(req, ToInt(item["RewardID"]))).ToList();
                reply["UpdateMsg"] = ToInt(item["Type"]) >= 10 ? bags[0] : Keyed(bags);
            }
            req.Result(reply);
        }

        // [ID, Num]: bought with silver when the item has a silver price, as the buying page (cQueRenPage) shows
        // it, else with yuanbao. A gift pack's userItem counts its purchases, as LibaoItem reads it: the one-time
        // pack (Type 10) once, the daily pack (11) Params a day.
        void ShopBuyItem(Request req)
        {
            int id = req.PInt(0), num = Math.Max(1, req.PInt(1));
            JsonNode item = G("Item." + id);
            bool byGold = item != null && ToInt(item["GoldPrice"]) > 0;
            bool pack = ToInt(item?["Type"]) >= 10;
            if (item == null || ToInt(item["Status"]) == 0 || Int(req.Account, "Vip") < ToInt(item["VipBuyLv"])
                || pack && Int(req.Account, "userItem." + id) + num > (ToInt(item["Type"]) == 10 ? 1 : ToInt(item["Params"]))
                || !Pay(req, byGold ? "Gold" : "YuanBao", num * ToInt(item[byGold ? "GoldPrice" : "Price"])))
            {
                req.Result(Result("Failure"));
                return;
            }
            Add(req, "userItem." + id, num);
            if (pack)
            {
                JsonObject unopened = Kept(req.Account, "packs");
                unopened[id.ToString()] = ToInt(unopened[id.ToString()]) + num;
            }
            req.Result(Result("Succeed"));
        }

        // ["", cardID]: enough shards of a card make the card.
        void UseCardShred(Request req)
        {
            int cid = req.PInt(0), need = Math.Max(1, GInt("CardAllInfo." + cid + ".CShred"));
            if (G("CardAllInfo." + cid) == null || !Pay(req, "userCardShred." + cid, need))
            {
                req.Result(Result("Failure"));
                return;
            }
            NewCard(req, cid);
            req.Result(Result("Succeed"));
        }

        // [areaId]: the user's state of every city of the area (the page reads each one).
        void GetTrapCount(Request req)
        {
            foreach (var city in (G("AreaInfo." + req.PInt(0) + ".AreaCityID") as JsonObject ?? new JsonObject()))
                if (At(req.Account.User, "citys." + ToInt(city.Value)) == null)
                    Set(req, "citys." + ToInt(city.Value), new JsonObject { ["PentAll"] = 0, ["Ambush"] = 0 });
            req.Result(Result("Succeed"));
        }

        // ["arena"]: the arena's cool-down cleared for yuanbao.
        void CoolingTime(Request req)
        {
            if (!Pay(req, "YuanBao", GInt("CoolingCost")))
            {
                req.Result(Result("Failure"));
                return;
            }
            req.Account.Pending.Remove("BattleTimer");
            Set(req, "BattleTimer", 0);
            req.Result(Result("Succeed"));
        }

        // A card of the table: the better the draw (type 1..3), the higher the grades it may give.
        int DrawCard(int type)
        {
            var cards = GameData["CardAllInfo"].AsObject().Select(c => c.Value).Where(c => ToInt(c["Grade"]) <= type).ToList();
            return ToInt(cards[random.Next(cards.Count)]["ID"]);
        }

        static readonly string[][] pumping =
        {
            new[] { "PIntimacyCTime", "PIntimacyNum", "YuanBao", "PumpingIntimacy" },   // the client prices every tier in yuanbao (ZhaoMuInfoUI: 10, 50 and 200 a draw)
            new[] { "PYuanBao50CTime", "PYuanBao50Num", "YuanBao", "PumpingYuanBao_50" },
            new[] { "PYuanBao200CTime", "PYuanBao200Num", "YuanBao", "PumpingYuanBao_300" },
        };

        // [type, num, free|nofree]: a free draw once its cool-down has passed, else paid, each draw at the tier's price
        // (ZhaoMuInfoUI's confirm box asks the price times the draws).
        void Pumping(Request req, int type, int num, bool free)
        {
            string[] kind = pumping[Math.Max(1, Math.Min(3, type)) - 1];
            int cost = GInt(kind[3]) * num;
            bool isFree = free && num == 1 && CoolDown(req.Account, kind[0]) == 0 && Int(req.Account, kind[1]) < GInt("PumpingMaxNum")
                || req.Method == "guidePumpingCard" && Int(req.Account, "FirstPump1") == 1;
            bool full = Obj(req.Account, "cards").Count + num > Int(req.Account, "MaxCardNum");
            if (full || !isFree && !Pay(req, kind[2], cost))
            {
                // the callback opens the draw's animation with the cards it reads: a refusal is a message box only
                req.Refuse(full ? "No room for more generals" : "Too little yuanbao for this draw");
                return;
            }
            if (isFree)
            {
                Add(req, kind[1], 1);
                // the base tier's free draw comes back after ten minutes, the upper tiers' once a day (PER_DAY_FREE_CHANCE_1)
                req.Account.Pending[kind[0]] = Now() + (type <= 1 ? 600 : ToMidnight());
                Set(req, kind[0], CoolDown(req.Account, kind[0]));
                if (req.Method == "guidePumpingCard")
                    Set(req, "FirstPump1", 0);
            }
            Add(req, "PumpingNum", num);
            Progress(req, 4);
            var cards = Enumerable.Range(0, num).Select(i => (JsonNode)NewCard(req, DrawCard(type))).ToList();
            req.Result(new JsonObject { ["Card"] = Keyed(cards), ["Gold"] = 0, ["YuanBao"] = 0 });
        }

        // What the server keeps of a user beside the user's data (keys used, rewards taken, skill levels).
        static JsonObject Kept(Account account, string name)
        {
            JsonNode kept;
            if (!account.Pending.TryGetValue(name, out kept))
                account.Pending[name] = kept = new JsonObject();
            return kept.AsObject();
        }

        // The seconds left of a free draw's cool-down.
        static int CoolDown(Account account, string name)
        {
            return account.Pending.ContainsKey(name) ? Math.Max(0, ToInt(account.Pending[name]) - Now()) : 0;
        }

        void PumpingEquip(Request req)
        {
            var equips = GameData["CardEquip"].AsObject().Select(e => ToInt(e.Value["ID"])).ToList();
            if (!Pay(req, "YuanBao", GInt("PumpingYuanBao_50")))
            {
                req.Result(Result("Failure"));
                return;
            }
            int equipId = Obj(req.Account, "cardEquips").Select(e => int.Parse(e.Key)).DefaultIfEmpty(Int(req.Account, "ID") * 1000).Max() + 1;
            Set(req, "cardEquips." + equipId, new JsonObject { ["ID"] = equipId, ["OrgEquipID"] = equips[random.Next(equips.Count)], ["OwnerUserID"] = Int(req.Account, "ID"), ["Exp"] = 0, ["CardID"] = 0, ["Status"] = 0 });
            req.Result(new JsonObject { ["result"] = "Succeed", ["ID"] = equipId });
        }

        // [cdkey]: a key of the data file's list, once per user.
        void VerificationCdk(Request req)
        {
            string key = req.P(0);
            JsonNode reward = data["cdkeys"]?[key];
            string result = reward == null ? "NoCdk" : Kept(req.Account, "cdkeys")[key] != null ? "IsUsed" : "Succeed";
            JsonObject reply = Result(result);
            if (result == "Succeed")
            {
                Kept(req.Account, "cdkeys")[key] = 1;
                reply["UpdateMsg"] = GiveBag(req, ToInt(reward));
            }
            req.Result(reply);
        }

        // ---- friends -------------------------------------------------------------------------------------------

        int MainCardId(Account account)
        {
            JsonNode main = Obj(account, "cards").Select(c => c.Value).FirstOrDefault(c => ToInt(c["UseStatus"]) == 1);
            return main == null ? 0 : ToInt(main["OrgCardID"]);
        }

        // the areas held one after another from area 1, each city at its Occupancy, as UserInfoUtils.GetAreaNum counts them
        int AreasHeld(Account account)
        {
            int n = 0;
            while (G("AreaInfo." + (n + 1)) is JsonNode area
                && area["AreaCityID"].AsObject().All(c => Int(account, "citys." + ToInt(c.Value) + ".PentAll") >= GInt("AreaCityInfo." + ToInt(c.Value) + ".Occupancy")))
                n++;
            return n;
        }

        int FriendsMax(Account account)
        {
            return GInt("VipInfoList." + Int(account, "Vip") + ".HaoyouMaxAddend");
        }

        JsonObject FriendInfo(Account other, JsonNode mine)
        {
            return new JsonObject
            {
                ["FriendID"] = Int(other, "ID"), ["Intimacy"] = ToInt(mine?["Intimacy"]), ["MainCardID"] = MainCardId(other),
                ["NickName"] = (string)other.User["NickName"], ["Level"] = Int(other, "Level"), ["Toast"] = ToInt(mine?["Toast"]),
                ["Present"] = ToInt(mine?["Present"]), ["harm"] = 0, ["Soul"] = Int(other, "TSoul"), ["Vip"] = Int(other, "Vip"),
            };
        }

        // The friends as they are now (names and levels change), keyed by their IDs.
        JsonObject FriendsList(Account account)
        {
            JsonObject list = new JsonObject();
            foreach (var friend in Obj(account, "friendsList"))
            {
                Account other = FindId(int.Parse(friend.Key));
                if (other != null)
                    list[friend.Key] = FriendInfo(other, friend.Value);
            }
            account.User["friendsList"] = list.DeepClone();
            return list;
        }

        JsonObject InviteInfo(Account other, Account me)
        {
            bool invited = At(other.User, "friendsWaitingList." + Int(me, "ID")) != null;
            return new JsonObject
            {
                ["UserID"] = Int(other, "ID"), ["MainCardID"] = MainCardId(other), ["NickName"] = (string)other.User["NickName"],
                ["Level"] = Int(other, "Level"), ["Soul"] = Int(other, "TSoul"), ["IsInvite"] = invited ? 1 : 0, ["Vip"] = Int(other, "Vip"),
            };
        }

        // Players who are not friends yet (whose name holds the text searched for).
        JsonObject Invitable(Account me, string name)
        {
            return Keyed(Accounts.Where(a => a != me && At(me.User, "friendsList." + Int(a, "ID")) == null && !string.IsNullOrEmpty((string)a.User["NickName"])
                && ((string)a.User["NickName"]).Contains(name)).Take(10).Select(a => (JsonNode)InviteInfo(a, me)));
        }

        // [UserID]: the invitation waits in the other player's list.
        void FriendInvite(Request req)
        {
            Account other = FindId(req.PInt(0));
            int me = Int(req.Account, "ID");
            string result = other == null ? "Failure"
                : other == req.Account ? "isMyself"
                : At(req.Account.User, "friendsList." + req.PInt(0)) != null ? "isFriend"
                : At(other.User, "friendsWaitingList." + me) != null ? "isInvite"
                : Obj(req.Account, "friendsList").Count >= FriendsMax(req.Account) ? "myFriendsFull"
                : Obj(other, "friendsList").Count >= FriendsMax(other) ? "playerFriendsFull"
                : Obj(other, "friendsWaitingList").Count >= FriendsMax(other) ? "friendInviteFull" : "Succeed";
            if (result == "Succeed")
            {
                Obj(other, "friendsWaitingList")[me.ToString()] = InviteInfo(req.Account, other);
                other.User["MsgInvite"] = Obj(other, "friendsWaitingList").Count;
            }
            req.Result(new JsonObject { ["result"] = result, ["data"] = new JsonObject { ["result"] = result == "Succeed" } });
        }

        // [friendID, Accept|Refuse]
        void FriendAcceptOrRefuse(Request req)
        {
            Account other = FindId(req.PInt(0));
            string key = req.PInt(0).ToString();
            string result = other == null || At(req.Account.User, "friendsWaitingList." + key) == null ? "Failure"
                : req.P(1) != "Accept" ? "Succeed"
                : Obj(req.Account, "friendsList").Count >= FriendsMax(req.Account) ? "myFriendsFull"
                : Obj(other, "friendsList").Count >= FriendsMax(other) ? "playerFriendsFull" : "Succeed";
            if (result == "Succeed" || result.EndsWith("Full"))
                Delete(req, "friendsWaitingList." + key);
            if (result == "Succeed" && req.P(1) == "Accept")
            {
                Obj(other, "friendsList")[Int(req.Account, "ID").ToString()] = FriendInfo(req.Account, null);
                other.User["FriendNum"] = Obj(other, "friendsList").Count;
                Set(req, "friendsList." + key, FriendInfo(other, null));
                Set(req, "FriendNum", Obj(req.Account, "friendsList").Count);
            }
            Set(req, "MsgInvite", Obj(req.Account, "friendsWaitingList").Count);
            req.Result(Result(result));
        }

        // [UserID]: both sides lose the friendship. Nothing is pushed: the client removes the row and counts the
        // friend off itself (HaoYouListObject).
        void FriendDelete(Request req)
        {
            Account other = FindId(req.PInt(0));
            if (other == null || At(req.Account.User, "friendsList." + req.PInt(0)) == null)
            {
                req.Result(Result("Failure"));
                return;
            }
            Obj(other, "friendsList").Remove(Int(req.Account, "ID").ToString());
            other.User["FriendNum"] = Obj(other, "friendsList").Count;
            Obj(req.Account, "friendsList").Remove(req.PInt(0).ToString());
            req.Account.User["FriendNum"] = Obj(req.Account, "friendsList").Count;
            req.Result(Result("Succeed"));
        }

        // [userId]: a player's profile (or that of the stage troops standing in for players).
        void GetFriendsInfo(Request req)
        {
            Account other = FindId(req.PInt(0));
            Opponent troops = other == null ? FindOpponent(req, req.PInt(0)) : null;
            if (troops != null)
            {
                req.Result(new JsonObject { ["result"] = new JsonObject { ["UserID"] = troops.Id, ["NickName"] = troops.Name, ["Level"] = troops.Level, ["MainCardID"] = troops.MainCardId, ["Rank"] = troops.Rank, ["CardNum"] = troops.Team.Count } });
                return;
            }
            if (other == null)
            {
                req.Result(Result("Failure"));
                return;
            }
            req.Result(new JsonObject
            {
                ["result"] = new JsonObject
                {
                    ["UserID"] = Int(other, "ID"), ["NickName"] = (string)other.User["NickName"], ["Level"] = Int(other, "Level"),
                    ["MainCardID"] = MainCardId(other), ["Rank"] = Int(other, "ArenaRank"), ["CardNum"] = Obj(other, "cards").Count,
                    ["CardNumMax"] = Int(other, "MaxCardNum"), ["CardTrove"] = Obj(other, "treasureScrap").Count, ["CardTroveMax"] = GameData["TreasureScrap"].AsObject().Count,
                    ["FriendNum"] = Obj(other, "friendsList").Count, ["FriendNumMax"] = FriendsMax(other), ["AreaNum"] = AreasHeld(other),
                    ["Intimacy"] = ToInt(At(req.Account.User, "friendsList." + req.PInt(0) + ".Intimacy")), ["TreasureNum"] = Obj(other, "treasures").Count,
                    ["ArenaWinNum"] = Int(other, "AFwin"), ["FightingWinNum"] = Int(other, "Pstreak"), ["Vip"] = Int(other, "Vip"),
                },
            });
        }

        // [friendID(s), "all"]: a toast to each friend not toasted today gives silver and intimacy, and the
        // user toast points. The toast is marked on both sides (Toast 1 mine, 2 the friend's: the friend may toast
        // back); the friend's intimacy is not pushed, as the client adds the reply's QinMiDu itself.
        void Toast(Request req)
        {
            int gold = 0, intimacy = 0;
            foreach (string id in req.P(0).Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string path = "friendsList." + id;
                if (At(req.Account.User, path) == null || (Int(req.Account, path + ".Toast") & 1) != 0)
                    continue;
                Set(req, path + ".Toast", Int(req.Account, path + ".Toast") | 1);
                At(req.Account.User, path)["Intimacy"] = Int(req.Account, path + ".Intimacy") + 5;
                if (At(FindId(int.Parse(id))?.User, "friendsList." + Int(req.Account, "ID")) is JsonObject mine)
                    mine["Toast"] = ToInt(mine["Toast"]) | 2;
                gold += 100;
                intimacy += 5;
            }
            if (gold == 0)
            {
                req.Result(Result("Failure"));
                return;
            }
            Add(req, "Gold", gold);
            Add(req, "Intimacy", intimacy);
            Add(req, "ToastAdd", intimacy);
            Add(req, "ToastNum", 1);
            Set(req, "hasToast", 1);
            req.Result(new JsonObject { ["result"] = "Succeed", ["Gold"] = gold.ToString(), ["Intimacy"] = intimacy.ToString(), ["QinMiDu"] = intimacy });
        }

        // [fid]: a spar with a player's team, for nothing.
        void FriendNotes(Request req)
        {
            Account other = FindId(req.PInt(0));
            if (other == null)
            {
                req.Result(Result("Failure"));
                return;
            }
            req.Result(Battle(Team(req.Account), Player(req.Account), Team(other), Player(other)));
        }

        // [friendId, text]: a message waiting in the friend's player messages.
        void FriendSendMessage(Request req)
        {
            Account other = FindId(req.PInt(0));
            if (other == null)
            {
                req.Result(Result("Failure"));
                return;
            }
            Mail(other, "Player", new JsonObject { ["SenderID"] = Int(req.Account, "ID"), ["Name"] = (string)req.Account.User["NickName"], ["Vip"] = Int(req.Account, "Vip"), ["Content"] = req.P(req.Params.Length - 1) });
            req.Result(Result("Succeed"));
        }

        // [friendId, cardIds]: cards given to a friend (once a day), as gift messages the friend takes.
        void Present(Request req)
        {
            Account other = FindId(req.PInt(0));
            string[] cards = req.P(1).Split(',', StringSplitOptions.RemoveEmptyEntries);
            string friend = "friendsList." + req.PInt(0);
            if (other == null || At(req.Account.User, friend) == null || Int(req.Account, friend + ".Present") != 0 || cards.Length == 0
                || cards.Any(card => At(req.Account.User, "cards." + card) == null || Int(req.Account, "cards." + card + ".UseStatus") != 0))
            {
                req.Result(Result("Failure"));
                return;
            }
            foreach (string card in cards)
            {
                JsonNode row = At(req.Account.User, "cards." + card);
                Delete(req, "cards." + card);
                Mail(other, "Gift", new JsonObject { ["ID"] = ++orders, ["Type"] = 2, ["Name"] = (string)req.Account.User["NickName"], ["Vip"] = Int(req.Account, "Vip"), ["Content"] = "", ["Params"] = ToInt(row["OrgCardID"]) });
            }
            Set(req, friend + ".Present", 1);
            req.Result(Result("Succeed"));
        }

        // [buffId]: toast points (or yuanbao, for a buff of Type 2) buy a buff for its time.
        void UseToast(Request req)
        {
            JsonNode buff = G("ToastBuff." + req.PInt(0));
            if (buff == null || !Pay(req, ToInt(buff["Type"]) == 2 ? "YuanBao" : "ToastAdd", ToInt(buff["Toast"])))
            {
                req.Result(Result("Failure"));
                return;
            }
            Set(req, "Toast", new JsonObject { ["ID"] = req.PInt(0), ["UpdateTimer"] = ToInt(buff["Time"]) });
            req.Result(Result("Succeed"));
        }

        // [inviteCode]: binding another player's code once gives both a reward.
        void InviteCodeBind(Request req)
        {
            Account owner = Accounts.Find(a => (string)a.User["InviteCode"] == req.P(0));
            if (owner == null || owner == req.Account || Int(req.Account, "IsBinding") != 0)
            {
                req.Result(Result("no_code"));
                return;
            }
            Set(req, "IsBinding", 1);
            owner.User["BindNum"] = Int(owner, "BindNum") + 1;
            GiveBag(req, 2);
            req.Result(new JsonObject { ["result"] = "Succeed", ["RewardID"] = 2 });
        }

        // ---- mail ----------------------------------------------------------------------------------------------

        // The messages of a kind that wait for the user, pushed into its message list. A gift waits until it is
        // taken: MsgPage empties its gift list and asks for it again after each take.
        void SendMail(Request req, string kind)
        {
            List<JsonObject> list;
            if (req.Account.Mail.TryGetValue(kind, out list) && list.Count > 0)
            {
                req.Push("add" + kind + "Msg", new JsonObject { ["data"] = Keyed(list.Select(m => m.DeepClone())) });
                if (kind != "Gift")
                    list.Clear();
            }
            Set(req, "Msg" + kind, 0);
            req.Result(Result("Succeed"));
        }

        // [GiftID]: a card given by a friend, taken into the user's cards.
        void AwardMessageGift(Request req)
        {
            List<JsonObject> gifts;
            req.Account.Mail.TryGetValue("Gift", out gifts);
            JsonObject gift = gifts?.Find(g => ToInt(g["ID"]) == req.PInt(0));
            if (gift == null)
            {
                req.Result(Result("Failure"));
                return;
            }
            gifts.Remove(gift);
            req.Result(new JsonObject { ["result"] = "Succeed", ["CardID"] = NewCard(req, ToInt(gift["Params"])).ToString() });
        }

        // ---- tasks and one-time rewards ----------------------------------------------------------------------

        // The day's tasks: three of the table, each with its count and whether it is taken.
        JsonObject Tasks(Request req, bool refresh)
        {
            JsonNode tasks;
            if (refresh || !req.Account.Pending.TryGetValue("Tasks", out tasks))
            {
                var ids = GameData["DailyTask"].AsObject().Select(t => t.Key).OrderBy(t => random.Next()).Take(3);
                req.Account.Pending["Tasks"] = tasks = new JsonObject(ids.Select(id => new KeyValuePair<string, JsonNode>(id, new JsonObject { ["num"] = 0, ["isAccept"] = 0 })));
            }
            return tasks.AsObject();
        }

        // [0|1]: the task list; 1 draws new tasks for yuanbao.
        void GetTaskList(Request req)
        {
            if (req.PInt(0) == 1 && !Pay(req, "YuanBao", GInt("TaskDailyYuanbao")))
            {
                req.Result(Result("Failure"));
                return;
            }
            req.Result(new JsonObject
            {
                ["lastTime"] = ToMidnight(), ["TaskCompleted"] = Int(req.Account, "taskNum"), ["TaskMaxNum"] = GInt("TaskMaxNum"),
                ["dailyTask"] = Tasks(req, req.PInt(0) == 1).DeepClone(),
            });
        }

        // [taskId]: a change of one task, when the task allows it.
        void TaskChange(Request req, Func<JsonNode, bool> allowed, Action<JsonObject> change)
        {
            JsonObject task = Tasks(req, false)[req.P(0)] as JsonObject;
            if (task == null || !allowed(task) || Int(req.Account, "taskNum") >= GInt("TaskMaxNum"))
            {
                req.Result(Result("Failure"));
                return;
            }
            change(task);
            req.Result(Result("Succeed"));
        }

        // An action a task counts done once more, by the client's task types (DayTaskItem: 1 stage, 2 raid, 4 recruit,
        // 5 training, 11 arena), up to the task's number (the task page takes num == Number as done).
        void Progress(Request req, int type)
        {
            JsonNode tasks;
            if (!req.Account.Pending.TryGetValue("Tasks", out tasks))
                return;
            foreach (var task in tasks.AsObject())
                if (ToInt(task.Value["isAccept"]) == 1 && GInt("DailyTask." + task.Key + ".Type") == type)
                {
                    task.Value["num"] = Math.Min(ToInt(task.Value["num"]) + 1, GInt("DailyTask." + task.Key + ".Number"));
                    if (ToInt(task.Value["num"]) >= GInt("DailyTask." + task.Key + ".Number"))
                        Set(req, "TaskAchieve", 1);
                }
        }

        // [taskId]: a finished task's reward; the task leaves the list.
        void GetTaskAward(Request req)
        {
            JsonObject tasks = Tasks(req, false);
            JsonNode task = tasks[req.P(0)];
            if (task == null || ToInt(task["isFinish"]) != 1 && ToInt(task["num"]) < GInt("DailyTask." + req.P(0) + ".Number"))
            {
                req.Result(Result("Failure"));
                return;
            }
            tasks.Remove(req.P(0));
            GiveBag(req, GInt("DailyTask." + req.P(0) + ".RewardID"));
            Add(req, "taskNum", 1);
            Set(req, "TaskAchieve", 0);
            req.Result(new JsonObject { ["result"] = "Succeed", ["hongBao"] = "0" });
        }

        // The conditions of the current novice round (TaskNovice[NoviceRound]) that are met, as {condition: 1};
        // only the level condition (Type 1) is counted.
        JsonObject NoviceState(Account account)
        {
            JsonObject met = new JsonObject();
            foreach (var condition in G("TaskNovice." + Int(account, "NoviceRound") + ".Novice") as JsonObject ?? new JsonObject())
                if (ToInt(condition.Value["Type"]) == 1 && Int(account, "Level") + 1 >= ToInt(condition.Value["Params"]))
                    met[condition.Key] = 1;
            return met;
        }

        // The reward card of a round whose conditions are all met; the next round begins.
        void AwardTaskNovice(Request req)
        {
            JsonNode round = G("TaskNovice." + Int(req.Account, "NoviceRound"));
            if (round == null || NoviceState(req.Account).Count < round["Novice"].AsObject().Count)
            {
                req.Result(Result("Failure"));
                return;
            }
            int cid = ToInt(round["Reward"].AsObject().First().Value["CardID"]);
            NewCard(req, cid);
            Add(req, "NoviceRound", 1);
            req.Result(new JsonObject { ["result"] = "Succeed", ["CardID"] = cid.ToString() });
        }

        // [albumId]: every card of the album once owned gives its reward, once.
        void AwardIllustrations(Request req)
        {
            JsonNode album = G("Iiiustrations." + req.PInt(0));
            bool complete = album != null && Enumerable.Range(1, 5).Select(i => ToInt(album["Card" + i])).Where(c => c != 0).All(c => Int(req.Account, "userHasBeenCards." + c) != 0);
            if (!complete || Int(req.Account, "illCompleted." + req.PInt(0)) != 0)
            {
                req.Result(Result("Failure"));
                return;
            }
            Set(req, "illCompleted." + req.PInt(0), 1);
            GiveBag(req, ToInt(album["RewardID"]));
            req.Result(Result("Succeed"));
        }

        // [AreaId]: every city of the area held gives the area's card and reward, once.
        void GetAreaAward(Request req)
        {
            JsonNode area = G("AreaInfo." + req.PInt(0));
            bool held = area != null && area["AreaCityID"].AsObject().All(c => Int(req.Account, "citys." + ToInt(c.Value) + ".PentAll") > 0);
            if (!held || Int(req.Account, "areaReward." + req.PInt(0)) != 0)
            {
                req.Result(Result("Failure"));
                return;
            }
            Set(req, "areaReward." + req.PInt(0), 1);
            bool room = Obj(req.Account, "cards").Count < Int(req.Account, "MaxCardNum");
            GiveBag(req, ToInt(area["RewardID"]));
            // the card gained, by its own ID (by its kind when the player had no room for it), as the page shows it
            int card = room ? Obj(req.Account, "cards").Max(c => int.Parse(c.Key)) : ToInt(area["RewardVal"]);
            req.Result(new JsonObject { ["result"] = "Succeed", ["CardID"] = card.ToString() });
        }

        // ---- arena and raids -----------------------------------------------------------------------------------

        class Opponent
        {
            public int Id, Level, MainCardId, Rank;
            public string Name;
            public Account Account;
            public List<JsonObject> Team;
        }

        // The other players; the stages' troops stand in as players while there are no others to meet.
        List<Opponent> Opponents(Account me)
        {
            foreach (Account a in Accounts.Where(a => Int(a, "ArenaRank") == 0 && a.SessionId != null))
                a.User["ArenaRank"] = Accounts.Max(b => Int(b, "ArenaRank")) + 1;
            var players = Accounts.Where(a => a != me && a.SessionId != null && !string.IsNullOrEmpty((string)a.User["NickName"]))
                .Select(a => new Opponent { Id = Int(a, "ID"), Name = (string)a.User["NickName"], Level = Int(a, "Level"), MainCardId = MainCardId(a), Rank = Int(a, "ArenaRank"), Account = a, Team = Team(a) }).ToList();
            if (players.Count == 0 && me != null)
                players = GameData["MapInfoList"].AsObject().Select(s => s.Value).Select(s => new Opponent
                {
                    Id = 900000 + ToInt(s["ID"]), Name = (string)s["Name"], Level = ToInt(s["ID"]), MainCardId = ToInt(s["ZabinType"]["1"]), Rank = 1000 + ToInt(s["ID"]),
                    Team = Troops(s["ZabinType"].AsObject().Select(z => ToInt(z.Value)), ToInt(s["ID"])),
                }).ToList();
            return players.OrderBy(p => p.Rank).ToList();
        }

        Opponent FindOpponent(Request req, int id)
        {
            return Opponents(req.Account).FirstOrDefault(o => o.Id == id);
        }

        JsonObject ArenaList(Request req, IEnumerable<Opponent> players)
        {
            if (Int(req.Account, "ArenaRank") == 0)
                Opponents(null);
            Set(req, "ArenaRank", Int(req.Account, "ArenaRank"));
            return new JsonObject
            {
                ["PlayerInfo"] = Keyed(players.Select(p => (JsonNode)new JsonObject
                {
                    ["ID"] = p.Id, ["NickName"] = p.Name, ["Level"] = p.Level, ["AStreak"] = 0, ["ArenaRank"] = p.Rank,
                    ["MainCardID"] = p.MainCardId, ["Soul"] = 0, ["Fstreak"] = 0, ["Intergral"] = 0, ["Vip"] = p.Account == null ? 0 : Int(p.Account, "Vip"),
                })),
                ["ArenaMsg"] = Keyed(History(req.Account).Select(e => (JsonNode)new JsonObject
                {
                    ["Name"] = (string)e["name"], ["Result"] = (string)e["result"], ["Rank"] = ToInt(e["rank"]), ["Time"] = ToInt(e["time"]).ToString(), ["UID"] = ToInt(e["uid"]), ["Rank2"] = ToInt(e["rank"]),
                })),
                ["BagRewardId"] = 8,
            };
        }

        static List<JsonObject> History(Account account)
        {
            JsonNode list;
            if (!account.Pending.TryGetValue("Arena", out list))
                account.Pending["Arena"] = list = new JsonArray();
            return list.AsArray().Select(e => e.AsObject()).ToList();
        }

        static void AddHistory(Account account, string name, int uid, bool won, int rank)
        {
            History(account);
            account.Pending["Arena"].AsArray().Add(new JsonObject { ["time"] = Now(), ["data"] = (won ? "won against " : "lost to ") + name, ["name"] = name, ["uid"] = uid, ["result"] = won ? "win" : "lose", ["rank"] = rank });
        }

        // [playerId]: an arena fight for a BP; a win over a better rank takes that rank.
        void ArenaAttack(Request req)
        {
            Opponent other = FindOpponent(req, req.PInt(0));
            if (other == null || !Pay(req, "BP", 1))
            {
                req.Result(Result("Failure"));
                return;
            }
            JsonObject battle = Battle(Team(req.Account), Player(req.Account), other.Team, Player(other.Id, other.Name, other.Level));
            bool won = Won(battle);
            int myRank = Int(req.Account, "ArenaRank");
            if (won && other.Rank < myRank && other.Account != null)
            {
                other.Account.User["ArenaRank"] = myRank;
                Set(req, "ArenaRank", other.Rank);
            }
            BattleReward(req, battle, won ? 200 : 50, 0, won ? 10 : 2);
            if (won) Add(req, "AFwin", 1);
            AddHistory(req.Account, other.Name, other.Id, won, Int(req.Account, "ArenaRank"));
            if (other.Account != null)
            {
                AddHistory(other.Account, (string)req.Account.User["NickName"], Int(req.Account, "ID"), !won, Int(other.Account, "ArenaRank"));
                Mail(other.Account, "Battle", new JsonObject { ["Type"] = 1, ["Content"] = req.Account.User["NickName"] + (won ? " won" : " lost") + " in the arena" });
            }
            req.Account.Pending["BattleTimer"] = Now() + 60;   // the cool-down ends then, whenever the player logs in
            Set(req, "BattleTimer", CoolDown(req.Account, "BattleTimer"));
            Progress(req, 11);
            req.Result(battle);
        }

        // BP filled again for yuanbao.
        void ArenaAddBP(Request req)
        {
            if (!Pay(req, "YuanBao", GInt("ArenaYuanBao")))
            {
                req.Result(Result("Failure"));
                return;
            }
            Set(req, "BP", Int(req.Account, "BPMax"));
            Add(req, "AddBPNum", 1);
            req.Result(Result("Succeed"));
        }

        // [GrabType, ID]: the players one may raid (for "grabCity" the city ID is the target).
        JsonObject TaoFaList(Request req)
        {
            return new JsonObject
            {
                ["PlayerInfo"] = Keyed(Opponents(req.Account).Take(10).Select(p => (JsonNode)new JsonObject
                {
                    ["ID"] = p.Id, ["NickName"] = p.Name, ["Level"] = p.Level, ["Soul"] = 0, ["MainCardID"] = p.MainCardId, ["Fstreak"] = 0,
                    ["FriendCount"] = p.Account == null ? 0 : Obj(p.Account, "friendsList").Count, ["Intergral"] = 0, ["Vip"] = p.Account == null ? 0 : Int(p.Account, "Vip"),
                    ["Gold"] = p.Account == null ? 100 * p.Level : Int(p.Account, "Gold") / 10, ["Exp"] = 5 * (p.Level + 1),
                })),
                ["ShengLiMax"] = 5,
                ["Reward"] = G("BagReward.1").DeepClone(),
            };
        }

        // [UserID, GrabTarget, ID]: a raid for a raid order: a trap laid in the target city costs silver, a win
        // takes a tenth of the player's silver (and for a city, a share of it).
        void Raid(Request req)
        {
            Opponent other = FindOpponent(req, req.PInt(0));
            if (other == null || !SpendPoints(req, "FightNum", 1))
            {
                req.Result(Result("Failure"));
                return;
            }
            Progress(req, 2);
            string city = "citys." + req.PInt(2);
            if (other.Account != null && req.P(1) == "grabCity" && Int(other.Account, city + ".Ambush") > 0)
            {
                other.Account.User["citys"][req.PInt(2).ToString()]["Ambush"] = Int(other.Account, city + ".Ambush") - 1;
                JsonObject trapped = new JsonObject { ["Ambush"] = 1, ["reward"] = new JsonObject { ["AddGold"] = -Math.Min(200, Int(req.Account, "Gold")) }, ["winID"] = 0 };
                Add(req, "Gold", -Math.Min(200, Int(req.Account, "Gold")));
                req.Result(trapped);
                return;
            }
            JsonObject battle = Battle(Team(req.Account), Player(req.Account), other.Team, Player(other.Id, other.Name, other.Level));
            bool won = Won(battle);
            int gold = won ? (other.Account == null ? 100 * other.Level : Int(other.Account, "Gold") / 10) : 0;
            if (won && other.Account != null)
                other.Account.User["Gold"] = Int(other.Account, "Gold") - gold;
            BattleReward(req, battle, gold, won ? 5 * (other.Level + 1) : 0, 0);
            Set(req, "Pstreak", won ? Int(req.Account, "Pstreak") + 1 : 0);
            if (won && req.P(1) == "grabCity")
            {
                Add(req, city + ".PentAll", 10);
                battle["reward"]["AddCity"] = req.PInt(2);
                battle["reward"]["City"] = true;
            }
            if (other.Account != null)
                Mail(other.Account, "Battle", new JsonObject { ["Type"] = 2, ["Content"] = req.Account.User["NickName"] + (won ? " raided you" : " failed to raid you") });
            req.Result(battle);
        }

        // ---- cards ---------------------------------------------------------------------------------------------

        static IEnumerable<int> Ids(string text)
        {
            return text.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s => { int i; int.TryParse(s, out i); return i; });
        }

        // [main,vice,... , double]: vice cards (not in use) become exp of the main card, for silver.
        void StrengthenCard(Request req)
        {
            var ids = Ids(req.P(0)).ToList();
            int factor = req.PInt(1) == 1 ? 2 : 1;
            var vice = ids.Skip(1).Select(id => At(req.Account.User, "cards." + id)).ToList();
            JsonNode main = ids.Count > 0 ? At(req.Account.User, "cards." + ids[0]) : null;
            // The price the train page shows: (int)((level+1)^0.2 * (300 + 40 * grade) * 0.2) * 5 a card;
            // doubling takes a Tu Fei Dan (item 9) a vice card besides.
            int cost = main == null ? 0 : (int)((int)(Math.Pow(ToInt(main["Exp"]) / 100 + 1, 0.2) * (300 + 40 * GInt("CardAllInfo." + ToInt(main["OrgCardID"]) + ".Grade")) * 0.2f) * 5 * vice.Count * (double)(G("StrengthenGold") ?? 1));
            if (main == null || vice.Count == 0 || vice.Any(v => v == null || ToInt(v["UseStatus"]) != 0) || Int(req.Account, "userItem.9") < (factor - 1) * vice.Count || !Pay(req, "Gold", cost))
            {
                req.Result(Result("Failure"));
                return;
            }
            Pay(req, "userItem.9", (factor - 1) * vice.Count);
            int oldExp = ToInt(main["Exp"]);
            int maxExp = 100 * GInt("CardAllInfo." + ToInt(main["OrgCardID"]) + "._MaxLevel");
            // the train page's preview (StrengthenInfoMeths): a vice card gives (20 + (its level+1)*10 + Soul*2/(Grade+1))
            // over the fourth root of (main level+1), rounded; doubled, and raised by the drill talent's percent
            double gain = vice.Sum(v => Math.Round(1 / Math.Sqrt(Math.Sqrt(oldExp / 100 + 1)) * (20 + (ToInt(v["Exp"]) / 100 + 1) * 10
                + GInt("CardAllInfo." + ToInt(v["OrgCardID"]) + ".Soul") * 2 / (GInt("CardAllInfo." + ToInt(v["OrgCardID"]) + ".Grade") + 1))));
            int talent = (int)Math.Round((float)((double?)G("TalentDetail." + GInt("TalentCaolian") + ".TalentInfo." + Int(req.Account, "Talents." + GInt("TalentCaolian")) + ".Value") ?? 0) * 100f);
            int newExp = Math.Min(maxExp, (int)Math.Round(oldExp + gain * (factor + talent / 100.0f)));
            foreach (int id in ids.Skip(1))
                Delete(req, "cards." + id);
            Set(req, "cards." + ids[0] + ".Exp", newExp);
            Progress(req, 5);
            req.Result(new JsonObject { ["result"] = "Succeed", ["mainCardExp_old"] = oldExp, ["mainCardExp_new"] = newExp });
        }

        // [main,vice, useSoulPill]: two cards of one kind (the material not the leader, as ViceCardSelectMeths offers
        // them) make the main card its awakened general (OrgCardID + 200), as the awaken page previews it
        // (CombinationInfoUIMeths): it absorbs a share of both cards' stats, and keeps its level only with the soul pill.
        void ComposeCard(Request req)
        {
            var ids = Ids(req.P(0)).ToList();
            JsonNode main = ids.Count == 2 ? At(req.Account.User, "cards." + ids[0]) : null, vice = ids.Count == 2 ? At(req.Account.User, "cards." + ids[1]) : null;
            int grade = main == null ? 0 : GInt("CardAllInfo." + ToInt(main["OrgCardID"]) + ".Grade");
            // The price the awaken page shows: 500 * grade + 1000 * (ComN + 1)^2.
            int cost = main == null ? 0 : 500 * grade + 1000 * (ToInt(main["ComN"]) + 1) * (ToInt(main["ComN"]) + 1);
            bool ok = main != null && vice != null && Family(ToInt(main["OrgCardID"])) == Family(ToInt(vice["OrgCardID"])) && ToInt(vice["UseStatus"]) != 1
                && G("CardAllInfo." + (ToInt(main["OrgCardID"]) + 200)) != null
                && Int(req.Account, "Gold") >= cost && (req.PInt(1) == 0 || Int(req.Account, "userItem.7") >= GInt("LiuHunDanShuLiang." + grade));
            if (!ok)
            {
                req.Result(Result("Failure"));
                return;
            }
            Pay(req, "Gold", cost);
            if (req.PInt(1) == 1)
                Pay(req, "userItem.7", GInt("LiuHunDanShuLiang." + grade));
            Delete(req, "cards." + ids[1]);
            JsonObject awake = main.DeepClone().AsObject();
            foreach (string[] stat in new[] { new[] { "Attack", "ATN" }, new[] { "Defence", "DEF" }, new[] { "HP", "AHP" } })
                awake[stat[1]] = ToInt(main[stat[1]]) + Absorbed(main, stat[0], stat[1]) + Absorbed(vice, stat[0], stat[1]);
            awake["OrgCardID"] = ToInt(main["OrgCardID"]) + 200;
            awake["ComN"] = ToInt(main["ComN"]) + 1;
            awake["Exp"] = req.PInt(1) == 1 ? ToInt(main["Exp"]) : 0;
            Set(req, "cards." + ids[0], awake);
            req.Result(Result("Succeed"));
        }

        // A card's family, as GameInfoHelp.GetRelatedCardID relates them: its general and the awakened forms, 200 apart.
        static int Family(int orgCardId)
        {
            int sub = orgCardId % 1000;
            return sub == 0 ? orgCardId : orgCardId - (sub - 1) / 200 * 200;
        }

        // The share of a card's stat (with its bonus) that an awakening absorbs: ComHighSys percent at the card's
        // max level, else ComLowSys percent.
        int Absorbed(JsonNode card, string stat, string bonus)
        {
            JsonNode org = G("CardAllInfo." + ToInt(card["OrgCardID"]));
            int level = ToInt(card["Exp"]) / 100, max = ToInt(org["_MaxLevel"]), level0 = ToInt(org[stat + "Level0"]);
            int value = (int)(level0 + (float)(ToInt(org[stat + "All"]) - level0) / max * level + ToInt(card[bonus]));
            return (int)(value * (GInt(level == max ? "ComHighSys" : "ComLowSys") * 0.01f));
        }

        // [ids]: cards not in use sold for their price.
        void SellCards(Request req)
        {
            var cards = Ids(req.P(0)).Select(id => At(req.Account.User, "cards." + id)).ToList();
            if (cards.Count == 0 || cards.Any(c => c == null || ToInt(c["UseStatus"]) != 0))
            {
                req.Result(Result("Failure"));
                return;
            }
            foreach (JsonNode card in cards)
            {
                Add(req, "Gold", GInt("CardAllInfo." + ToInt(card["OrgCardID"]) + ".Price"));
                Delete(req, "cards." + ToInt(card["ID"]));
            }
            req.Result(Result("Succeed"));
        }

        // [cardID, 1 silver | 2 yuanbao]: the card's skill a level up, by the upgrade table's chance.
        void SkillUpgrade(Request req)
        {
            string path = "cards." + req.PInt(0);
            int level = ToInt(Kept(req.Account, "skillLevels")[req.P(0)]) + 1;
            JsonNode row = G("SkillUpgrade_data." + level);
            if (At(req.Account.User, path) == null || row == null || level > GInt("CardSkillMaxLevel")
                || !Pay(req, req.PInt(1) == 2 ? "YuanBao" : "Gold", ToInt(row[req.PInt(1) == 2 ? "NeedYuanBao" : "NeedGold"])))
            {
                req.Result(Result("Failure"));
                return;
            }
            bool up = random.Next(100) < ToInt(row["Probably"]);
            if (up)
                Kept(req.Account, "skillLevels")[req.P(0)] = level;
            req.Result(Result(up ? "Succeed" : "Failure"));
        }

        // [cardID]: a card learns its own skill again (the skill of its kind), for silver.
        void LearnSkill(Request req)
        {
            string path = "cards." + req.PInt(0);
            JsonNode card = At(req.Account.User, path);
            if (card == null || !Pay(req, "Gold", GInt("CardAllInfo." + ToInt(card["OrgCardID"]) + ".LearnSkillNeedGold")))
            {
                req.Result(Result("Failure"));
                return;
            }
            Set(req, path + ".Skill", GInt("CardAllInfo." + ToInt(card["OrgCardID"]) + ".OrgSkill"));
            req.Result(Result("Succeed"));
        }

        // [main,vice,..., formation ids]: the team: the first card leads, the others fill the vice slots (0 = empty).
        void ChooseCards(Request req)
        {
            var ids = Ids(req.P(0)).ToList();
            if (ids.Count == 0 || ids.Any(id => id != 0 && At(req.Account.User, "cards." + id) == null) || ids.Count > GameData["CardUnlock"].AsObject().Count)
            {
                req.Result(Result("Failure"));
                return;
            }
            foreach (var card in Obj(req.Account, "cards").ToList())
            {
                int slot = ids.IndexOf(int.Parse(card.Key));
                int status = slot < 0 ? 0 : slot + 1;
                if (ToInt(card.Value["UseStatus"]) != status)
                    Set(req, "cards." + card.Key + ".UseStatus", status);
            }
            req.Result(Result("Succeed"));
        }

        // [grid indexes, formation ids]: the nine-grid places of the team and the formations it makes.
        void ReplaceCardsFormation(Request req)
        {
            var places = Ids(req.P(0)).ToList();
            Set(req, "Formation", Keyed(places.Select(p => (JsonNode)p)));
            Set(req, "LineupTriggered", new JsonObject(Ids(req.P(1)).Distinct().Select(id => new KeyValuePair<string, JsonNode>(id.ToString(), 0))));
            req.Result(Result("Succeed"));
        }

        // [talentId]: a talent a level up for merit and silver, as the talent table asks.
        void UpgradeTalent(Request req)
        {
            int id = req.PInt(0), level = Int(req.Account, "Talents." + id) + 1;
            JsonNode row = G("TalentDetail." + id + ".TalentInfo." + level);
            bool ok = row != null && Int(req.Account, "Level") + 1 >= ToInt(row["NLevel"]) && Int(req.Account, "Exploit") >= ToInt(row["NExploit"]) && Int(req.Account, "Gold") >= ToInt(row["NGold"]);
            if (!ok)
            {
                req.Result(Result("Failure"));
                return;
            }
            Pay(req, "Exploit", ToInt(row["NExploit"]));
            Pay(req, "Gold", ToInt(row["NGold"]));
            Set(req, "Talents." + id, level);
            req.Result(Result("Succeed"));
        }

        // [EquipType, CardID, EquipID]: an equipment put on (or, with EquipID 0, taken off) a card's slot.
        void CardEquipOption(Request req)
        {
            string slot = "cards." + req.PInt(1) + ".Equip" + (req.PInt(0) == 2 ? 2 : 1);
            if (At(req.Account.User, "cards." + req.PInt(1)) == null || req.PInt(2) != 0 && At(req.Account.User, "cardEquips." + req.PInt(2)) == null)
            {
                req.Result(Result("Failure"));
                return;
            }
            Set(req, slot, req.PInt(2));
            if (req.PInt(2) != 0)
                Set(req, "cardEquips." + req.PInt(2) + ".CardID", req.PInt(1));
            req.Result(Result("Succeed"));
        }

        // [main,vice...]: equipment fed to an equipment for levels, for silver.
        void CardEquipStrength(Request req)
        {
            var ids = Ids(req.P(0)).ToList();
            if (ids.Count < 2 || ids.Any(id => At(req.Account.User, "cardEquips." + id) == null) || !Pay(req, "Gold", 100 * (ids.Count - 1)))
            {
                req.Result(Result("Failure"));
                return;
            }
            foreach (int id in ids.Skip(1))
                Delete(req, "cardEquips." + id);
            Add(req, "cardEquips." + ids[0] + ".Exp", 100 * (ids.Count - 1));
            req.Result(Result("Succeed"));
        }

        void CardEquipSell(Request req)
        {
            var ids = Ids(req.P(0)).ToList();
            if (ids.Count == 0 || ids.Any(id => At(req.Account.User, "cardEquips." + id) == null))
            {
                req.Result(Result("Failure"));
                return;
            }
            foreach (int id in ids)
            {
                Add(req, "Gold", GInt("CardEquip." + Int(req.Account, "cardEquips." + id + ".OrgEquipID") + ".Price"));
                Delete(req, "cardEquips." + id);
            }
            req.Result(Result("Succeed"));
        }

        // ---- the elite dungeon: a climb of floors, each step a fight, a chest or a reward ---------------------

        // The climb kept in UserFuBen's fields: Level the floor reached, MyTroops the life left, Number the runs.
        void Fuben(Request req, string method)
        {
            JsonNode fuben = GameData["Fuben"];
            JsonObject state = req.Account.User["UserFuBenData"] as JsonObject ?? new JsonObject { ["ID"] = 1, ["Name"] = (string)fuben["Name"], ["Level"] = 0, ["MyTroops"] = 100, ["Number"] = ToInt(fuben["Count"]) };
            JsonObject reply = Result("Succeed");
            int floor = ToInt(state["Level"]);
            if (Int(req.Account, "Level") + 1 < ToInt(fuben["NeedLevel"]) && method != "showFubenData")
                reply = Result("Failure");
            else if (method == "execute" || method == "attackZabing" || method == "attackBoss" || method == "forkedRoad")
            {
                int harm = 10 + random.Next(20);
                state["MyTroops"] = Math.Max(0, ToInt(state["MyTroops"]) - harm);
                if (ToInt(state["MyTroops"]) > 0)
                    state["Level"] = Math.Min(ToInt(fuben["MaxFloor"]), floor + 1);
                else
                    reply = Result("Failure");
            }
            else if (method == "openChest" || method == "getReward")
            {
                int rewardId = ToInt(fuben["Reward"][(floor % 2 + 1).ToString()]);
                if (floor == 0 || Int(req.Account, "RewardFubenData.FloorReward." + floor) != 0)
                    reply = Result("Failure");
                else
                {
                    Set(req, "RewardFubenData.FloorReward." + floor, 1);
                    reply["UpdateReward"] = GiveBag(req, rewardId);
                }
            }
            else if (method == "huifuHp" || method == "lifeRecovery")
            {
                if (Pay(req, "YuanBao", 10)) state["MyTroops"] = 100; else reply = Result("Failure");
            }
            else if (method == "gotoFirst")
                state["Level"] = 0;
            else if (method == "gotoEnd")
                state["Level"] = ToInt(fuben["MaxFloor"]);
            Set(req, "UserFuBenData", state);
            if (ToInt(state["Level"]) > Int(req.Account, "RewardFubenData.FloorBest"))
                Set(req, "RewardFubenData.FloorBest", ToInt(state["Level"]));
            req.Result(reply);
        }

        // ---- payment and sharing -------------------------------------------------------------------------------

        // [orderId, receipt, Type]: a purchase is credited only when the payment was made (Paid, set by a test);
        // the reply is result{status} as RecordOrder's, 0 when paid.
        void AppStore(Request req)
        {
            if (!Paid)
            {
                req.Result(new JsonObject { ["result"] = new JsonObject { ["status"] = 1 } });
                return;
            }
            Add(req, "YuanBao", 100);
            Add(req, "AccRecharge", 10);
            Set(req, "FirstRecharge", 1);
            Set(req, "Recharge", 1);
            int vip = GameData["VipInfoList"].AsObject().Where(v => Int(req.Account, "AccRecharge") >= ToInt(v.Value["Rmb"])).Select(v => int.Parse(v.Key)).Max();
            if (vip != Int(req.Account, "Vip"))
                Set(req, "Vip", vip);
            req.Result(new JsonObject { ["result"] = new JsonObject { ["status"] = 0 } });
        }

        // A share gives a little yuanbao, the first few times.
        void Share(Request req)
        {
            int bonus = Int(req.Account, "ShareNum") < 3 ? 5 : 0;
            Add(req, "ShareNum", 1);
            if (bonus > 0)
                Add(req, "YuanBao", bonus);
            JsonObject bag = new JsonObject { ["Name"] = "share", ["YuanBao"] = bonus };
            req.Result(new JsonObject { ["result"] = "Succeed", ["UpdateMsg"] = bag, ["RewardMsg"] = new JsonObject { ["YuanBao"] = bonus } });
        }
    }
}
