/*
 * Builds a page of suggested actions and tips in a single scroll list. Start lays out the frame
 * and calls AddZhuYan, which clears the list and adds blue entries when the level check passes,
 * then yellow and red tip entries. A red entry either opens a detail overlay through ShowDetail or
 * refills the list with two-per-row cards through JinNangCallback. Both paths rewire the shared
 * bottom button so it first leads back to the main list and then closes the page.
 */
using UnityEngine;
internal class JunShiZhuYanPage : PageBase
{
    /// <summary>
    /// Each member's integer is what AddBlueNodes passes to ConfirmCon and also the suffix of the
    /// JUN_SHI_ZHU_YAN_ text key. MAX only bounds the loop.
    /// </summary>
    enum CurCanDoType
    {
        ZhaoMu,
        ChuangGuan,
        TiaoZhan,
        TaoFa,
        JingJi,
        MeiRi,
        XunLian,
        HaoYou,
        LiBao,
        HuoDong,
        VIP,
        MAX,
    }

    /// <summary>
    /// The integer value indexes tiaoPath, so Blue, Red and Yellow pick tiao_1, tiao_2 and tiao_3.
    /// A new color needs a matching path.
    /// </summary>
    enum ItemColor
    {
        Blue,
        Red,
        Yellow,
    }

    string[] tiaoPath = { "tiao_1", "tiao_2", "tiao_3" };

    /// <summary>
    /// Values for cur_State: JinNangCallback sets ZhuYan_ZhanLi, and GuanBiCallback compares the
    /// state with ZhuYan_Com.
    /// </summary>
    private const int ZhuYan_Com = 0;
    private const int ZhuYan_ZhanLi = 100;
    private const int ZhuYan_YuanBao = 200;

    private int cur_State = ZhuYan_Com;

    private SpriteText title;
    private TexButton fanHuiBtn;

    /// <summary>
    /// Six lines for the list opened by the JUN_SHI_JIN_NANG_0 entry. Position i becomes card i and
    /// is handed to ZhanLiCondition as i, so the last line (key _0) reaches case 5.
    /// </summary>
    private string[] zhanLi = new string[]{ edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_1"), edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_2"), 
        edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_3"), edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_4"), 
        edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_5"), edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_0") };
    /// <summary>
    /// Four lines for the list opened by the JUN_SHI_JIN_NANG_1 entry, matched one to one with
    /// YuanBaoCondition cases 0 to 3.
    /// </summary>
    private string[] yuanBao = new string[]{ edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_0"), edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_1"), 
        edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_2"), edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_3") };
    /// <summary>
    /// Left and right slot positions for the two cards packed into each row.
    /// </summary>
    private Vector3[] picPos = new Vector3[] { new Vector3(-29.10723F, 0f, -1f), new Vector3(29.10723F, 0f, -1f) };
    private string TI_XING;

    private UIScrollList scrollList;

    /// <summary>
    /// Compared with Level + 1, so with 10 a stored Level of 9 already shows the blue entries. It
    /// is also the number formatted into TI_XING.
    /// </summary>
    private int openLevel = 10;

    private string mainPath = "JunShiZhuYan/";
    private string kuang_Path = "CommonBg/gonggongkuang_2";
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }

    /// <summary>
    /// The loop in AddRedNodes starts at 1, so index[0] (5) is not used there. Key 5 is added
    /// separately as the yellow first entry, then keys 2, 3 and 4 follow in red.
    /// </summary>
    int[] index = new int[]{ 5, 2, 3, 4 };
    void Start()
    {
        // This must be set and title must exist before AddZhuYan runs, because AddZhuYan writes
        // TI_XING into title. fanHuiBtn is created afterwards, but it is only touched inside
        // button callbacks.
        TI_XING = string.Format(edStr.Inst.GetStr("JIE_SUO_JUN_SHI_TI_XING"), openLevel);
        Goblin.CreateSimple(transform, new Vector3(0, 79.7657f, -30), mainPath + "zi_junshizhuyan",anchor:GBE_Anchor.MiddleCenter);
        title = ComUICtrl.CreatText(this.gameObject, new Vector3(0, 66.42403F, -30), "Title", string.Empty, Color.white, FontSize.BIG, anchor: SpriteText.Anchor_Pos.Middle_Center);
        title.transform.localScale = new Vector3(1.35f, 1.35f, 1f);

        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 0), kuang_Path, anchor: GBE_Anchor.MiddleCenter);
        // leftDown.y is the top edge (bg y + 57.08) and rightUp.y the bottom (bg y − 45.208).
        // height and width hold these two y values, not sizes. With bg at 0, the list is centred
        // at (57.08 − 45.208) / 2 = 5.936 and is 102.288 tall.
        Vector2 leftDown = new Vector2(-100f, bg.transform.localPosition.y + 57.08f);
        Vector2 rightUp = new Vector2(100f, bg.transform.localPosition.y - 45.208f);
        float height = leftDown.y;
        float width = rightUp.y;
        ComUICtrl.BlackOnCommon(bg.gameObject);
        ComUICtrl.DigSizeHole(gameObject, kuang_Path, new Vector3(0, 0, -21), new Rect(0, 0, 634, 694), leftDown, rightUp);
        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, -19), new Rect(0, 0, 640f, 960F), leftDown, rightUp);
        //空白框
        float width2 = 640F / UIManager.ScreenPos2LocalPos;
        scrollList = CreatScrolList(new Vector3(0, (height + width) / 2, -5), "ScrollList", new Vector2(width2, (height - width)));
        scrollList.snap = true;
        //画分割线
        Goblin.CreateSimple(transform, new Vector3(0, width, -30), mainPath + "xian", anchor: GBE_Anchor.MiddleCenter);

        AddZhuYan();
        // Starts as a close button. JinNangCallback and ShowDetail replace its callback, and their
        // back handlers restore DestroySelf and the GUAN_BI text.
        fanHuiBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -47f - 11.65085f, -45), DestroySelf, edStr.Inst.GetStr("GUAN_BI"), "CommonBtnUI/tex_button", anchor: SpriteText.Anchor_Pos.Middle_Center);

        // The corner button always closes the page, whatever list or overlay is showing.
        ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(60.7f, 51.30865f + 24.5f, -30), "CommonBtnUI/x_big", DestroySelf, string.Empty, anchor: SpriteText.Anchor_Pos.Middle_Center);
    }

    void AddZhuYan()
    {
        // Every return to the main list goes through here, so the title is reset on each refill.
        title.Text = TI_XING;
        //clearbutton
        scrollList.ClearList(true);

        // Blue entries appear only once the level is reached; yellow and red entries always
        // appear.
        if (GameDataMng.UserInfo.Level + 1 >= openLevel)
            AddBlueNodes();
        AddRedNodes();
        
    }

    void AddOneItem(string text, System.Action act, ItemColor itemColor = ItemColor.Blue)
    {
        // Created with no parent; AddItem then places it in the list.
        UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ImageButton image = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(0, 0), mainPath + tiaoPath[(int)itemColor], act, string.Empty, anchor: SpriteText.Anchor_Pos.Middle_Center);
        SpriteText st = ComUICtrl.CreatText(image.gameObject, new Vector3(0, 0, -1), "Text", text, Color.white, FontSize.BIG, anchor: SpriteText.Anchor_Pos.Middle_Center);
        st.transform.localScale = new Vector3(1.3f, 1.3f);
        scrollList.AddItem(container.gameObject);
    }

    void AddBlueNodes()
    {
        int cnt;
        System.Action act;
        int maxType = (int)CurCanDoType.MAX;
        for (int i = 0; i < maxType; i++)
        {
            cnt = -1;
            act = null;
            // cnt and act are reset on each pass because ConfirmCon does not set cnt for XunLian
            // or HaoYou. Without the reset, the previous type's count would be formatted into
            // their text.
            if (ConfirmCon(i, ref cnt, ref act))
            {
                string descr = edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_" + i);
                // A count of -1 leaves the text as is. Otherwise the count fills {0}, wrapped in
                // colour tags: for example, 3 becomes "[#eda802]3[#ffffff]".
                if (cnt > -1)
                {
                    descr = string.Format(descr, "[#eda802]" + cnt + "[#ffffff]");
                }
                AddOneItem(descr, act, ItemColor.Blue);
            }
        }
    }

    void AddRedNodes()
    {
        // This tip opens a detail overlay with a null action, so the first press of the bottom
        // button removes the overlay and restores the main list.
        AddOneItem(edStr.Inst.GetStr("JUN_SHI_JIN_NANG_" + 5), () =>
            {
                ShowDetail(edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_" + 5), null);
                fanHuiBtn.Text = edStr.Inst.GetStr("FAN_HUI");
            }, ItemColor.Yellow);

        for (int i = 1; i < index.Length; ++i)
        {
            // Each lambda captures its own temp copy, so each button shows its own description
            // key.
            int temp = index[i];
            AddOneItem(edStr.Inst.GetStr("JUN_SHI_JIN_NANG_" + temp), () =>
            {
                ShowDetail(edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_" + temp), null);
                fanHuiBtn.Text = edStr.Inst.GetStr("FAN_HUI");
            }, ItemColor.Red);
        }
        // Entries 0 and 1 replace the list contents with cards instead of opening an overlay.
        AddOneItem(edStr.Inst.GetStr("JUN_SHI_JIN_NANG_" + 0), () =>
        {
            title.Text = edStr.Inst.GetStr("TI_SHENG_ZHAAN_LI");
            JinNangCallback("zhanli", zhanLi, ZhanLiCondition);
        }, ItemColor.Red);

        AddOneItem(edStr.Inst.GetStr("JUN_SHI_JIN_NANG_" + 1), () =>
        {
            title.Text = edStr.Inst.GetStr("HUO_DE_MIAN_FEI_YUAN_BAO");
            JinNangCallback("yuanbao", yuanBao, YuanBaoCondition);
        }, ItemColor.Red);
    }

    /// <summary>
    /// Given a card number, fills act and detail for that card and returns the level needed to
    /// unlock it.
    /// </summary>
    delegate int SwitchCondition(int curNo, ref System.Action act, ref string detail);
    /// <summary>
    /// Returns whether the type is worth suggesting now. Through the ref parameters it also gives
    /// the count to show and the button action. LiBao, HuoDong and VIP set nothing and return
    /// false, so they never appear.
    /// </summary>
    bool ConfirmCon(int type, ref int cnt, ref System.Action act)
    {
        CurCanDoType curType = (CurCanDoType)type;
        bool bol = false;
        switch (curType)
        {
            case CurCanDoType.ZhaoMu:
                //普通抽卡
                cnt = GameInfoHelp.getShuxingzhi(9);
                bol = cnt > 0;
                act = MainMenuMeths.Inst.SetBtnMainBazaar;
                break;
            case CurCanDoType.ChuangGuan:
                //挑战关卡
                cnt = GameInfoHelp.getShuxingzhi(1);
                // Integer division: with EnergyMax 95, at least 9 is needed.
                bol = cnt >= GameDataMng.UserInfo.EnergyMax / 10;
                act = MainMenuMeths.Inst.SetBtnMainNeiZheng;
                break;
            case CurCanDoType.TiaoZhan:
                //每日BOSS
                cnt = GameInfoHelp.getShuxingzhi(11);
                bol = cnt >= 1 && (GameDataMng.UserInfo.Level + 1 >= GameDataMng.GameInfo.OpenChibizhizhan);
                act = MainMenuMeths.Inst.SetBtnTiaozhan;
                break;
            case CurCanDoType.TaoFa:
                //進行其他玩家討伐
                cnt = GameInfoHelp.getShuxingzhi(3);
                bol = cnt > 0 && GameInfoHelp.getShuxingzhi((int)shuxingzhi.level) >= GameDataMng.GameInfo.OpenFighting;
                act = MainMenuMeths.Inst.CreateGongChengZhanPage;
                break;
            case CurCanDoType.JingJi:
                //參加競技場
                cnt = GameInfoHelp.getShuxingzhi(4);
                // Casting BattleTimer to int truncates, so any value below 1 passes the zero
                // check.
                bol = cnt > 0 && (int)(GameDataMng.UserInfo.BattleTimer) <= 0 && GameInfoHelp.getShuxingzhi((int)shuxingzhi.level) >= GameDataMng.GameInfo.ArenaLevel;
                act = MainMenuMeths.Inst.SetBtnChallengeBattle;
                break;
            case CurCanDoType.MeiRi:
                //参加日常副本挑战
                cnt = GameInfoHelp.getShuxingzhi(12);
                bol = cnt > 0;
                act = MainMenuMeths.Inst.SetBtnDailyTask;
                break;
            case CurCanDoType.XunLian:
                //武将强化
                bol = GameInfoHelp.getShuxingzhi((int)shuxingzhi.qianghua_stone) >= 10 && GameInfoHelp.getShuxingzhi((int)shuxingzhi.coin) >= 6000;
                act = MainMenuMeths.Inst.SetBtnMainQiangHua;
                break;
            case CurCanDoType.HaoYou:
                // Shown only while hasToast is 0.
                bol = GameDataMng.UserInfo.hasToast == 0;
                act = MainMenuMeths.Inst.SetBtnHaoYouPage;
                break;
            case CurCanDoType.LiBao:
                break;
            case CurCanDoType.HuoDong:
                break;
            case CurCanDoType.VIP:
                break;
        }
        return bol;
    }
    /// <summary>
    /// Replaces the main list with cards, two per row, and turns the bottom button into a back
    /// button. The back button rebuilds the main list and then reverts itself to closing the page.
    /// </summary>
    void JinNangCallback(string path, string[] descr, SwitchCondition condition)
    {
        fanHuiBtn.Text = edStr.Inst.GetStr("FAN_HUI");
        fanHuiBtn.ButtonCallBack = () =>
        {
            AddZhuYan();
            title.Text = TI_XING;
            fanHuiBtn.Text = edStr.Inst.GetStr("GUAN_BI");
            fanHuiBtn.ButtonCallBack = DestroySelf;
        };
        cur_State = ZhuYan_ZhanLi;
        scrollList.ClearList(true);
        for (int i = 0; i < descr.Length; i++)
        {
            GameObject go = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero).gameObject;
            
            System.Action act = null;
            string detail = string.Empty;
            // Arguments are evaluated left to right, so condition fills act and detail before they
            // are passed. Labels are 1-based, and the image path ends in the card index, for
            // example JunShiZhuYan/zhanli_0.
            AddOneJinNang(go, picPos[0], string.Empty + (i + 1) + "." + descr[i], mainPath + path + "_" + i, condition(i, ref act, ref detail), act, detail);
            // The second step of i per row: six lines give rows 0–1, 2–3 and 4–5. An odd count
            // leaves one card in the last row.
            i++;
            if (i < descr.Length)
            {
                AddOneJinNang(go, picPos[1], string.Empty + (i + 1) + "." + descr[i], mainPath + path + "_" + i, condition(i, ref act, ref detail), act, detail);
            }

            scrollList.AddItem(go);
        }
        // Returns the view to the top after the list is rebuilt.
        scrollList.ScrollListTo(0);
    }

    /// <summary>
    /// Builds one card: an image button opening ShowDetail, a frame, the description, and a badge
    /// showing either details or not-yet-open.
    /// </summary>
    void AddOneJinNang(GameObject parent, Vector3 pos, string descr, string pathPic, int needLevel, System.Action act, string detail)
    {
        ImageButton imgBtn = ComUICtrl.CreateImageButton(parent, pos, pathPic, () =>
            {
                ShowDetail(detail, act);
            }, string.Empty, anchor: SpriteText.Anchor_Pos.Middle_Center);
        Goblin.CreateSimple(imgBtn.transform, new Vector3(0, 0, -5), mainPath + "ico_kuang", anchor: GBE_Anchor.MiddleCenter);
        SpriteText descrTxt = ComUICtrl.CreatText(imgBtn.gameObject, new Vector3(-20.41869f, 25, -1), "Descr", descr, Color.white, FontSize.BIG, anchor: SpriteText.Anchor_Pos.Left);
        descrTxt.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        // For example, with a needed level of 15 and a stored Level of 13, 15 <= 14 is false, so
        // the card is locked.
        bool opened = needLevel <= GameDataMng.UserInfo.Level + 1;
        Goblin bg = Goblin.CreateSimple(imgBtn.transform, new Vector3(0, -13, -1),mainPath + "zi_bg", anchor: GBE_Anchor.MiddleCenter);
        string rightDesc = string.Empty;
        if (opened)
        {
            rightDesc = edStr.Inst.GetStr("XIANG_QING");
        }
        else if (!opened)
        {

            // Locked cards get the unlock level appended, the button greyed, and WEI_KAI_FANG on
            // the badge.
            descrTxt.Text += "(" + string.Format(edStr.Inst.GetStr("X_JI_KAI_FANG"), needLevel) + ")";
            imgBtn.SetGray();
            rightDesc = edStr.Inst.GetStr("WEI_KAI_FANG");
        }
        DJText dContent = ComUICtrl.CreateTextDJ(bg.gameObject, new Vector3(0f, 0.6168823f, -1f), "XiangQing", rightDesc, Color.white, FontSize.BIG, anchor: SpriteText.Anchor_Pos.Middle_Center, alignment: SpriteText.Alignment_Type.Left);
        dContent.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
    }


    /// <summary>
    /// Cards 0 to 2 keep level 1. Cards 3 to 5 use the same configured levels that ConfirmCon
    /// checks for the same actions. Cards 1 and 2 share an action but differ in detail text.
    /// </summary>
    int ZhanLiCondition(int zhanLiNo, ref System.Action act, ref string detail)
    {
        int tempNeedLevel = 1;
        switch (zhanLiNo)
        {
            case 0:
                //普通抽卡
                act = MainMenuMeths.Inst.SetBtnMainBazaar;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_ZHAOMU");
                break;
            case 1:
                act = MainMenuMeths.Inst.SetBtnMainQiangHua;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_QIANGHUA");
                break;
            case 2:
                act = MainMenuMeths.Inst.SetBtnMainQiangHua;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_JUEXING");
                break;

            case 3:
                act = MainMenuMeths.Inst.CreateGongChengZhanPage;
                tempNeedLevel = GameDataMng.GameInfo.OpenFighting;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_TAOFA");
                break;
            case 4:
                act = MainMenuMeths.Inst.SetBtnChallengeBattle;
                tempNeedLevel = GameDataMng.GameInfo.ArenaLevel;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_JINGJICHANG");
                break;
            case 5:
                act = MainMenuMeths.Inst.SetBtnTiaozhan;
                tempNeedLevel = GameDataMng.GameInfo.OpenChibizhizhan;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_TIAOZHAN");
                break;
        }
        return tempNeedLevel;
    }

    /// <summary>
    /// Every card returns level 1, so none of these cards is shown locked.
    /// </summary>
    int YuanBaoCondition(int yuanBaoNo, ref System.Action act, ref string detail)
    {
        int tempNeedLevel = 1;
        switch (yuanBaoNo)
        {
            case 0:
                act = MainMenuMeths.Inst.SetBtnMainNeiZheng;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_CHUANGGUAN");
                break;

            case 1:
                // base.CreatePage inside the lambda opens the page from this PageBase.
                act = () => { base.CreatePage<YaoQingPage>(); };
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_YAOQING");
                break;

            case 2:
                act = MainMenuMeths.Inst.SetBtnDailyTask;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_RICHANG");
                break;
            case 3:
                //签到，没有权利
                act = null;
                detail = edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_QIANDAO");
                break;
        }
        return tempNeedLevel;

    }

    /// <summary>
    /// Chooses back or close from cur_State: from a card list it rebuilds the main list and resets
    /// the state, otherwise it closes the page.
    /// </summary>
    void GuanBiCallback()
    {
        if (cur_State != ZhuYan_Com)
        {
            AddZhuYan();
            cur_State = ZhuYan_Com;
        }
        else
        {
            this.DestroySelf();
        }
    }

    /// <summary>
    /// Draws a detail overlay at z -40, in front of the list. It does not change the button text;
    /// callers set FAN_HUI.
    /// </summary>
    void ShowDetail(string detail, System.Action act)
    {
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 0, -40), kuang_Path,anchor:GBE_Anchor.MiddleCenter);
        ComUICtrl.BlackOnCommon(bg.gameObject);
        Goblin.CreateSimple(bg.transform, new Vector3(0, -48.10514f, -2), mainPath + "xian", anchor: GBE_Anchor.MiddleCenter);
        SpriteText label = ComUICtrl.CreatText(bg.gameObject, new Vector3(-56.67822f, 55.22545F, -2), "Detail", detail, Color.white, FontSize.BIG, anchor: SpriteText.Anchor_Pos.Up_Left, alignment: SpriteText.Alignment_Type.Left);
        label.transform.localScale = new Vector3(1.15f, 1.15f, 1f);

        fanHuiBtn.ButtonCallBack = () =>
        {
            // Destroying the overlay first removes it on both branches below.
            Destroy(bg.gameObject);
            // With no action, one press returns to the main list. With an action, the first press
            // only removes the overlay, and a second press returns to the main list.
            if (null == act)
            {
                AddZhuYan();
                title.Text = TI_XING;
                fanHuiBtn.Text = edStr.Inst.GetStr("GUAN_BI");
                fanHuiBtn.ButtonCallBack = DestroySelf;
            }
            else
            {
                fanHuiBtn.ButtonCallBack = () =>
                {
                    AddZhuYan();
                    title.Text = TI_XING;
                    fanHuiBtn.Text = edStr.Inst.GetStr("GUAN_BI");
                    fanHuiBtn.ButtonCallBack = DestroySelf;
                };
            }
        };
    }
}
