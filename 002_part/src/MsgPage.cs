/*
 * Builds the message page: a background, four tab buttons (gift box, system, player, battle) and a
 * scroll list below them. Start creates these in that order. RequstGift then labels the three
 * message tabs with their unread counts and sends a gift request; its callback labels the gift tab
 * and chooses which tab to open. Opening a tab goes through setButtonsState, which empties the
 * list, highlights one button and calls the matching builder; the system, player and battle
 * builders first ask the server when their unread count is positive. Builders queue one
 * addInitAction per stored message, and each queued action creates the row and lends it CreatBg
 * for its background.
 */
using System.Collections.Generic;
using System;
using LitJson;
using UnityEngine;

public class MsgPage : PageBase
{
    #region  Var
    /// <summary>
    /// Set once the gift list has been built; from then on every gift callback reopens the gift tab
    /// instead of picking one by counts.
    /// </summary>
    private bool isOnceOpen = false;
    private UIScrollList scrollList;
    private Dictionary<MSG_BUTTON_ID, TexStateButton> BtnArr = new Dictionary<MSG_BUTTON_ID, TexStateButton>(); 

    private TexButton[] btnArray = new TexButton[4];

    /// <summary>
    /// Per-tab counters of list builds: the first build keeps the unread count in the button label,
    /// and later builds reset the label to its plain text.
    /// </summary>
    private int MsgBattleBtnClickCount = 0;
    private int MsgSystemBtnClickCount = 0;
    private int MsgPlayerBtnClickCount = 0;
    #endregion

    #region  Fun
    public override int BG_Top_Y//其他页面顶部背景大图起始位置（倒着递减）
    {
        get { return MAIN_TOP; }
    }

    /// <summary>
    /// All four tabs share one row at Y, 33 units apart from x -50 to 49, and are scaled down
    /// uniformly; each click runs through DoBtn.
    /// </summary>
    private void CreatPanelButtons()
    {
        float Y = 92.40927f;


        BtnArr[MSG_BUTTON_ID.GiftBox] = ComUICtrl.CreateTexStateButton(
            gameObject,
            new Vector3(-50, Y, -199.5f) ,"CommonBtnUI/tex_button",
           delegate() { DoBtn(DoGiftBoxList,0); },edStr.Inst. GetStr("LI_WU_XIANG"));

        BtnArr[MSG_BUTTON_ID.MsgSystem] = ComUICtrl.CreateTexStateButton(
            gameObject,
            new Vector3(-17, Y, -199.5f),"CommonBtnUI/tex_button",
           delegate() { DoBtn(DoMsgSystemList,1); }, edStr.Inst.GetStr("XI_TONG_XIAO_XI"));

        BtnArr[MSG_BUTTON_ID.MsgPlayer] = ComUICtrl.CreateTexStateButton(
            gameObject,
            new Vector3(16, Y, -199.5f), "CommonBtnUI/tex_button",
           delegate() { DoBtn(DoMsgPlayerList,2); }, edStr.Inst.GetStr("WAN_JIA_XIAO_XI"));

        BtnArr[MSG_BUTTON_ID.MsgBattle] = ComUICtrl.CreateTexStateButton(
            gameObject,
            new Vector3(49, Y, -199.5f), "CommonBtnUI/tex_button",
           delegate() { DoBtn(DoMsgBattleList,3); }, edStr.Inst.GetStr("ZHAN_DOU_JI_LU"));

        Vector3 btnSca = new Vector3(0.8373759f, 0.8373759f, 1f);
        BtnArr[MSG_BUTTON_ID.GiftBox].transform.localScale = btnSca;
        BtnArr[MSG_BUTTON_ID.MsgSystem].transform.localScale = btnSca;
        BtnArr[MSG_BUTTON_ID.MsgPlayer].transform.localScale = btnSca;
        BtnArr[MSG_BUTTON_ID.MsgBattle].transform.localScale = btnSca;
    }

  

    /// <summary>
    /// Only runs act; cnt is not read.
    /// </summary>
    void DoBtn(Action act,int cnt)
    {
        act();
    }

    void DoGiftBoxList()
    {
        setButtonsState(MSG_BUTTON_ID.GiftBox);
    }

    void DoMsgSystemList()
    {
        setButtonsState(MSG_BUTTON_ID.MsgSystem);
    }

    void DoMsgPlayerList()
    {
        setButtonsState(MSG_BUTTON_ID.MsgPlayer);
    }

    void DoMsgBattleList()
    {
        setButtonsState(MSG_BUTTON_ID.MsgBattle);
    }

    void setButtonsState(MSG_BUTTON_ID buttonID)
    {
        // Each builder queues its rows through addInitAction, so actions still pending from the
        // previous tab are cleared before the list is emptied and refilled.
        clearInitAction();
        scrollList.ClearList(true);
        ComUICtrl.CreatListTiShiText(gameObject,edStr.Inst.GetStr("MSG_TIP"),scrollList,0);
        // Casting the loop index to MSG_BUTTON_ID relies on the enum values 0 to 3 matching the
        // four dictionary keys.
        for (int i = 0; i < BtnArr.Count; i++)  //先全部设置为normal
        {
            BtnArr[(MSG_BUTTON_ID)i].SetButtonState(TexStateButton.STATE_NORMAL);
        }

        if (buttonID == MSG_BUTTON_ID.GiftBox)
        {
            BtnArr[MSG_BUTTON_ID.GiftBox].SetButtonState(TexStateButton.STATE_SELECT);
            CreatGiftBoxList();
        }
        else if (buttonID == MSG_BUTTON_ID.MsgSystem)
        {
            BtnArr[MSG_BUTTON_ID.MsgSystem].SetButtonState(TexStateButton.STATE_SELECT);
            CreatMsgSystemList();
        }
        else if (buttonID == MSG_BUTTON_ID.MsgPlayer)
        {
            BtnArr[MSG_BUTTON_ID.MsgPlayer].SetButtonState(TexStateButton.STATE_SELECT);
            CreatMsgPlayerList();
        }
        else if (buttonID == MSG_BUTTON_ID.MsgBattle)
        {
            BtnArr[MSG_BUTTON_ID.MsgBattle].SetButtonState(TexStateButton.STATE_SELECT);
            CreatMsgBattleList();
        }
    }


    public override void Start() {
        base.Start();

        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, 51.24908f, 10f), gbd_CommonBg.chose_BG);  // 绿色背景透明框

        // create btns
        CreatPanelButtons();

        // The list must exist before RequstGift, because the gift callback opens a tab that fills
        // it.
        scrollList = CreatScrolList(85.4584f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140); // 滑动列表范围

        RequstGift();///拿礼物和消息的数量
    }

    /// <summary>
    /// The gift list is emptied before the request is sent, and its count is read again in
    /// GiftBoxCallBack. The other three labels use counts already in UserInfo: for example,
    /// MsgSystem 3 gives the plain label followed by (3) wrapped in the tip color and white.
    /// </summary>
    private void RequstGift()
    {
        GameDataMng.UserInfo.MsgGifts.msgList.Clear();
        WebRequestHelper.GiftRequstMsg(MainMenuMeths.requestMsg.ToString(), GiftBoxCallBack);/// 初始化完礼物，消息数，再刷新
        BtnArr[MSG_BUTTON_ID.MsgSystem].Text = edStr.Inst.GetStr("XI_TONG_XIAO_XI") + (GameDataMng.UserInfo.MsgSystem > 0 ? ("("+ edStr.Inst.GetStr("COMMON_TIP_COLOR") +GameDataMng.UserInfo.MsgSystem + edStr.Inst.GetStr("COMMON_WHITE")+")") : string.Empty);
        BtnArr[MSG_BUTTON_ID.MsgPlayer].Text = edStr.Inst.GetStr("WAN_JIA_XIAO_XI") + (GameDataMng.UserInfo.MsgPlayer > 0 ? ("(" + edStr.Inst.GetStr("COMMON_TIP_COLOR") + GameDataMng.UserInfo.MsgPlayer + edStr.Inst.GetStr("COMMON_WHITE") + ")") : string.Empty);
        BtnArr[MSG_BUTTON_ID.MsgBattle].Text = edStr.Inst.GetStr("ZHAN_DOU_JI_LU") + (GameDataMng.UserInfo.MsgBattle > 0 ? ("(" + edStr.Inst.GetStr("COMMON_TIP_COLOR") + GameDataMng.UserInfo.MsgBattle + edStr.Inst.GetStr("COMMON_WHITE") + ")") : string.Empty);
    }

    /// <summary>
    /// After labelling the gift tab, it opens the gift tab if that was opened before. Otherwise it
    /// opens the gift tab if the gift list is non-empty, then the first of system, player and
    /// battle with a positive unread count, then the first of those whose stored list is non-empty,
    /// and else the gift tab.
    /// </summary>
    void GiftBoxCallBack(JsonData msg)
    {
        BtnArr[MSG_BUTTON_ID.GiftBox].Text = edStr.Inst.GetStr("LI_WU_XIANG") + (GameDataMng.UserInfo.MsgGifts.msgList.Count > 0 ? ( "(" + edStr.Inst.GetStr("COMMON_TIP_COLOR") + GameDataMng.UserInfo.MsgGifts.msgList.Count + edStr.Inst.GetStr("COMMON_WHITE") + ")") : string.Empty);
        if (isOnceOpen)
        {
            DoGiftBoxList();
        }
        else if(GameDataMng.UserInfo.MsgGifts.msgList.Count > 0)
        {
            DoGiftBoxList();

        }
        else if (GameDataMng.UserInfo.MsgSystem > 0)
        {
            DoMsgSystemList();
        }
        else if (GameDataMng.UserInfo.MsgPlayer > 0)
        {
            DoMsgPlayerList();
        }
        else if (GameDataMng.UserInfo.MsgBattle > 0)
        {
            DoMsgBattleList();
        }

        else if (GameDataMng.UserInfo.MsgGifts.msgList.Count > 0)
        {
            DoGiftBoxList();
        }
        else if (GameDataMng.UserInfo.MsgSystems.msgList.Count > 0)
        {
            DoMsgSystemList();
        }
        else if (GameDataMng.UserInfo.MsgPlayers.msgList.Count > 0)
        {
            DoMsgPlayerList();
        }
        else if (GameDataMng.UserInfo.MsgBattles.msgList.Count > 0)
        {
            DoMsgBattleList();
        }
        else
        {
            DoGiftBoxList();

        }
       
    }

    void CreatGiftBoxList()
    {
        isOnceOpen = true;
        MyDebug.Log("user----------"+GameDataMng.UserInfo.MsgGifts.msgList.Count);
        // Copied into a local because the shared count is reset to 0 below and the queued actions
        // read this copy; with 2 and five gifts, rows 0 and 1 are marked new.
        int MsgGiftNewTemp = GameDataMng.MsgGiftNew1;
        for (int i = 0; i < GameDataMng.UserInfo.MsgGifts.msgList.Count; i++)
        {
            // A fresh local on each pass gives each delegate its own index; capturing i directly
            // would share one variable across all actions.
            int temp = i;
            Action act = delegate() {
                bool isNew = temp < MsgGiftNewTemp;
                MsgGiftBoxItem theItemObj = ComUICtrl.CreateComponent<MsgGiftBoxItem>(transform, Vector3.zero);
                theItemObj.SetItemData(GameDataMng.UserInfo.MsgGifts.msgList[temp], RemoveGiftBoxListItem,
                    delegate(float y_Range)
                    {
                        return CreatBg(theItemObj, isNew ? ItemBgType.newBG : ItemBgType.oldBG, y_Range);
                    },
                    isNew);
                scrollList.AddItem(theItemObj);
            };
            addInitAction(act);
        }

        // The empty tip appears only when no gifts are stored and the unread gift count is not
        // positive.
        if (GameDataMng.UserInfo.MsgGifts.msgList.Count <= 0 && GameDataMng.UserInfo.MsgGift <= 0)
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("LI_WU_XIANG_INFO"), scrollList, 0,false," ",null); 
        }
        GameDataMng.MsgGiftNew1 = 0;
    }

    /// <summary>
    /// Returns the text height used for layout. Below 97 it is raised to 97, so the background is
    /// at least 249 tall: 40 yields height 249, and 120 yields 272. New items get the msg_BG cell
    /// texture.
    /// </summary>
    float CreatBg(UIListItemContainer item,ItemBgType bgType,float y_Range) {
        GB_Goblin_Info info = new GB_Goblin_Info(gbd_Msg.bg_Msg);
        if (bgType == ItemBgType.newBG)
            info.SetCellTexture("Msg/msg_BG", 0);
        if (y_Range + 152 < 249)
            y_Range = 97;
        var MsgBg = Goblin.CreateSimple(item.transform, info,
            new Rect(0, 0, 633, y_Range + 152), "Msg/bg", GBE_Anchor.UpperCenter);
        MsgBg.transform.localPosition = new Vector3(0, 27);
        item.AddChild(MsgBg.gameObject);

        return  y_Range;
    }

    /// <summary>
    /// Because isOnceOpen is already set, the gift callback triggered here reopens the gift tab
    /// again after this immediate rebuild.
    /// </summary>
    void RemoveGiftBoxListItem()
    {
        RequstGift(); ///锁定礼物盒后，重新拿消息数
        DoGiftBoxList();
    }

    /// <summary>
    /// With unread messages, the count goes to the server as isEnter and the list is built in the
    /// callback; otherwise it is built at once from stored data.
    /// </summary>
    void CreatMsgSystemList()
    {
        if (GameDataMng.UserInfo.MsgSystem > 0)
        {
            WebRequest req = new WebRequest("userMessage", "systemMessage", SystemCallBack,
                "isEnter", GameDataMng.UserInfo.MsgSystem.ToString());
        }
        else
        {
            SetSystem();
        }
    }

    void  SystemCallBack(JsonData msg)
    {
        SetSystem();
    }

    void SetSystem()
    {
        if (MsgSystemBtnClickCount > 0)
        {
            BtnArr[MSG_BUTTON_ID.MsgSystem].Text = edStr.Inst.GetStr("XI_TONG_XIAO_XI");
        }
        MsgSystemBtnClickCount++;

        // The new-message count is copied for the queued actions before it is reset to 0 below,
        // and is asserted not to exceed the stored list length.
        int MsgSystemNewTemp = GameDataMng.MsgSysTemNew;
        MyDebug.Assert(MsgSystemNewTemp <= GameDataMng.UserInfo.MsgSystems.msgList.Count, "Assert error!");
        for (int i = 0; i < GameDataMng.UserInfo.MsgSystems.msgList.Count; i++)
        {
            int temp = i;
            Action act = delegate() {
                bool isNew = temp < MsgSystemNewTemp;
                MsgSystemItem theItemObj = ComUICtrl.CreateComponent<MsgSystemItem>(transform, Vector3.zero);
                theItemObj.SetItemData(GameDataMng.UserInfo.MsgSystems.msgList[temp],
                (float y_Range) =>
                {
                    CreatBg(theItemObj, isNew ? ItemBgType.newBG : ItemBgType.oldBG, y_Range);
                },
                isNew);
                scrollList.AddItem(theItemObj);
            };
            addInitAction(act);
        }


        if (GameDataMng.UserInfo.MsgSystems.msgList.Count <= 0 && GameDataMng.UserInfo.MsgSystem <= 0)
        {
            ComUICtrl.CreatListNoItemTip( edStr.Inst.GetStr("XI_TONG_XIAO_XI_INFO") ,scrollList, 0,false," ",null); 
        }

        GameDataMng.MsgSysTemNew = 0;
    }

    void CreatMsgPlayerList()
    {
        if (GameDataMng.UserInfo.MsgPlayer > 0)
        {
            WebRequest req = new WebRequest("userMessage", "playerMessage", PlayerCallBack,
                "isEnter", GameDataMng.UserInfo.MsgPlayer.ToString());
        }
        else
        {
            SetPlayer();
        }
    }

    void PlayerCallBack(JsonData msg)
    {
        SetPlayer();
    }

    void SetPlayer()
    {
        if (MsgPlayerBtnClickCount > 0)
        {
            BtnArr[MSG_BUTTON_ID.MsgPlayer].Text = edStr.Inst.GetStr("WAN_JIA_XIAO_XI");
        }
        MsgPlayerBtnClickCount++;

        int MsgPlayerNewTemp = GameDataMng.MsgPlayerNew;
        MyDebug.Assert(MsgPlayerNewTemp <= GameDataMng.UserInfo.MsgPlayers.msgList.Count, "Assert error!");
        for (int i = 0; i < GameDataMng.UserInfo.MsgPlayers.msgList.Count; i++)
        {
            int temp = i;
            Action act = delegate() {
                bool isNew = temp < MsgPlayerNewTemp;
                MsgPlayerItem theItemObj = ComUICtrl.CreateComponent<MsgPlayerItem>(transform, Vector3.zero);
                // Player rows get two removal callbacks: RemoveItem drops the row from the scroll
                // list by index, and RemoveListItem drops the data, saves and rebuilds the tab.
                theItemObj.SetItemData(GameDataMng.UserInfo.MsgPlayers.msgList[temp],
                    RemoveItem, RemoveListItem,
                    delegate(float y_Range)
                    {
                        return CreatBg(theItemObj, isNew ? ItemBgType.newBG : ItemBgType.oldBG, y_Range);
                    },
                    isNew);
                scrollList.AddItem(theItemObj);
            };
            addInitAction(act);
        }

        if (GameDataMng.UserInfo.MsgPlayers.msgList.Count <= 0 && GameDataMng.UserInfo.MsgPlayer <= 0)
        {
            ComUICtrl.CreatListNoItemTip( edStr.Inst.GetStr("WAN_JIA_XIAO_XI_INFO") ,scrollList, 0,false," ",null);
        }

        GameDataMng.MsgPlayerNew = 0;
    }

    void RemoveItem(int index)
    {
        scrollList.RemoveItem(index, true, true);
    }

    void RemoveListItem(MsgPlayer msgplayer)//删除单条消息
    {
        // The rebuild reads this stored list, so the message is removed and saved before
        // DoMsgPlayerList runs.
        GameDataMng.UserInfo.MsgPlayers.msgList.Remove(msgplayer);
        GameDataMng.UserInfo.MsgPlayers.Save();
        DoMsgPlayerList();
    }

    void RemoveAllMsgItem()//删除全部消息
    {
        GameDataMng.UserInfo.MsgPlayers.msgList.Clear();
        GameDataMng.UserInfo.MsgPlayers.Save();
        DoMsgPlayerList();
    }
   
    void CreatMsgBattleList()
    {
        if (GameDataMng.UserInfo.MsgBattle > 0)
        {
            WebRequest req = new WebRequest("userMessage", "battleMessage", BattleCallBack,
                "isEnter", GameDataMng.UserInfo.MsgBattle.ToString());
        }
        else
        {
            Setbattle();
        }
    }

    void BattleCallBack(JsonData msg)
    {
        Setbattle();
    }

    void Setbattle()
    {
        if (MsgBattleBtnClickCount > 0)
        {
            BtnArr[MSG_BUTTON_ID.MsgBattle].Text = edStr.Inst.GetStr("ZHAN_DOU_JI_LU");
        }
        MsgBattleBtnClickCount++;

        // Same pattern as the system and player builders: snapshot the new count, queue one row
        // per battle message, then reset the count.
        int MsgBattleNewTemp = GameDataMng.MsgBattleNew;
        for (int i = 0; i < GameDataMng.UserInfo.MsgBattles.msgList.Count; i++)
        {
            int temp = i;
            Action act = delegate()
            {
                bool isNew = temp < MsgBattleNewTemp;
                MsgBattleItem theItemObj = ComUICtrl.CreateComponent<MsgBattleItem>(transform, Vector3.zero);
                theItemObj.SetItemData(GameDataMng.UserInfo.MsgBattles.msgList[temp],
                (float y_Range) =>
                {
                    CreatBg(theItemObj, isNew ? ItemBgType.newBG : ItemBgType.oldBG, y_Range);
                },
                isNew);

                scrollList.AddItem(theItemObj);

            };
            
            addInitAction(act);
        }

        if (GameDataMng.UserInfo.MsgBattles.msgList.Count <= 0 && GameDataMng.UserInfo.MsgBattle <= 0)
        {
            ComUICtrl.CreatListNoItemTip( edStr.Inst.GetStr("ZHAN_DOU_JI_LU_INFO") ,scrollList, 0,false," ",null);
        }

        GameDataMng.MsgBattleNew = 0;
    }


    void DoGetAllGift()
    {
        
    }


    /// <summary>
    /// These four run the same handlers as the tab buttons' clicks.
    /// </summary>
    void kk()
    {
        DoBtn(DoGiftBoxList, 0);
    }

    void kl()
    {
        DoBtn(DoMsgSystemList, 1);
    }

    void km()
    {
        DoBtn(DoMsgPlayerList, 2);
    }

    void kn()
    {
        DoBtn(DoMsgBattleList, 3);
    }
    #endregion

    /// <summary>
    /// newBG rows get the msg_BG cell texture in CreatBg; oldBG rows keep the default.
    /// </summary>
    private enum ItemBgType
    {
        oldBG,
        newBG
    }

    /// <summary>
    /// Values 0 to 3 double as loop indices in setButtonsState, so new ids must stay contiguous
    /// from 0.
    /// </summary>
    private enum MSG_BUTTON_ID
    {
        GiftBox,
        MsgSystem,
        MsgPlayer,
        MsgBattle
    }
}
