/*
 * Gathers the game's server calls as static helpers. Each helper turns typed arguments into
 * strings and constructs a WebRequest from an option name, a method name (empty when unused), a
 * JsonData callback and alternating parameter names and values. The enums declared here fix the
 * numeric or string codes that some calls send. Most helpers discard the WebRequest they build,
 * while CreateFriendList, UpdateLiaoTian and GuideFirstChuangGuan return it. No helper reads the
 * reply itself, so results reach the caller only through the callback.
 */
using System;
using System.Text;
using UnityEngine;
using LitJson;

public class WebRequestHelper
{
    public WebRequestHelper()
    {
    }

    public const string kTiaoZhan_BossEvent = "BossEvent";

    /// <summary>
    /// XieHou sends these as "Fighting", "Greeting" and "Toast".
    /// </summary>
    public enum XieHouAction
    {
         QiangDuo,
         WenHou,
         JingJiu
    }

    /// <summary>
    /// ZhaoMuWuJiang sends these as the strings "free" and "nofree".
    /// </summary>
    public enum ZhaomuFree
    {
        free,
        nofree

    }

    /// <summary>
    /// CardSkillUpgrade sends these as upgradeType "1" or "2".
    /// </summary>
    public enum TreasureType
    {
        TongQian = 1, //通券
        YuanBao = 2, //元宝
    }

    /// <summary>
    /// Cast to int by GetDailyTask, so Normal is sent as "0" and buttonFresh as "1".
    /// </summary>
    public enum MeiRiRenWuFreshType
    {
        Normal,
        buttonFresh
    }

    /// <summary>
    /// Explicit values 1 to 3 become the "type" text in ZhaoMuWuJiang.
    /// </summary>
    public enum ZhaomuType
    {
        Shilitiaoyi = 1,
        Bailitiaoyi = 2,
        Wanlitiaoyi = 3,
    }
    /// <summary>
    /// ZhaoMuWuJiang sends One as num "1".
    /// </summary>
    public enum NUM
    {
        One = 1,
        Ten = 10
    }

    /// <summary>
    /// BuyLibaoConfirm sends UseItem, whose value is 1, as the item count "1".
    /// </summary>
    public enum IsUseItem
    {
        NoUseItem,
        UseItem,
    }     

    //2 上传游戏数据
    public static void UploadGameInfo(string uploadStr ,string platform, Action<JsonData> callback)
    {
        // The payload string goes unchanged under "GameInfoBuff", next to the platform name.
        new WebRequest("SaveGameDataBinary", string.Empty, callback, "platform", platform, "GameInfoBuff", uploadStr);
    }

    public static void requestRateReward(Action<JsonData> callback)
    {
        new WebRequest("rate", string.Empty, callback);
    }

    /// <summary>
    /// UpdateVersion.Awake calls this, and its callback reads Url, VerClientM and VerClientD from
    /// the reply.
    /// </summary>
    public static void getServerVersion(string platform, Action<JsonData> callback)
    {
        new WebRequest("VerificationVer", string.Empty, callback,"platform", platform);      
    }

    /// <summary>
    /// Takes no parameters; only the option and method name the action.
    /// </summary>
    public static void killBoss(Action<JsonData> callback)
    {
        new WebRequest("BossAttack", "bossKill", callback);
    }

    public static void GetDailyTask(MeiRiRenWuFreshType paras, Action<JsonData> callback)
    {        
        // The refresh type is sent as its integer, e.g. buttonFresh as "1".
        new WebRequest("DailyTask", "getTaskList", callback, "params", ((int)paras).ToString());
    }

    public static void AttackBoss(int ID, Action<JsonData> callback)
    {
        // Builds the same request as ChuangGuang, with the stage ID under "stageIndex".
        new WebRequest("userCrossing", "userEnterCrossing", callback, "stageIndex", ID.ToString());
    }

    public static void GetPlayerInfo(int userId, Action<JsonData> callback)
    {
        // GetPlayerInfo, GetFriendInfo and ChaKanOtherPlayerInfo all call getFriendsInfo with the
        // ID under "Params"; this one converts an int.
        new WebRequest("userFriends", "getFriendsInfo", callback, "Params", userId.ToString());
    }

    public static void GetPlayerLoginInfo(string strUid, string lastLoginUsername, string lastLoginPassword, string strSessionIdAndNickName, Action<JsonData> callbackAction)
    {
       
        // GameDataVersion falls back to "0" when the stored version is null, and ClientVersion is
        // always empty. The device identifier and OS string come from SystemInfo at call time, and
        // strSessionIdAndNickName is sent as SessionId.
        new WebRequest("logIn", string.Empty, callbackAction, 
            "userName", lastLoginUsername,
            "PassWord", lastLoginPassword,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Uid", strUid,
            "SessionId", strSessionIdAndNickName,
            "Platform", SerializeGameData.getPlatFormName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem);

    }

    public static void ChuangGuang(int ID, Action<JsonData> callback)
    {
        new WebRequest("userCrossing", "userEnterCrossing", callback, "stageIndex", ID.ToString());
    }


    public static void ZhaoMuWuJiang(ZhaomuFree action ,ZhaomuType wujiangType, Action<JsonData> callback)
    {
        //通过action 制定 招募类型
        string  strQueDing = string.Empty;
        // The two checks set the string for each enum value, so the request always carries "free"
        // or "nofree".
        if (action == ZhaomuFree.free)
        {
            strQueDing = "free";
        }
        if (action == ZhaomuFree.nofree)
        {
            strQueDing = "nofree";
        }
        // Always asks for a single draw, because num is NUM.One, which is "1".
        new WebRequest("pumpingCard", string.Empty, callback, 
            "type", ((int)wujiangType).ToString(),
            "num", ((int)NUM.One).ToString(),
            "free", strQueDing);
    }
    /// <summary>
    /// 连续招募
    /// </summary>
    /// <param name="num">1/10次</param>
    /// <param name="type">招募那种优质的</param>
    /// <param name="callback">回调function</param>
    public static void LianxuZhaomu(int num, string type, Action<JsonData> callback)
    {
        // Unlike ZhaoMuWuJiang, the type string is passed as given and no "free" parameter is
        // sent.
        new WebRequest("pumpingCard", string.Empty, callback,
          "type", type,
          "num", num.ToString());
    }

    public static void GetAreaInfo(int curAreaID, Action<JsonData> callback)
    {
        new WebRequest("userItem", "getTrapCount", callback, "CityIndex", curAreaID.ToString());
    }

    public static void GetReward(int iTaskID, Action<JsonData> callback)
    {
        new WebRequest("award", "getTaskAward", callback, "params", iTaskID.ToString());
    }
    public static void DailyLogin(Action<JsonData> callback)
    {
        new WebRequest("Activity", "dailyLogin", callback);
    }
    public static void EventInChuangGuan(int stageInfoID,string eventName,Action<JsonData> callback)
    {
        // Uses the keys stageIndex and EventType, while XieHou calls the same eventProcess method
        // with StageID and EventName.
        new WebRequest("userCrossing", "eventProcess", callback, "stageIndex", stageInfoID.ToString(),"EventType",eventName);
    }
    public static void GetDailyAward(Action<JsonData> callback)
    {
        // Sends one pair whose name and value are both empty strings, as DailyRank, NoviceTaskInfo
        // and MeiRiQianDao also do.
        new WebRequest("award", "getBossDayAward", callback, "", "");
    }
    public static void TaoFaInfo(int palyerInfoID,string grabTarget,string strpartID,Action<JsonData> callback)
    {
        new WebRequest("userFighting", string.Empty, callback, "UserID", palyerInfoID.ToString(), "GrabTarget", grabTarget, "ID", strpartID);
    }
    public static void getAreaReward(int curAreaID,  Action<JsonData> callback)
    {
        new WebRequest("award", "getAreaAward", callback, "AreaId", curAreaID.ToString());
    }
    public static void ItemShiyongBtn(int itemInfoID,int Itemnum, Action<JsonData> callback)
    {
        // Reads the user ID from GameDataMng.UserInfo at call time, while OpenBaoXiang and
        // BuyLibaoConfirm take it as an argument.
        new WebRequest("userItem", "useItem", callback, "ID", itemInfoID.ToString(), "Num", Itemnum.ToString(), "player", "user", "UserID", GameDataMng.UserInfo.ID.ToString());
    }
    public static void ZhaohuanTiaozhanRequest(int treasureInfoTID,Action<JsonData> callback)
    {
        new WebRequest("userTreasure", "_userTreasure", callback, "param_1", "SynTreasure", "treasureId", treasureInfoTID.ToString());
    }
    public static void NewGroupConfirm(string stryiDaChengBingFaIds,string msg, Action<JsonData> callback)
    {
        // The card list string goes under "cards" and the already-met bonus IDs under
        // "yiDaChengBingFaId".
        new WebRequest("userChooseCards", string.Empty, callback, "cards", msg, "yiDaChengBingFaId", stryiDaChengBingFaIds);
    }
    public static void XieHou(int stageID, string eventName,XieHouAction action, Action<JsonData> callback)
    {
        // If no branch matches, EventParam is sent as an empty string.
        string strEventParam = string.Empty;
        if (action == XieHouAction.QiangDuo)
        {
            strEventParam = "Fighting";
        }
        else if (action == XieHouAction.WenHou)
        {
            strEventParam = "Greeting";
        }
        else if (action == XieHouAction.JingJiu)
        {
            strEventParam = "Toast";
        }
        new WebRequest("userCrossing", "eventProcess", callback, "StageID", stageID.ToString(), "EventName", eventName,"EventParam",strEventParam);
    }
    public static void RequestOrder(string strproductId, Action<JsonData> callback)
    {
        new WebRequest("RecordOrder", string.Empty, callback, "productId", strproductId);
    }
    public static void ChargeSuccessfulInfo(string orderId, Action<JsonData> callback)
    {
        // The receipt is always empty and Type is fixed to "PC"; only the order ID varies.
        new WebRequest("AppStore",string.Empty,callback,"orderId",orderId,"receipt",string.Empty,"Type","PC");
    }

    public static void BuyItem(int itemId, int count, Action<JsonData> callback)
    {
        new WebRequest("userItem", "shopBuyItem", callback, "ID", itemId.ToString(), "Num", count.ToString());
    }

    public static void BuyLibao(int libaoId, Action<JsonData> callback)
    {
        // A pack purchase is a shop purchase with count 1, so it shares BuyItem's option and keys.
        BuyItem(libaoId, 1, callback);
    }

    public static void BuyLibaoConfirm(int itemInfoID, int userInfoID, Action<JsonData> callback)
    { 
        // Same useItem request as ItemShiyongBtn, but with a count fixed at 1 and the user ID
        // passed in.
        new WebRequest("userItem", "useItem", callback, "ID", itemInfoID.ToString(), "Num",((int)IsUseItem.UseItem).ToString() , "player", "user", "UserID", userInfoID.ToString());  
    }

    public static void DailyRank(Action<JsonData> callback)
    {
        // Builds the same request as DailyChallengeRank.
        new WebRequest("BossSeasonRank", "BossEveryDayRank",callback, "", "");
    }

    public static void ApplyBossRankInfo(int index, int rankIndex, int bossGroup, Action<JsonData> callback)
    { 
        // The zero-based index is sent one-based, so index 0 gives PageID "1", and bossGroup goes
        // under an empty parameter name.
        new WebRequest("BossSeasonRank", string.Empty, callback, "BtnID", rankIndex.ToString(), "PageID", (index + 1).ToString(), string.Empty, bossGroup.ToString()); 
    }

    public static void ZhenxingEditorConfirm(string strYiDaChengBingFaIds, string strArrayString, Action<JsonData> callback)
    {
        // The grid layout string goes under "JiuGongGe_Index", with the met bonus IDs.
        new WebRequest("userChooseCards", "replaceCardsFormation", callback, "JiuGongGe_Index",strArrayString, "yiDaChengBingFaId", strYiDaChengBingFaIds);
    }

    public static void ApplyCdkeyInfo(string inputstring,Action<JsonData> callback)
    {
        // The code text the user typed is sent unchanged under "cdkey".
        new WebRequest("VerificationCdk", string.Empty, callback, "cdkey", inputstring);
    }

    public static void NoviceTaskInfo(Action<JsonData> callback)
    {
        new WebRequest("TaskNovice", "showTaskNovice", callback, "", "");
    }

    public static void GiftRequstMsg(string requestMsg,Action<JsonData> callback)
    {
        new WebRequest("userMessage", "giftMessage", callback, "isEnter", requestMsg);
    }

    public static void GetGiftFromMsg(int msgGiftID,Action<JsonData> callback)
    {
        new WebRequest("award", "awardMessageGift", callback, "GiftID", msgGiftID.ToString());
    }

    public static void LevaveMsgToServer(string paramOption, string paramMethod, string AreaTextInfo, string paramParams, Action<JsonData> webCallback)
    {
        // The caller chooses option and method; paramParams goes under an empty name and the text
        // under "Message".
        new WebRequest(paramOption, paramMethod, webCallback, "",paramParams, "Message", AreaTextInfo);
    }

    public static void StrengthenWujiangInfo(string msg, int isDouble, Action<JsonData> callback)
    {
        // The isDouble flag is sent as its integer text, e.g. 1 becomes "1".
        new WebRequest("userStrengthenCard", string.Empty, callback, "params", msg, "type", isDouble.ToString());
    }

    /// <summary>
    /// With no argument this overload lists friends; the overload below invites the given UserID.
    /// </summary>
    public static void InviteFriend(Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendHelpList", callback);
    }

    public static void InviteFriend(int UserID, Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendInvite", callback, "UserID", UserID.ToString());
    }


    public static void GetAwardForCollectCard(int photoInfoID, Action btn_afterFinish,Action<JsonData> callback)
    {
        // Only photoInfoID reaches the request, under "Params".
        new WebRequest("award", "awardIiiustrations", callback, "Params",photoInfoID.ToString());
    }

    public static void FightPerson(int PersonID,Action<JsonData> callback)
    {
        new WebRequest("arena", "arenaAttack", callback, "Params",PersonID.ToString());
    }

    public static void JueXingCard(string msg ,int IsUseLiufundan,Action<JsonData> callback)
    {
        // The card combination string and the IsUseLiufundan flag are sent as given.
        new WebRequest("userComposeCard", string.Empty, callback, "CombinationCards",msg,"type",IsUseLiufundan.ToString());
    }
    
    /// <summary>
    /// 敬酒
    /// </summary>
    /// <param name="friendID"> 被敬酒的對象ID </param>
    /// <param name="callback"> Callback </param> 
    static public void Jingjiu(int friendID, Action<JsonData> callback)
    {
        new WebRequest("userFriends", "toast", callback, "friendID", friendID.ToString());
    }

    static public WebRequest CreateFriendList(Action<JsonData> callback)
    {
        // Returns the request so the caller can keep a reference to it.
        return new WebRequest("userFriends", "userFriendsList", callback, "getFriendsListData", string.Empty);
    }

    //被邀请好友列表
    public static void GetInviteFriendList(Action<JsonData> callback)
    {
        new WebRequest("userFriends", "showRecommendFriends", callback);
    }

    //请求申请双方加好友请求
    public static void AcceptFriendApply(Action<JsonData> callback,int playerId)
    {
        new WebRequest("userFriends", "friendAcceptOrRefuse", callback, "friendID", playerId.ToString(),"JieShoutype","Accept");
    }



    //请求启动每日任务
    public static void AcceptDailyTaskRequest(int iTaskID, Action<JsonData> callback)
    {
        new WebRequest("DailyTask", "acceptTask", callback, "params", iTaskID.ToString());
    }

    //请求完成每日任务
    public static void FinishedDailyTask(int iTaskID, Action<JsonData> callback)
    {
        new WebRequest("DailyTask", "finishTask", callback, "params", iTaskID.ToString());
    }

    public static void GetRandomName(Action<JsonData> callback)
    {
        new WebRequest("Renamed","getRandName",callback);
    }


    //获_取排行榜 各种排行榜
    public static void GetRankList(string[] methodType, int idx, Action<JsonData> callback)
    {
        // The method name is methodType[idx], so an idx outside the array throws
        // IndexOutOfRangeException before any request is built.
        new WebRequest("RankingList", methodType[idx], callback);
    }

    //查看其他玩家信息
    public static void ChaKanOtherPlayerInfo(string strBossRankID, Action<JsonData> callback)
    {
        // Passes the rank entry ID string through unchanged as the player to look up.
        new WebRequest("userFriends", "getFriendsInfo", callback, "Params", strBossRankID); 
    }

    //获取好友信息
    public static void GetFriendInfo(int friendID, Action<JsonData> callback)
    {
        new WebRequest("userFriends", "getFriendsInfo", callback, "Params", friendID.ToString()); 
    }

    //从接收礼物的消息中领取 礼物
    public static void GetCardFromMSG(int msgGiftID, Action<JsonData> callback)
    {
        // Builds the same request as GetGiftFromMsg.
        new WebRequest("award", "awardMessageGift", callback, "GiftID", msgGiftID.ToString());  
    }

    public static void JingjiuBuffer(int toastBuffID,Action<JsonData> callback)
    {
        // Use and cancel address the same buff by ID under "Params" and differ only in method
        // name.
        new WebRequest("userFriendBuff", "useToast", callback, "Params", toastBuffID.ToString());  
    }

    public static void CanelJingjiuBuff(int totastBufferID,Action<JsonData> callback)
    {
        new WebRequest("userFriendBuff", "cancelToast", callback, "Params", totastBufferID.ToString());  
    }


    public static void DuihuanWujiangUseWuhun(int cardID,Action<JsonData> callback)
    {
        // The card ID goes under an empty parameter name.
        new WebRequest("userItem", "useCardShred", callback, string.Empty, cardID.ToString());   
    }



    public static void QiansanWujiang(StringBuilder SendParams,Action<JsonData> callback)
    {
        // The builder's contents are read once, with ToString, when the request is created.
        new WebRequest("userSellCards", string.Empty, callback, "SelectedCards", SendParams.ToString());  
    }

    public static void UpSkillByExploit(int _talentID, Action<JsonData> callback)
    {
        new WebRequest("userTalent", string.Empty, callback, "paramas", _talentID.ToString());
    }

    public static void ChallengeRankPage(Action<JsonData> callback)
    {
        // Empty method and empty Params, while ChallengeBossRank uses arenaTop with params "1".
        new WebRequest("arena", string.Empty, callback, "Params", string.Empty);
    }

    public static void ChallengeBossRank(Action<JsonData> callback)
    {
        new WebRequest("arena", "arenaTop", callback, "params", "1");
    }

    public static void DailyChallengeRank(Action<JsonData> callback)
    {
        new WebRequest("BossSeasonRank", "BossEveryDayRank", callback, "", "");
    }

    public static void DeleteFriend(int UserID,Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendDelete", callback, "UserID", UserID.ToString());
    }

    public static void Qiecuo(int FriendID, Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendNotes", callback, "fid", FriendID.ToString());
    }

    public static void SearchPlayerByName(string name, Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendSearch", callback, "friendName", name);
    }

    public static void RegisterAccount(string Username, string Nickname, string Password, string Email, Action<JsonData> callback)
    {
        // Sends the four account fields as given; QucikRegisterGame hits the same option with no
        // fields.
        new WebRequest("newUserRegister", string.Empty, callback, "UserName", Username,
             "NickName", Nickname,
             "PassWord", Password,
             "Email", Email);

    }

    public static void QucikRegisterGame(Action<JsonData> callback)
    {
        new WebRequest("newUserRegister",string.Empty, callback);
    }


    public static void ChangeName(string sendStr, Action<JsonData> callback)
    {
        new WebRequest("Renamed","renamed",callback, "Nickname", sendStr);
    }

    public static void CardSkillUpgrade(int CardID, TreasureType costType, Action<JsonData> callback)
    {
        // The cost type is sent as its integer, e.g. YuanBao as "2".
        new WebRequest("cardSkill", "skillUpgrade", callback, "cardID", CardID.ToString(), "upgradeType", ((int)costType).ToString());
    }

    public static void TaofaPlayerList(Action<JsonData> callback)
    {
        new WebRequest("userFighting", "showFightingUser", callback, "GrabType", "pingLuan");
    }

    /// <summary>
    /// 獲取新手指引推薦討伐列表
    /// </summary>
    /// <param name="callback"></param>
    public static void NewGuideTaofaPlayerList(Action<JsonData> callback)
    {
        // Same GrabType as TaofaPlayerList, but under the Guide option.
        new WebRequest("Guide", "getFightUser", callback, "GrabType", "pingLuan");
    }

    public static void NoviceAwardDid(Action<JsonData> callback)
    {
        new WebRequest("award", "awardNovicePacks", callback);
    }


    public static void NewGuideOpen(NewGuidePage.GuideType guidType, Action<JsonData> callback)
    {
        // The guide type enum is sent as its integer value.
        new WebRequest("Guide",string.Empty, callback, "moduleID", ((int)guidType).ToString());
    }

    public static void DailyReset()
    {
        // Passes a null callback, so nothing is handed back to the caller; JingJiChangReset does
        // the same.
        new WebRequest("dailyreset", string.Empty, null);
    }

    public static void JingJiChangReset()
    {
        new WebRequest("userMessage", "sendRankMessage", null, "Params", string.Empty);
    }

    public static void MeiRiQianDao(Action<JsonData> callback)
    {
        new WebRequest("award", "getActivityLoginAward", callback, "","");
    }

    public static void EventInDoStage(int stageinfoID, string eventName, string param1 ,Action<JsonData> callBack)
    {
        // The option comes from param1, so one helper covers stage events for any caller-chosen
        // module.
        new WebRequest(param1, "eventProcess",callBack ,"stageIndex", stageinfoID.ToString(), "EventType", eventName);
    }

    //连击bosss
    public static void LianJiBoss(int attackTimes,Action<JsonData> callback)
    {
        // The number of attacks is sent as its integer text.
        new WebRequest("BossAttack", "myAttack", callback, "AttackTimes",attackTimes.ToString());
    }

    public static WebRequest UpdateLiaoTian(int time, Action<JsonData> callback)
    {
        // Returns the request; time is sent as integer text under "Time".
        return new WebRequest("Chat","getChatData", callback, "Time", time.ToString());
    }

    public static void XueXiSkill(int oneCardID , Action<JsonData> callback)
    {
        new WebRequest("cardSkill", "learnSkill", callback, "cardID", oneCardID.ToString());
    }

    public static void OpenBaoXiang(int userID, int itemID, int num, Action<JsonData> callback)
    {
        // Same useItem request shape as ItemShiyongBtn, with user, item and count all passed in.
        new WebRequest("userItem", "useItem", callback, "ID", itemID.ToString(), "Num", num.ToString(), "player", "user", "UserID", userID.ToString());
    }

    public static void NewGuideZhaoMu(Action<JsonData> callback)
    {
        // The guide draw always asks for 10 cards.
        new WebRequest("pumpingCard", "guidePumpingCard", callback,"num","10");
    }

    public static WebRequest GuideFirstChuangGuan(string param1 , string param2 ,int stageID, Action<JsonData> callback)
    {
        // Returns the request; the caller supplies both option and method, and the stage ID goes
        // under "stageIndex".
        return new WebRequest(param1, param2, callback, "stageIndex", stageID.ToString());
    }

    public static void HaoYouDengDaiList(Action<JsonData> callback)
    {
        // Sends an empty "getFriendsDynamicData" parameter, as CreateFriendList does with
        // "getFriendsListData".
        new WebRequest("userFriends", "friendsWaitingList", callback, "getFriendsDynamicData", string.Empty);           
    }

}
