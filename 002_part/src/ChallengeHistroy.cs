/*
 * Builds a popup page that lists past challenge records, each shown as a local timestamp followed
 * by the record's data text, under a header with the player's arena rank, BP and exploit. The
 * caller passes the records to init, which must run before Start because Start builds the list
 * from them. Start creates the frame first so the list, title and return button can be parented to
 * kuang_BG. The header button either shows a tip when BP is already at BPMax or opens a refill
 * page whose callback redraws the BP number.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class ChallengeHistroy : PageBase
{
    /// <summary>
    /// Width passed to every record text that createText builds.
    /// </summary>
    int TextWidth = 114;
    /// <summary>
    /// Kept as a field so the refill callback in CreatButtonInfo can redraw the BP number after the
    /// header has been built.
    /// </summary>
    NumberSprite SpriteNum;
    Dictionary<int, CRecordDataItem> dRecordDataList;

    public override int BG_Top_Y
    {
        get { return 449; }
    }
    Goblin kuang_BG;
    /// <summary>
    /// Only stores the reference. It must be non-null by the time Start calls createList, because a
    /// foreach over a null dictionary throws.
    /// </summary>
    public void init(Dictionary<int, CRecordDataItem> dRecordDataList)
    {
        this.dRecordDataList = dRecordDataList;
    }
    public override void Start()
    {
        base.Start();
        CreateTopInfo();  
        kuang_BG = Goblin.Create(transform, "CommonBg/tanchukuang_bg_03", new Vector3(0, -0.916626f, 0.0f), gbd_CommonBg.tanchukuang_bg_03);
        Goblin tt = Goblin.Create(kuang_BG.transform, "CommonBg/txt_bg1", new Vector3(0.0f, 11.82944f, -1.0f), gbd_CommonBg.txt_bg1);
        tt.transform.localScale = new Vector3(1, 2.4375f, 1);
        Goblin.CreateSimple(kuang_BG.transform, new Vector3(0, -45.40692f, -1), "CommonBg/tanchukuang_bg_03b", null, GBE_Anchor.Center);
        // Runs after kuang_BG exists, because the scroll list is parented to it.
        createList();
        ComUICtrl.CreatText(kuang_BG.gameObject, new Vector3(0, 73.11964f, -1f), "HelpTitle", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("BAO_GAO"), Color.white,
            FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        ComUICtrl.CreateTexButton(kuang_BG.gameObject, new Vector3(0, -57.20845f, -1f), () =>
        {
            MainMenuMeths.Inst.SetBtnChallengeBattle();
        }, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

    }

    void CreateTopInfo()
    {
        // Create RankInfo
        Goblin goblin = Goblin.CreateSimple(transform, new Vector3(0.0f, 87.72421f, -203.0f), "ChallengeBattleUIInfo/Top_BG", null, GBE_Anchor.Center);
        DJText _AttackText1 = ComUICtrl.CreateTextDJ(goblin.gameObject, new Vector3(-12.41477f, 3.868805f, -1f), "Rank", GameDataMng.UserInfo.ArenaRank.ToString(), Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f);
        _AttackText1.transform.localScale = new Vector3(1.25f, 1.25f, 1f);
        SpriteNum = ComUICtrl.CreateNumSprite(goblin.gameObject, new Vector3(48.14143f, 3.85611f, -1f), "ImageNum/ChallengeBattlleNum", 20, NumberSprite.Align.Center);
        SpriteNum.SetNumber(GameDataMng.UserInfo.BP.ToString());
        SpriteNum.SetNumColor(Color.red);
        DJText _AttackText3 = ComUICtrl.CreateTextDJ(goblin.gameObject, new Vector3(-12.41477f, -5.405083f, -1f), "gongxun", GameDataMng.UserInfo.Exploit.ToString(), Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f);
        _AttackText3.transform.localScale = new Vector3(1.25f, 1.25f, 1f);
        this.CreatButtonInfo(goblin.gameObject);
    }
    void CreatButtonInfo(GameObject parent)
    {
        ImageButton Btn = ComUICtrl.CreateImageButton(parent, new Vector3(33.5947f, 2.043213f, -1.0f),
            "CommonBtnUI/bg_xian", () =>
            {
                // When BP is at or above BPMax, a 2.5-second tip with BPMax formatted in is shown
                // and the handler returns, so the refill page opens only while BP is below BPMax.
                if (GameDataMng.UserInfo.BP >= GameDataMng.UserInfo.BPMax)
                {
                    Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
                    tip.SetData(string.Format(edStr.Inst.GetStr("JING_JI_CHANG_MAX_BP"), GameDataMng.UserInfo.BPMax), 2.5f);

                    return;
                }
                // The callback re-reads UserInfo.BP, so the red number shows the value left by the
                // refill page's action.
                this.CreatePage<TiLiJunLingBuZuPage>(false).SetData(TiLiJunLingBuZuPage.FromTyep.junLingZhuangBuZu, () =>
                {
                    SpriteNum.SetNumber(GameDataMng.UserInfo.BP.ToString());
                });
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // The button is scaled to 0.4 x 2.5 and its label is counter-scaled by 2.5 x 0.4. The text
        // therefore ends at a net scale of 1 (0.4 * 2.5 = 1), while the background keeps its
        // stretched shape.
        Btn.transform.localScale = new Vector3(0.4f, 2.5f, 1f);
        Btn.Text = edStr.Inst.GetStr("USE_CHALLENGE_TOOL");
        Btn.spriteText.transform.localScale = new Vector3(2.5f, 0.4f, 1f);
        Btn.spriteText.transform.localPosition = new Vector3(0, -2.8f, -1f);
        Btn.GetTexture().transform.localPosition = new Vector3(0, -4, 0);
        Btn.GetTexture().transform.localScale = new Vector3(0.93f, 0.45f, 1f);
    }

    void createList()
    {
        UIScrollList list = ComUICtrl.CreatScrolList(kuang_BG.gameObject, new Vector3(0.0f, 12.22203f, -10.0f), "List", new Vector2(130.5f, 110.0f), false, UIScrollList.ORIENTATION.VERTICAL, 2f);
        // The Unix epoch is converted to local time. ToLocalTime treats an Unspecified DateTime as
        // UTC, so adding a record's seconds gives local wall-clock time; for example, time 3600 is
        // one hour past the local epoch.
        DateTime dt1970 = new DateTime(1970, 1, 1).ToLocalTime();
        // Rows appear in the dictionary's enumeration order, and nothing here sorts them by time.
        foreach (KeyValuePair<int, CRecordDataItem> kv in dRecordDataList)
        {
            DateTime dt = dt1970.AddSeconds(kv.Value.time);
            // The timestamp is wrapped in the yellow color string, and the white one then applies
            // to the record data appended after it.
            string color =  edStr.Inst.GetStr("COMMON_YELLOW")  + dt.ToString() + "    " + edStr.Inst.GetStr("COMMON_WHITE") ;
            list.AddItem(createTextListItem(color + kv.Value.data, Color.white));
        }
    }
    private UIListItemContainer createTextListItem(string msg, Color col)
    {
        // Null is passed as the parent. The row is placed in the list only when createList hands
        // it to AddItem.
        UIListItemContainer uIListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        createText(uIListItemContainer.gameObject, new Vector3(-57f, 0f, 0f), msg, col);
        return uIListItemContainer;
    }
    private SpriteText createText(GameObject parent, Vector3 pos, string msg, Color col)
    {
        // Every row's full text, color strings included, is written to the debug log.
        MyDebug.Log(msg);
        return ComUICtrl.CreatText(parent, pos, "text", msg, col, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, this.TextWidth, 0f);
    }
}
