/*
 * Builds one list row for a boss: its card portrait, difficulty stars, kill score, the treasure
 * scraps it needs with the player's held counts, and a summon button. Init must run before Start2,
 * because Start2 and every handler read the stored boss and callback. CreateScrap fills baowuList
 * and sets isFull, and these decide whether the button summons or only shows a tip. A summon flies
 * the scrap icons one after another into the boss card. Their tween callbacks chain through
 * strengthenMainCardCreatWihteEff and TiaoZhanRequest, then, one second later, TiaozhanRequest
 * sends the server request whose reply OnTiaoZhanMsg handles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

class TreasureNode : UIListItemContainer
{
    /// <summary>
    /// Boss row data set by Init; Start2, the scrap buttons and the summon request all read it.
    /// </summary>
    OneBoss bossInfo;
    /// <summary>
    /// Opens the panel of the running challenge; it is used by the button, by the confirm box for
    /// another running boss, and after a successful summon.
    /// </summary>
    Action toCurTiaozhanPanel;
    /// <summary>
    /// Boss card built in Start2; the scrap icons fly to its world position and the flash effects
    /// are parented under it.
    /// </summary>
    Goblin atsBoos;
    /// <summary>
    /// Cover created when the summon animation starts; it is destroyed only when the summon reply
    /// is not Succeed.
    /// </summary>
    ImageButton blocker;
    public void Init(OneBoss bossInfo, Action toCurTiaozhanPanel)
    {
        this.bossInfo = bossInfo;
        this.toCurTiaozhanPanel = toCurTiaozhanPanel;
    }

    string mainPath = "TiaoZhan/";

    public override void Start2()
    {
        base.Start2();
        Goblin.CreateSimple(this.transform, new Vector3(0, 38.75f), mainPath + "shred_up", null, GBE_Anchor.Top);
        var g = gbd_TiaoZhan.wujiang;
        // The cell texture is set on gbd_TiaoZhan.wujiang before the card is created from it, so
        // the card shows this boss's main card image.
        g.SetCellTexture("Cards/" + GameDataMng.GameInfo.CardAllInfo[bossInfo.MainCardID].Image, 0);
        atsBoos = Goblin.Create(this.transform, "TiaoZhanCard", new Vector3(-44,12.60451f),g);
        atsBoos.transform.localScale = new Vector3(1.146569f, 1.146569f);
        ComUICtrl.CreatWhiteBg(atsBoos.gameObject, new Vector3(0, 0, 1), 5, 5, 1, false).setColor(new Color(0.7803922f,0.6f,0.2666667f));
        ComUICtrl.CreatText(atsBoos.gameObject, new Vector3(0,-12.76771f,-1), "Name", bossInfo.TName, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle).transform.localScale = new Vector3(1.1f, 1.1f);
        var scale = new Vector3(1.2f, 1.2f, 1);
        var t = ComUICtrl.CreatText(this.gameObject, new Vector3(-17, 17, -6), "NanDu", edStr.Inst.GetStr("TIAOZHAN_NANDU"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        t.transform.localScale = scale;
        // One star per getStarNum. Vector3.left times a negative number gives a positive x, so the
        // stars sit at x 14, 19, 24 and so on under the difficulty label.
        for (int i = 0; i < bossInfo.getStarNum();i++ )
            Goblin.CreateSimple(t.transform, Vector3.left*(-14-i*5), "TiaoZhan/Star", null, GBE_Anchor.Middle);
        // The score shown is KillIntergral plus Intergral, appended to the localized label.
        ComUICtrl.CreatText(this.gameObject, new Vector3(-17, 6), "JieSuoDengJi", edStr.Inst.GetStr("JI_SHA_JI_FEN") + (bossInfo.KillIntergral + bossInfo.Intergral), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = scale;
        var ib = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(52.45723f, 11.66199f), mainPath + "zhanchangbg", OnTiaozhanBtn, string.Empty, SpriteText.Anchor_Pos.Middle);
        var zcl = Goblin.CreateSimple(ib.transform, new Vector3(10.73174f,0,-1),mainPath + "zhanchang_long",null,GBE_Anchor.Middle);
        ib.transform.localScale = new Vector3(0.75f, 0.75f);
        // CreateScrap must run before the branch below, which reads isFull; it also fills
        // baowuList for the summon animation.
        isFull = CreateScrap();

        string name = string.Empty;
        // Three states. The running challenge shows a label and keeps OnTiaozhanBtn. A summonable
        // boss spins the decoration. Otherwise the decoration is grayed and the callback is
        // replaced, so a tap only shows a tip.
        if (isCurTiaozhan())
            name = "zi_tiaozhanzhong";
        else
        {
            name = "zi_zhaohuan";
            // Summonable when all scraps are held and the boss level is at most one above the
            // player's: at player level 10, a level 11 boss passes and a level 12 boss does not.
            if (isFull && bossInfo.Level <= GameDataMng.UserInfo.Level + 1)
                iTween.RotateAdd(zcl.gameObject, iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
            else
            {
                zcl.SetGray();
                ib.ButtonCallBack = () =>
                {
                    string tip = string.Empty;
                    // A missing scrap takes priority over the level check in choosing the tip
                    // text.
                    if (!isFull)
                        tip = edStr.Inst.GetStr("WU_HUN_BU_ZU");
                    else
                        tip = edStr.Inst.GetStr("WEI_ZHAO_HUAN_DENG_JI");
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tip, 2.5f);
                };
            }
        }
        Goblin.CreateSimple(this.transform, new Vector3(47.88479f, 10.42448f,-2), mainPath + name, null, GBE_Anchor.Middle);
        
    }
    /// <summary>
    /// Scrap image objects in slot order; OnTiaozhanBtn animates them, and the last one's tween
    /// triggers the request.
    /// </summary>
    List<GameObject> baowuList = new List<GameObject>();
    /// <summary>
    /// Creates one slot per scrap this boss needs, at x = -52 + 21*i (-52, -31, -10 and so on). It
    /// returns whether every scrap count is above zero. With no scraps it returns true, and while
    /// this boss is the running challenge, missing scraps never make it false.
    /// </summary>
    bool CreateScrap()
    {
        bool isFull = true;
        baowuList.Clear();
        List<int> treasureScrapList = GameInfoHelp.getTreasureScrap(bossInfo.TID);
        
        for (int i = 0; i < treasureScrapList.Count; i++ )
        {
            // Copy of i for the lambda; a for-loop variable is shared across iterations, so
            // capturing i directly would give every button its final value.
            int Temp = i;
            var trea = GameDataMng.GameInfo.TreasureScrap[treasureScrapList[i]];
            var obj = ComUICtrl.CreateObj(this.gameObject, new Vector3(-52 + 21 * i, -21.32333f, -5), "SuiPianObj");

            // Ownership is checked with ContainsKey at tap time, not build time, so the tap
            // follows the player's data at that moment.
            var l = ComUICtrl.CreateImageButton(obj, new Vector3(0, -3.397278f, -1), mainPath + "trea_bg", ()=>{ PositionTrea(GameDataMng.UserInfo.treasureScrap.ContainsKey(trea.ID), treasureScrapList[Temp]);} , String.Empty, SpriteText.Anchor_Pos.Middle);

            var k = Goblin.CreateSimple(l.transform, new Vector3(0, 2.779557f, -1), "Treasure/" + GameDataMng.GameInfo.TreasureScrap[treasureScrapList[i]].Image, null, GBE_Anchor.Middle);
            baowuList.Add(k.gameObject);
            NumberSprite num = ComUICtrl.CreateNumSprite(obj, new Vector3(7.319335f, -9.880192f,-2), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Right);
            // The count stays 0 when the player has no entry for this scrap.
            int trecount = 0;
            treasureScrapInfo knownTreasure;
            if (GameDataMng.UserInfo.treasureScrap.TryGetValue(treasureScrapList[i], out knownTreasure))
                trecount = knownTreasure.Amount;
            num.SetNumber(trecount.ToString());
            num.transform.localScale = new Vector3(0.48f, 0.48f, 1f);
            // A count of zero or less grays the icon.
            if (trecount <= 0)
            {
                k.SetGray();
                if (!isCurTiaozhan())
                    isFull = false;
            }
        }
        return isFull;
    }
    /// <summary>
    /// For a held scrap, saves the small stage that drops it as PastStageID and opens the stage
    /// list on that stage's big map. Nothing happens if the stage id is not positive or the stage
    /// cannot be crossed yet. An unheld scrap shows a tip instead.
    /// </summary>
    void PositionTrea(bool isHold, int index)
    {
        if (isHold)
        {
            int stageid = GameInfoHelp.GetTreasureScrapBeingSmallStageID(GameDataMng.GameInfo.TreasureScrap[index].ID);
            if (stageid > 0 && GameDataMng.UserInfo.isStageCrossingEnable(stageid))
            {
                UserSetting.getCurUserSetting().SetInt("PastStageID", stageid, GameDataMng.GameInfo.Version);
                MainMenuMeths.curBigMapID = GameInfoHelp.GetBigMapIDFromStage(stageid);
                PagesRoot.CreatePageAtRoot<cStageListUiPage>().setBigMapID(MainMenuMeths.curBigMapID, true);
            }
        }
        else
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("WEI_HUO_DE_WU_HUN"), 2.5f);
    }

        
    bool isFull;
    /// <summary>
    /// True only when the player's boss data points at this boss's TID and its status is
    /// InProgress.
    /// </summary>
    bool isCurTiaozhan()
    {
        return GameDataMng.UserInfo.bossData.treasureId == bossInfo.TID && GameDataMng.UserInfo.bossData.getBossStatus() == BossStatus.InProgress;
    }
    /// <summary>
    /// Opens the running challenge if it is this boss. If another boss is in progress, a message
    /// box asks first and its confirm opens that challenge. Otherwise the summon animation starts,
    /// and it ends in the server request.
    /// </summary>
    void OnTiaozhanBtn()
    {
        if (isCurTiaozhan())
            toCurTiaozhanPanel();
        else if (GameDataMng.UserInfo.bossData.getBossStatus() == BossStatus.InProgress)
        {
            PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("XIN_TIAOZHAN_TISHI"), edStr.Inst.GetStr("QUE_DING"), toCurTiaozhanPanel);
            return;
        }
        else
        {

            // l is the first icon's flight time; time is taken off for each later icon, and delay
            // staggers their starts.
            float l = 0.8f;
            float time = 0.06f;
            float delay = 0;
            // The cover is created before any tween starts and stays up through the animation and
            // the request.
            blocker = ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, -transform.position.y, -230), 0);
            for (int i = 0; i < baowuList.Count; i++)
            {
                GameObject WhiteEffectObj = new GameObject("WhiteEffectObj" );
                ScreenWhiteEffect scwhite = WhiteEffectObj.AddComponent<ScreenWhiteEffect>();
                scwhite.SetData(baowuList[i], 0.2f, 21.40f, 25.8f, baowuList[i].transform.localPosition + new Vector3(0,0,-5), true, 0.0f, 0.5f);
                WhiteEffectObj.transform.parent = baowuList[i].transform;
                // Only the last icon's zero-time tween calls TiaoZhanRequest; the others call
                // strengthenMainCardCreatWihteEff as each lands.
                if (i == baowuList.Count - 1)
                {
                    iTween.MoveTo(baowuList[i].gameObject, iTween.Hash("position", atsBoos.transform.position+new Vector3(0,0,-5), "time", l - time * i, "EaseType", "easeInOutSine", "onCompleteTarget", this.gameObject, "delay", delay));
                    // A zero-time tween that starts when the flight ends pushes the icon 20 units
                    // deeper and fires the completion callback.
                    iTween.MoveTo(baowuList[i].gameObject, iTween.Hash("z", atsBoos.transform.position.z + 20, "time", 0, "EaseType", "easeInOutSine", "onComplete", "TiaoZhanRequest", "onCompleteTarget", this.gameObject, "delay", l - time * i + delay));
                }
                else
                {
                    iTween.MoveTo(baowuList[i].gameObject, iTween.Hash("position", atsBoos.transform.position + new Vector3(0, 0, -5), "time", l - time * i, "EaseType", "easeInOutSine", "onCompleteTarget", this.gameObject, "delay", delay));
                    iTween.MoveTo(baowuList[i].gameObject, iTween.Hash("z", atsBoos.transform.position.z + 20, "time", 0, "EaseType", "easeInOutSine", "onComplete", "strengthenMainCardCreatWihteEff", "onCompleteTarget", this.gameObject, "delay", l - time * i + delay));
                }
                // Worked timing: icon 0 flies 0.8 starting at 0. Icon 1 starts at 0.6 and flies
                // 0.74, landing at 1.34. Icon 2 starts at 1.14 and flies 0.68, landing at 1.82.
                // Each start overlaps the previous flight.
                delay += l - 0.2f - time * i;

            }

        }


    }
    /// <summary>
    /// Flashes the boss card for each landed icon except the last.
    /// </summary>
    void strengthenMainCardCreatWihteEff()
    {
        if (baowuList.Count > 0)
        {

            GameObject WhiteEffectObj = new GameObject("WhiteEffectObj");
            ScreenWhiteEffect scwhite = WhiteEffectObj.AddComponent<ScreenWhiteEffect>();
            scwhite.SetData(WhiteEffectObj.gameObject, 0.2f, 34.20f, 41.23f, Vector3.zero, true, 0.0f, 0.5f);
            WhiteEffectObj.transform.parent = atsBoos.transform;
            WhiteEffectObj.transform.localPosition = new Vector3(0, 0, -10);
        }
    }
    /// <summary>
    /// Final large flash when the last icon lands. Invoke finds the request method by its name
    /// string one second later, so renaming TiaozhanRequest breaks the chain.
    /// </summary>
    void TiaoZhanRequest()
    {
        GameObject WhiteEffectObj = new GameObject("WhiteEffectObj");
        ScreenWhiteEffect scwhite = WhiteEffectObj.AddComponent<ScreenWhiteEffect>();
        scwhite.SetData(WhiteEffectObj.gameObject, 0.5f, 640.00f, 960f, Vector3.zero, true, 0.0f, 0.5f);
        WhiteEffectObj.transform.parent = atsBoos.transform;
        WhiteEffectObj.transform.localPosition = new Vector3(0, 0, -10);
        Invoke("TiaozhanRequest", 1);
    }

    void TiaozhanRequest()
    {
        // The reply goes to OnTiaoZhanMsg.
        WebRequestHelper.ZhaohuanTiaozhanRequest(bossInfo.TID, OnTiaoZhanMsg);
    }

    /// <summary>
    /// Asserts success; the current challenge panel opens only when the summon succeeded, else the
    /// blocker set up by OnTiaozhanBtn is taken away.
    /// </summary>
    void OnTiaoZhanMsg(LitJson.JsonData msg)
    {
        MyDebug.Assert((string)msg["result"] == "Succeed");

        if ((string)msg["result"] == "Succeed")
            toCurTiaozhanPanel();
        else
            Destroy(blocker.gameObject);
    }
    void ShowLockedTip()
    {
        string tip = string.Empty;
        if (!isFull)
            tip = edStr.Inst.GetStr("WU_HUN_BU_ZU");
        else
            tip = edStr.Inst.GetStr("WEI_ZHAO_HUAN_DENG_JI");
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tip, 2.5f);
    }
}
