/*
 * Shows a stage encounter popup for a stranger or a friend, picked by the event name given to
 * SetData, which must run before Start builds the UI. For a stranger it shows name, level, a
 * random line and a placeholder card, with buttons to invite as friend, seize (which starts a
 * battle from the server reply) or leave. For a friend it shows an intimacy badge, a random line
 * and the player's card, with buttons to greet or toast; each sends a request and closes the
 * window 1.5 s later. Server replies come back through the callback methods, which show tips or
 * open pages. The window is destroyed only in SetisXieHouOrBaoWu, which first runs the completion
 * callback.
 */
using System;
using UnityEngine;

public class cXieHouWindow : PageBase
{
    /// <summary>
    /// Pins the page background top to MAIN_TOP from the base class.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    private System.Action initAction;
    int StageID;
    EventResultInfo doStageEventResultInfo;
    /// <summary>
    /// Must run before Start, which reads every field set here. A null ResultInfo throws at the
    /// nickname text. Any eventName other than "StrangerEvent" or "FriendEvent" falls to the assert
    /// branch. gold is used only in the stranger prompt, and the callback runs when the window
    /// closes.
    /// </summary>
    public void SetData(EventResultInfo ResultInfo, string eventName, int StateID,Action wanChengRenWuCallBack,int gold)
    {
        doStageEventResultInfo = ResultInfo;
        this.eventName = eventName;
        this.StageID = StateID;
        this.wanChengRenWuCallBack = wanChengRenWuCallBack;
        this.gold = gold;
    }
    string eventName;
    ImageButton yaoQingBtn, qiangDuoBtn, JingJiuBtn, wenHouBtn;
    System.Action wanChengRenWuCallBack;
    AsyncTextureSprite cardImage;
    SpriteText STRANGEREVENT_HUA_UP_temp;
    AsyncTextureSprite guanXi;
    int gold;
    public override void Start()
    {
        base.Start();   
        // Both line tables are filled here, before the switch below indexes into them; a table
        // left unset would throw when a random line is picked.
        STRANGEREVENT_HUA = new string[] { edStr.Inst.GetStr("STRANGEREVENT_HUA_1"), edStr.Inst.GetStr("STRANGEREVENT_HUA_2"), edStr.Inst.GetStr("STRANGEREVENT_HUA_3"), 
        edStr.Inst.GetStr("STRANGEREVENT_HUA_4"), edStr.Inst.GetStr("STRANGEREVENT_HUA_5"), edStr.Inst.GetStr("STRANGEREVENT_HUA_6") };
        FRIEND_EVENT_INFOARR = new string[]  { edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_1"), edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_2"),  edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_3"),  
        edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_4"), edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_5"), edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_6"), edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_7"),
        edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_8"), edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_9"), edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_10"),edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_11"),
        edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_12"), edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_13") };
        ComUICtrl.CreatText(gameObject,new Vector3(0, -15, -3),"NickName",doStageEventResultInfo.NickName,Color.white,FontSize.MID,SpriteText.Anchor_Pos.Upper_Center,SpriteText.Alignment_Type.Left,100,0);
        switch (eventName)
        {
            case "StrangerEvent":
                Goblin.CreateSimple(transform, new Vector3(-57, -15, 0), "DoStage/moshenren", null, GBE_Anchor.UpperCenter);
                Goblin.Create(transform, "DoStage/talkbg", new Vector3(38, 83, -5), gbd_DoStage.talkbg);    
                // Level is shown one-based, so a stored Level of 0 reads as 1.
                ComUICtrl.CreatText(gameObject,new Vector3(59.5f,-15,-1),"StrangerEventtext", edStr.Inst.GetStr("DENG_JI")+": "+(doStageEventResultInfo.Level+1).ToString() ,Color.white,FontSize.MID,SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Center, 50, 0);
                // The handle is kept because the seize button and FriendInviteCallBack later
                // overwrite this line with FRIENDEVENT_HUA_UP_2.
                STRANGEREVENT_HUA_UP_temp = ComUICtrl.CreatText(gameObject, new Vector3(15.8f, 95.7f, -6), "text", STRANGEREVENT_HUA[UnityEngine.Random.Range(0,5)], Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 45, 0);
                // The prompt is formatted with gold*2 and then gold; with gold 30 the two
                // arguments are 60 and 30.
                CreatText(string.Format(edStr.Inst.GetStr("XUAN_ZE_STRANGER"), gold * 2,gold), new Vector3(-57f, -23.4f, 0));
                // The card starts on the fixed wujiangjianying texture. It is swapped for the
                // player's main card only after a seize or an invite reply.
                cardImage = CreatCard("wujiangjianying");
                yaoQingBtn = CreatBtn(new Vector3(-44.3f, -55, 0), InviteBtn, edStr.Inst.GetStr("YAO_QING_HAO_YOU"));
                // Seize sends a QiangDuo request whose reply goes to StrangerFighitingCallback to
                // open the battle. Without waiting for that reply, it disables this one button and
                // reveals the card and the new line.
                qiangDuoBtn = CreatBtn(new Vector3(0, -55, 0), () =>
                {
                    WebRequestHelper.XieHou(StageID, eventName, WebRequestHelper.XieHouAction.QiangDuo, StrangerFighitingCallback);
                    DoStrangerEventQiangDuo();
                    cardImage.setDynamicTexture("Cards/" + GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[doStageEventResultInfo.MainCardID]).Image);
                    STRANGEREVENT_HUA_UP_temp.Text = edStr.Inst.GetStr("FRIENDEVENT_HUA_UP_2");
                    },edStr.Inst.GetStr("QIANG_DUO"));
                // Leave closes the window at once through the completion path.
                CreatBtn(new Vector3(44.3f, -55, 0), () => 
                { SetisXieHouOrBaoWu(); }, edStr.Inst.GetStr("LI_KAI"));
                break;
            case "FriendEvent":
                ComUICtrl.CreatText(gameObject, new Vector3(59.5f, -15, -1), "FriendEventtext", edStr.Inst.GetStr("DENG_JI") + ": " + (doStageEventResultInfo.Level + 1).ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Center, 50, 0);
                // guanXi has to exist before setGuanXi runs, since that method sets its texture.
                guanXi = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-43, -15, 0), null, null);
                int wenHouJiaoJiu = setGuanXi();
                Goblin.Create(transform, "DoStage/talkbg", new Vector3(38, 83, -5), gbd_DoStage.talkbg);
                // Random.Range with int bounds excludes the upper one, so any of the table's
                // indices can be picked here.
                string content = FRIEND_EVENT_INFOARR[UnityEngine.Random.Range(0,FRIEND_EVENT_INFOARR.Length)];
                ComUICtrl.CreatText(gameObject, new Vector3(16.7f, 92, -5), "text", content, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 45, 0);
                // Greet and toast both send their request and then, without waiting for the reply,
                // disable both buttons and schedule the close 1.5 s later.
                wenHouBtn = CreatBtn(new Vector3(-30, -55, 0), () =>
                {
                    WebRequestHelper.XieHou(StageID, eventName, WebRequestHelper.XieHouAction.WenHou, WenHouCallBack);
                    DoFriendEventXieChuoBtn();
                }, edStr.Inst.GetStr("WEN_HOU"));
                JingJiuBtn = CreatBtn(new Vector3(30, -55, 0), () =>
                {
                    WebRequestHelper.XieHou(StageID, eventName, WebRequestHelper.XieHouAction.JingJiu, JingJiuCallBack);
                    DoFriendEventJingJiuBtn();
                }, edStr.Inst.GetStr("JING_JIU"));
                string cardImageName = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[doStageEventResultInfo.MainCardID]).Image;
                CreatCard(cardImageName);
                // The arguments are the intimacy rank from setGuanXi and a fixed 1; a ZhiJi friend
                // gives 3 and 1.
                CreatText(string.Format(edStr.Inst.GetStr("XUAN_ZE_FRIEND"),wenHouJiaoJiu,1), new Vector3(-55, -17.5f, 0));
                break;
            default:
                // An unknown event name only asserts and creates no buttons, yet the talk
                // background below is still added.
                MyDebug.Assert(false, "Assert error!");
                break;
        }
        CreatTalkBg();
    }
    /// <summary>
    /// Maps intimacy to a badge texture and a rank from 1 to 5. Any type other than the four named
    /// falls through to ShengSiZhiJiao and rank 5.
    /// </summary>
    int setGuanXi()
    {
        IntimacyType type = UserInfoUtils.getIntimacyType(doStageEventResultInfo.Intimacy);
        int renShengZhiJiao = doStageEventResultInfo.Intimacy;
        if (type == IntimacyType.RenShi)
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_RenShi");
            return 1;
        }
        else if (type == IntimacyType.ShuXi)
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_ShuXi");
            return 2;
        }
        else if (type == IntimacyType.ZhiJi)
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_ZhiJi");
            return 3;
        }
        else if (type == IntimacyType.JieBai)
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_JieBai");
            return 4;
        }
        else
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_ShengSiZhiJiao");
            return 5;
        }
    }
    /// <summary>
    /// This is the one place the window is destroyed. The completion callback runs first, so a null
    /// callback throws before DestroySelf. It is reached from the leave button, by Invoke by name
    /// after 1.5 s, and as the battle page's finish action.
    /// </summary>
    void SetisXieHouOrBaoWu()
    {
        wanChengRenWuCallBack();
        DestroySelf();
    }
    void DoStrangerEventQiangDuo()
    {
        qiangDuoBtn.controlIsEnabled = false;
    }
    /// <summary>
    /// Invoke finds the method by its string name, so renaming SetisXieHouOrBaoWu without changing
    /// these strings silently stops the delayed close.
    /// </summary>
    void DoStrangerEventYaoQing()
    {
        yaoQingBtn.controlIsEnabled = false;
        qiangDuoBtn.controlIsEnabled = false;
        Invoke("SetisXieHouOrBaoWu", 1.5f);
    }
    void DoFriendEventJingJiuBtn()
    {
        JingJiuBtn.controlIsEnabled = false;
        wenHouBtn.controlIsEnabled = false;
        Invoke("SetisXieHouOrBaoWu", 1.5f);
    }
    void DoFriendEventXieChuoBtn()
    {
        wenHouBtn.controlIsEnabled = false;
        JingJiuBtn.controlIsEnabled = false;
        Invoke("SetisXieHouOrBaoWu", 1.5f);
    }
    /// <summary>
    /// Returns the inner ImageButton so its controlIsEnabled can be switched off later.
    /// </summary>
    ImageButton CreatBtn(Vector3 pos, System.Action method, string btnName)
    {
        return ComUICtrl.CreateTexButton(gameObject, pos, method, btnName).Btn;
    }
    AsyncTextureSprite CreatCard(string textureName)
    {
        // Every card is placed at (0, 43, 2), and the texture name gets the "Cards/" prefix.
        return ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 43, 2), "Cards/" + textureName, null);
    }
    void CreatText(string text, Vector3 pos)
    {
        ComUICtrl.CreatText(gameObject, pos, "text", text, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120, 0);
    }
    void CreatTalkBg()
    {
         Goblin.Create(transform, "DoStage/talk_bg", new Vector3(0, -27, 3), gbd_DoStage.talk_bg);
    }
    void InviteBtn()
    {
        // Sends the invite for the event's player ID, with the reply going to
        // FriendInviteCallBack. The buttons are disabled and the close is scheduled straight away,
        // not on the reply.
        WebRequestHelper.InviteFriend(doStageEventResultInfo.ID, FriendInviteCallBack);
        DoStrangerEventYaoQing();
    }
    void FriendInviteCallBack(LitJson.JsonData msg)
    {
        // The card and the line are revealed for every reply, before the result is checked.
        cardImage.setDynamicTexture("Cards/" + GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[doStageEventResultInfo.MainCardID]).Image);
        STRANGEREVENT_HUA_UP_temp.Text = edStr.Inst.GetStr("FRIENDEVENT_HUA_UP_2");
        // Each known result string maps to one tip shown for 2.5 s; any other string only asserts
        // and shows nothing.
        if ((string)msg["result"] == "isInvite")   //是否已经邀请
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("YI_JING_YAO_QING_GUO"), 2.5f);
        }
        else if ((string)msg["result"] == "myFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("WO_DE_HAO_YOU_MAN_LE"), 2.5f);
        }
        else if ((string)msg["result"] == "playerFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAN_LE"), 2.5f);
        }
        else if ((string)msg["result"] == "Succeed")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("YAO_QING_CHENG_GONG"), 2.5f);
        }
        else if ((string)msg["result"] == "isFriend")          //如果已经是好友了
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("YI_JING_SHI_HAO_YOU"), 2.5f);
        }
        else if ((string)msg["result"] == "friendInviteFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("HAO_YOU_YAO_QING_SHANG_XIAN"), 2.5f);;
        }
        else
        {
            MyDebug.Assert(false, "Invite Msg Error!");
        }
    }
    void GenSui(LitJson.JsonData msg)
    {
        // Routes a reply by its type: Trove opens a card info page and Fighting goes to the battle
        // path. Any other type does nothing.
        string genSuiType = (string)msg["type"];
        if (genSuiType == "Trove")
        {
            CardInfoUI page = CreatePage<CardInfoUI>(false);
            // TroveType "1" shows a card and "2" a treasure; other values leave the page's default
            // type. TroveID arrives as a string and is parsed, so a non-numeric ID throws.
            if ((string)msg["data"]["TroveType"] == "1")
            {
                page.cardInfoType = CardInfoType.CardOrg;
            }
            else if ((string)msg["data"]["TroveType"] == "2")
            {
                page.cardInfoType = CardInfoType.Treasure;
            }
            page.CardInfo_ID = int.Parse((string)msg["data"]["TroveID"]);
        }
        else if (genSuiType == "Fighting")
        {
            StrangerFighitingCallback(msg);
        }
    }
    void YaoQingHaoYou(LitJson.JsonData msg)
    {
        // The bool in data.result picks the success or failure word that is appended to the tip.
        string yaoQingResult = (bool)msg["data"]["result"] ? edStr.Inst.GetStr("CHENGGONG") : edStr.Inst.GetStr("SHIBAI");
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("YAO_QING_HAO_YOU") + yaoQingResult, 2.5f);
    }
    void StrangerFighitingCallback(LitJson.JsonData msg)
    {
        // The battle page gets SetisXieHouOrBaoWu as its finish action, so ending the battle
        // closes this window and runs the completion callback.
        CreatePage<BattlePage>(false).init(GameDataMng.JsonToObject<BattleInfo>(msg["data"]["Fighting"]), SetisXieHouOrBaoWu, FightFromType.WanJiaZhanDou);
    }
    void WenHouCallBack(LitJson.JsonData msg)
    {
        // EnergyAdd arrives as a string and is parsed, so the string cast fails if it is sent as a
        // JSON number.
        int tiLiZengJia = int.Parse((string)msg["data"]["EnergyAdd"]);
        string tipsString  = string.Format(edStr.Inst.GetStr("ZENG_JIA_TI_LI_FRIEND"), tiLiZengJia.ToString());
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(tipsString, 2.5f);
    }
    void JingJiuCallBack(LitJson.JsonData msg)
    {
        // Unlike EnergyAdd, ToastAdd is cast straight to int, so it must arrive as a JSON number.
        int zuiJiuZengJia = (int)msg["data"]["ToastAdd"];
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("ZENG_JIA_ZUI_JIU_DU_FRIEND") + " : " + zuiJiuZengJia + ".", 2.5f);
    }
    string[] STRANGEREVENT_HUA;
    string[] FRIEND_EVENT_INFOARR;
}
