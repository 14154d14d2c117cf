/*
 * Builds one row of a stage list from two sources: the stage's static data and the player's
 * crossing record. setStageIndex must run first to load that data. Start2 then uses it to draw the
 * background, the cost and reward texts, three find slots, an action button and a completion bar.
 * The button's label and texture depend on whether completion has reached 100. Pressing it stores
 * the stage index under "PastStageID". It then either opens a shortage page, when energy is below
 * the stage's action point cost, or opens a stage window at the root.
 */
using UnityEngine;
using System;

public class cStageListItem : UIListItemContainer
{
    /// <summary>
    /// ShowFindCard compares these values as ints against the TroveType fields, so NO_FIND is 0,
    /// CARD is 1 and TREASSUE is 2.
    /// </summary>
    private enum FindCardType
    {
        NO_FIND,
        CARD,
        TREASSUE,
    }

    /// <summary>
    /// Width limit passed to the description text in ShowTextValue.
    /// </summary>
    const int maxLength = 120;

    /// <summary>
    /// These IDs feed only the "big-mid-stage" title text; midMapID is stored already folded into
    /// the range 1 to 5.
    /// </summary>
    int bigMpaID = 0;
    int midMapID = 0;
    int stageID = 0;
    OneStageInfo stageInfo;

    /// <summary>
    /// Stays null when the player has no record under the stage index; ProgressNumUpdate then shows
    /// 0 and ShowFindCard draws only placeholder names.
    /// </summary>
    OneStageCrossingInfo crossingInfo;

    System.Action initAction;

    public bool drawGuideArrow = false;

    PageBase listPage;

    /// <summary>
    /// Called at most once: Start2 hands it the created button and then clears it.
    /// </summary>
    System.Action<UIButton> guideAction;

    /// <summary>
    /// Prefix joined with a treasure scrap's Image value to form the icon texture path.
    /// </summary>
    private string baoWuShowPath = "Treasure/";

    public void SetGuideAction(System.Action<UIButton> guideAction)
    {
        this.guideAction = guideAction;
    }

    /// <summary>
    /// setStageIndex must already have set stageInfo and crossingInfo, since the texts, slots and
    /// button all read them.
    /// </summary>
    public override void Start2()
    {
        base.Start2();

        CreatBg();

        ShowTextValue();

        ShowFindCard();

        TexButton btn = null;

        if (crossingInfo.Complete < 100)
            btn = ComUICtrl.CreateTexButton(gameObject, new Vector3(41, -26, -2), DoBtn, edStr.Inst.GetStr("CHUANG_DANG_QIAN"), "CommonBtnUI/tex_button_5", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        else
            btn = ComUICtrl.CreateTexButton(gameObject, new Vector3(41, -26, -2), DoBtn, edStr.Inst.GetStr("ZHI_XING"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        // All four conditions must hold for the arrow; the daily login request inside runs only
        // when the current time is within Activity[10]'s start and end times and the login award
        // is untaken, but the arrow is added either way.
        if (drawGuideArrow && crossingInfo.Complete < 100 && GameDataMng.UserInfo.Level + 1 <= 1 && !NewGuidePage.isGuiding)
        {
            if (GameDataMng.UserInfo.CurrentTime >= GameDataMng.GameInfo.Activity[10].STime &&
            GameDataMng.UserInfo.CurrentTime <= GameDataMng.GameInfo.Activity[10].ETime &&
            GameDataMng.UserInfo.LoginAward == LoginAwardType.NoGetAward)
            {
                new WebRequest("Activity","dailyLogin", (msg) => {
                                 var newbie = GameDataMng.JsonToObject<MeiRiQianDaoConfig>(msg);
                                 // A reply without LoginData opens the activity page instead;
                                 // otherwise the sign-in page is shown and destroys itself on
                                 // close, re-enabling global chat.
                                 if (newbie.LoginData == null)
                                 {
                                     MainMenuMeths.Inst.CreatHuoDongPage();
                                     return;
                                 }
                                 var page = PagesRoot.CreatePage<MeiRiQianDaoPage>(false);
                                 page.transform.localPosition = new Vector3(0, 0, 0);
                                 page.SetData(newbie, () => {
                                         UnityEngine.Object.Destroy(page.gameObject);
                                         MainMenuMeths.Inst.showGlobalChat = true;
                                     });
                             });
            }

            NewGuidePage.addArrowToButton(transform, btn.Btn, 0, -5);
        }
        if (guideAction != null)
        {
            guideAction(btn.Btn);
            guideAction = null;
        }

        // Runs last, so the bar and its texts are created after the button.
        ProgressNumUpdate();
    }



    void CreatBg()
    {
        var bg=Goblin.Create(transform,"RenWu/taksbg",Vector3.zero, gbd_RenWu.taksbg);
    }

    void ProgressNumUpdate()
    {
		// With no record the bar is empty; for Complete 45 the fill is 0.45 and the text reads
		// "45%".
		int curNum = crossingInfo == null ? 0 : crossingInfo.Complete;

		ComUICtrl.CreatUIProgressBarBtn(gameObject, new Vector3(-14.5f, -26f, -5), "CommonBg/ProgressBar", curNum / 100.0f, ProgressBarType.blue);
        ComUICtrl.CreatText(gameObject, new Vector3(-62, -25.75517f, -10), "progressValue", edStr.Inst.GetStr("WAN_CHENG_DU"), Color.white);
        ComUICtrl.CreatText(gameObject, new Vector3(-18, -25.75517f, -10), "progressValue", curNum + "%", Color.white);
    }

    

    void ShowTextValue()
    {
        // Two columns with rows spaced 10.4 down from 8.4, so the rows sit at y 8.4, -2.0 and
        // -12.4.
        float upY=8.4f;
        float leftX=26;
        float rightX=41;
        float yOff=10.4f;

        ComUICtrl.CreatText(gameObject, new Vector3(leftX, upY, -3), "tiLi", edStr.Inst.GetStr("TI_LI"), Color.white);
        ComUICtrl.CreatText(gameObject, new Vector3(rightX, upY, -3), "tiLiValue", "-" + stageInfo.ActionPoint, Color.red);

        ComUICtrl.CreatText(gameObject, new Vector3(leftX, upY-yOff*1, -3), "exp", edStr.Inst.GetStr("JING_YAN"), Color.white);
        ComUICtrl.CreatText(gameObject, new Vector3(rightX, upY-yOff*1, -3), "expValue", "+" + stageInfo.Empirical, Color.green);

        ComUICtrl.CreatText(gameObject, new Vector3(leftX, upY-yOff*2, -3), "GoldMin", edStr.Inst.GetStr("TONG_QIAN"), Color.white);
        ComUICtrl.CreatText(gameObject, new Vector3(rightX, upY-yOff*2, -3), "GoldMinValue", "+" + stageInfo.GoldMin + "~" + stageInfo.GoldMax, Color.green);

        // For bigMpaID 2, midMapID 3 and StageID 7 the title shows "2-3-7" after the localized
        // prefix, followed by the stage name.
        ComUICtrl.CreatText(gameObject, new Vector3(0, 32.1f, -3), "stageInfoName", edStr.Inst.GetStr("GUAN_KA") + bigMpaID.ToString() + "-" + midMapID.ToString() + "-" + stageInfo.StageID.ToString() + "  " + stageInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new Vector3(-59.0408f, 20.63382f, -3), "stageInfoDescr", stageInfo.Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, maxLength, 0f);
    }

    /// <summary>
    /// Overwrites PastStageID with the next index, but only when that next stage is
    /// crossing-enabled; otherwise the value DoBtn just wrote stays.
    /// </summary>
    void EntenBtn(int stageID)
    {
        if (GameDataMng.UserInfo.isStageCrossingEnable(stageID + 1))
        {
            UserSetting.getCurUserSetting().SetInt("PastStageID", stageID + 1, GameDataMng.GameInfo.Version);
        }
    }

    public void DoBtn()
    {
        // Written before the energy check, so it is stored even when the stage window is not
        // opened.
        UserSetting.getCurUserSetting().SetInt("PastStageID", stageID, GameDataMng.GameInfo.Version);

        // For example, energy 4 against an ActionPoint of 5 opens the shortage page and returns
        // without opening the stage window.
        if (GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)
        {
            EntenBtn(stageID);
            var page = listPage.CreatePage<TiLiJunLingBuZuPage>(false);
            page.SetData(TiLiJunLingBuZuPage.FromTyep.tiLiBuZu, null);
            return;
        }

        bool winStand = false;

        OneStageCrossingInfo oneStageCrossingInfo;

        // This lookup is keyed by stageInfo.ID, while setStageIndex keyed by list index; with no
        // record winStand stays false.
        if (GameDataMng.UserInfo.userCrossing.TryGetValue(stageInfo.ID, out oneStageCrossingInfo))
        {
            if (oneStageCrossingInfo.Complete >= 100)
                winStand = true;
        }

        PagesRoot.CreatePageAtRoot<cDoStageWindow>().init(stageInfo, winStand, bigMpaID, midMapID);
    }

    void ShowFindCard()
    {
        float findCardMarginX = -51.25865f;
        // Three slots, stepped 26.6 apart from -51.26, so they sit at x -51.26, -24.66 and 1.94.
        for (int i = 0; i < 3; i++)
        {
            GameObject cardImageBG = new GameObject("ShowObj");
            cardImageBG.transform.parent = transform;
            cardImageBG.transform.localPosition = new Vector3(findCardMarginX, -1.670288f, -2f);
            cardImageBG.transform.localRotation = Quaternion.identity;
            cardImageBG.transform.localScale = Vector3.one;

            SpriteText cardName = ComUICtrl.CreatText(cardImageBG, new Vector3(0, -16, -1), "name", edStr.Inst.GetStr("SAN_GE_WEN_HAO"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
            string path = "RenWu/Lock";

            if (crossingInfo != null)
            {
                // Reflection reads the public fields Find1..3, TroveType1..3 and Trove1..3 by
                // name; each must exist and hold an int for the cast.
                int find = (int)crossingInfo.GetType().GetField("Find" + (i + 1)).GetValue(crossingInfo);
                int type = (int)stageInfo.GetType().GetField("TroveType" + (i + 1)).GetValue(stageInfo);
                int ID = (int)stageInfo.GetType().GetField("Trove" + (i + 1)).GetValue(stageInfo);
                if (find > 0)
                {
                    if (type == (int)FindCardType.CARD)
                    {
                        cardName.Text = GameDataMng.GameInfo.CardAllInfo[ID].Name;
                        Card card = MyPanelBase.CreatePanel<Card>(cardImageBG.transform, Vector3.back * 3);
                        card.SetCardID(ID, CardType.small, false, 0, -1);
                    }
                    else if (type == (int)FindCardType.TREASSUE)
                    {
                        // path changes only here, so every other slot that draws an image keeps
                        // the lock texture.
                        path = baoWuShowPath + GameDataMng.GameInfo.TreasureScrap[ID].Image;
                        cardName.Text = GameDataMng.GameInfo.TreasureScrap[ID].Name;
                        var icon = Goblin.Create(cardImageBG.transform, "RenWu/Item", Vector3.back * 3, gbd_CommonBg.kuang_106x128_Item);
						icon.SetCellTexture(path, 1, 0);
                    }
                    else
                    {
                        MyDebug.Assert(false, "error find type!");
                    }
                }
                else
                {
                    // An unfound slot shows the lock image at the default path.
                    Goblin.CreateSimple(cardImageBG.transform, Vector3.back*3, path, null, GBE_Anchor.Center);
                }
            }
            findCardMarginX += 26.6f;
        }
    }

    public void setStageIndex(int idx, int bigMapID, int midMapID, PageBase listPage)
    {
        stageID = idx;
        // idx is used both as the MapInfoList index and as the userCrossing key.
        stageInfo = GameDataMng.GameInfo.MapInfoList[idx];

        GameDataMng.UserInfo.userCrossing.TryGetValue(idx, out crossingInfo);

        bigMpaID = bigMapID;
        // Multiples of 5 map to 5, so 5 and 10 give 5, 7 gives 2 and 3 stays 3; 0 also gives 5.
        this.midMapID = (midMapID % 5 == 0) ? 5 : (midMapID % 5);

        this.listPage = listPage;
    }
}
