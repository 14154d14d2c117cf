/*
 * List row that shows up to two HuFu cards side by side, each with its head image, star grade,
 * owned and required counts, and an exchange button. The left slot is always drawn; the right one
 * only when a card is supplied. Pressing exchange either shows a full-roster dialog or sends an
 * exchange request. On success the owning panel is told through requestAction.
 */
using System;
using UnityEngine;
using GameLogic;
/// <summary>
/// 武将List child
/// </summary>
internal class HuFuNode : UIListItemContainer
{
    System.Action<CardOrgAttr> requestAction;
    /// <summary>
    /// Slot 0 is left and slot 1 is right, indexed through Location.
    /// </summary>
    CardOrgAttr[] cardInfo = new CardOrgAttr[2];
    int[] num = new int[2];
    enum Location
    {
        Left,
        Right,
    }
    Vector3[] location = new Vector3[]
    {
        new Vector3(-34, 0),
        new Vector3(34, 0),
    };
    public void SetData(Action<CardOrgAttr> requestAction, CardOrgAttr leftCardInfo, int leftNum, CardOrgAttr rightCardInfo = null, int rightNum = 0)
    {
        this.requestAction = requestAction;

        this.cardInfo[(int)Location.Left] = leftCardInfo;
        this.num[(int)Location.Left] = leftNum;
        this.cardInfo[(int)Location.Right] = rightCardInfo;
        this.num[(int)Location.Right] = rightNum;
    }
    /// <summary>
    /// Only a non-null right card gets a second slot, which covers the odd item at the end of a
    /// list.
    /// </summary>
    public override void Start2()
    {
        base.Start2();
        CreateItem((int)Location.Left);
        if (cardInfo[(int)Location.Right] != null)
        {
            CreateItem((int)Location.Right);
        }
    }

    void CreateItem(int pos)
    {
        // 背景
        Goblin bg = Goblin.Create(transform, "CardBg", location[pos], gbd_comm.ShredBase);
        // 头像
        Goblin image = Goblin.Create(bg.transform, cardInfo[pos].Name, new Vector3(-14.38486f, -4.95723f, -1f), gbd_TiaoZhan.wujiang_Head);
        image.SetCellTexture("CardHead/" + cardInfo[pos].Image);
        image.transform.localScale = new Vector3(0.677f, 0.677f, 1);
        // 武将名字 星级
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-11.57233f, 17.70934f, -1f), cardInfo[pos].Name, edStr.Inst.GetStr("COMMON_YELLOW")  + cardInfo[pos].Name + " " +
            edStr.Inst.GetStr("COMMON_WHITE") + edStr.Inst.GetStr("HU_FU"), Color.white, FontSize.BIG);

        float nextStarPosX = 3.3f;
        // One star per grade point, 5.5 apart from x = 3.3. Grade 3 puts stars at 3.3, 8.8 and
        // 14.3.
        for (int i = 0; i < cardInfo[pos].Grade; i++)
        {
            Goblin.CreateSimple(bg.transform, new Vector3(nextStarPosX, 17.70934f, -1f), "comm/Star", null);
            nextStarPosX += 5.5f;
        }
        // The owned count is green when it reaches the required CShred, otherwise red.
        bool haveEnoughShred = num[pos] >= cardInfo[pos].CShred;
        // 拥有的魂魄数量
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0.6840954f, 5f, -1f), "Num", edStr.Inst.GetStr("YONG_YOU_SHU"), Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(24.97431f, 5f, -1f), "Num", (haveEnoughShred ? edStr.Inst.GetStr("COMMON_GREEN") : edStr.Inst.GetStr("COMMON_RED")) + num[pos],
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right);

        // 需要的魂魄数量
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0.6840954f, -3.3f, -1f), "CallingNum", edStr.Inst.GetStr("XU_YAO_HUN_PO"),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(24.97431f, -3.3f, -1f), "CallingNum", (cardInfo[pos].CShred).ToString(),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right);

        // 兑换按钮
        StateButton btn = ComUICtrl.CreateStateButton(bg.gameObject, new Vector3(13.5f, -13.38441f, -1f), "ZhaoMuUI/duihuan", () => { CallingCallBack(pos); }, string.Empty);
        // The condition assigns haveEnoughShred to controlIsEnabled and then tests it. Only a
        // button with enough shards is switched to the Enable state; otherwise it stays
        // non-interactive.
        if (btn.controlIsEnabled = haveEnoughShred)
        {
            btn.SetButtonState((int)StateButtonState.Enable);
        }
        btn.transform.localScale = new Vector3(.5f, .5f, 1);
    }

    /// <summary>
    /// pos is captured per button, so each slot requests its own card.
    /// </summary>
    private void CallingCallBack(int pos)
    {
        // When the roster is at or above MaxCardNum, a dialog offers two routes instead of sending
        // a request. The dialog is attached three transform levels up, outside the list row.
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {

            MyPanelBase.CreatePanel<NoEnoughGold>(transform.parent.parent.parent, new Vector3(0, 0, -460f)).SetData(gbd_XinShou.BoxWithoutTitle,
            edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG"),
            ()=>
            {
                Destroy(this);
                MainMenuMeths.Inst.SetBtnCardChuShou();
            },()=>
            {
                Destroy(this);
                MainMenuMeths.Inst.SetBtnMainQiangHua();
            },
            edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"),
            edStr.Inst.GetStr("XUN_LIAN") + edStr.Inst.GetStr("WU_JIANG")
            );

        }
        else
        {
            WebRequestHelper.DuihuanWujiangUseWuhun(cardInfo[pos].ID, (LitJson.JsonData msg) =>
            {
                // Any result other than "Succeed" is ignored and requestAction is not called.
                if (msg["result"].Equals((LitJson.JsonData)"Succeed"))
                {
                    // 材料减少重新刷新显示
                    requestAction(cardInfo[pos]);
                    return;
                }
            });
        }
    }
}
