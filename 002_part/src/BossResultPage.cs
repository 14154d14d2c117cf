/*
 * Shows the contents of one bag reward from GameInfo.BagReward as a preview or claim page. Start
 * splits the reward's items into TianFu-type entries (upper row) and all other items (lower row),
 * shows gold and experience on a banner, and adds a return button that destroys the page. init
 * must run before Start, because Start reads bagRewardID; without it the ID stays 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BossResultPage : PageBase
{
    #region 属性
    /// <summary>
    /// Chooses only the heading text, preview or claim.
    /// </summary>
    private bool IsYuLan;
    /// <summary>
    /// Key into GameInfo.BagReward, read once in Start.
    /// </summary>
    private int bagRewardID;
    #endregion

    #region 重载
    public override string BG_Name
    {
        get
        {
            // Uses the help background art for this page.
            return "Help/HelpBG";
        }
    }

    public override int BG_Top_Y
    {
        get
        {
            // The background top is the main top edge.
            return MAIN_TOP;
        }
    }
    #endregion

    #region //赋值

    public void init(bool IsYuLan, int bagRewardID)
    {
        this.IsYuLan = IsYuLan;
        this.bagRewardID = bagRewardID;
    }
    #endregion
    #region
    //控制开始
    public override void Start()
    {
        base.Start();
        Dictionary<int, int> Skills = new Dictionary<int, int>();
        Dictionary<int, int> Items = new Dictionary<int, int>();
        bagReward onebagReward = GameDataMng.GameInfo.BagReward[bagRewardID];
        // A reward with no items still draws both rows, empty.
        if (onebagReward.Item != null)
        {
            foreach (var item in onebagReward.Item)
            {
                // The item table decides the row: TianFu items go into the upper row, everything
                // else into the lower row.
                if (GameDataMng.GameInfo.Item[item.Key].Type == ItemType.TianFu)
                {
                    Skills.Add(item.Key, item.Value);
                }
                else
                {
                    Items.Add(item.Key, item.Value);
                }
            }
        }
        // A dark backdrop, pushed 50 units back on z so that it stays behind the page content.
        ImageButton button = ComUICtrl.CreatBlackNoBottom(gameObject, 1f);
        button.transform.localPosition += new Vector3(0, 0, 50);
        // 背景
        Goblin labelBg = Goblin.Create(transform, "CommonBg/biaoti_bg", new Vector3(0, -43, -2), gbd_CommonBg.biaoti_bg);
        // Gold and experience share one line, joined by single spaces.
        ComUICtrl.CreatText(labelBg.gameObject, new Vector3(0, 0, -1f * 0.1f), "huodeTongQian", 
            edStr.Inst.GetStr("HUO_DE_TONG_QIAN_TIAO_ZHAN") + " " + onebagReward.Gold + " " + edStr.Inst.GetStr("FIGHTRESULT_GAINEXP") + " " + onebagReward.Exp, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Mid_Center, SpriteText.Alignment_Type.Center, 100, 0);

        // 提示
        ComUICtrl.CreatText(gameObject, new Vector3(0, 94.7f), "Title", IsYuLan ? edStr.Inst.GetStr("TIAOZHAN_YULAN") : edStr.Inst.GetStr("TIAOZHAN_LINGQU"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 100, 0);

        Goblin labelBg2 = Goblin.Create(transform, "CommonBg/biaoti_bg", new Vector3(0, 87, -5), gbd_CommonBg.biaoti_bg);
        ComUICtrl.CreatText(labelBg2.gameObject, Vector3.back * 1f, "ShuoMing", 
            edStr.Inst.GetStr("TIAOZHAN_HUODEZHAOMULING"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Mid_Center, SpriteText.Alignment_Type.Center, 100, 0);
        ComUICtrl.CreatText(labelBg2.gameObject, Vector3.down * 8f, "ShuoMing",
            edStr.Inst.GetStr("TIAOZHAN_WUHUNSHUOMING"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Mid_Center, SpriteText.Alignment_Type.Center, 100, 0);
        // Row y values are given relative to the page, not to the banner: 60 for skills and -4 for
        // items.
        createItems(Skills, 60);
        Goblin.CreateSimple(labelBg2.transform, Vector3.down * 60, "CommonBg/tanchukuang_bg_03b", null, GBE_Anchor.Mid_Center);

        Goblin labelBg1 = Goblin.Create(transform, "CommonBg/biaoti_bg", new Vector3(0, 17, -5), gbd_CommonBg.biaoti_bg);
        ComUICtrl.CreatText(labelBg1.gameObject, Vector3.back * 1f, "ShuoMing", 
            edStr.Inst.GetStr("TIAOZHAN_HUODEDAOJU"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Mid_Center, SpriteText.Alignment_Type.Center, 100, 0);
        // The item row sits under the second banner at y 17.
        createItems(Items, -4);
        
        // 按键
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -65, -1), "CommonBtnUI/bigbotton", DestroySelf, edStr.Inst.GetStr("FAN_HUI"));
    }
    /// <summary>
    /// Centres the icons 40 units apart in integer maths, x = -40 * (count - 1) / 2 + 40 * cnt;
    /// three items give -40, 0 and 40, and four give -60, -20, 20 and 60.
    /// </summary>
    private void createItems(Dictionary<int, int> items, float posY)
    {
        int offset = 40;
        int cnt = 0;
        foreach (var item in items)
        {
            OneItemInfo oneItemInfo = GameDataMng.GameInfo.Item[item.Key];
            MyPanelBase panelByIndex = MyPanelBase.CreatePanel<MyPanelBase>(transform, new Vector3(-offset * (items.Count - 1) / 2 + offset * cnt, posY, -5));
            panelByIndex.name = "OneItem";
            Goblin SkillBG = Goblin.Create(panelByIndex.transform, "DaoJu/SkillBG", new Vector3(0, 0, 0), gbd_DaoJU.SkillBG);
            Goblin SkillImage = Goblin.CreateSimple(panelByIndex.transform, new Vector3(0, 0, 0) + Vector3.back * 1f, "DaoJu/" + oneItemInfo.Image, null, GBE_Anchor.Mid_Center);
            ComUICtrl.CreatText(panelByIndex.gameObject, Vector3.down * 22, "ItemName", oneItemInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Mid_Center, SpriteText.Alignment_Type.Center, 100, 0);
            // The count appears at the icon's lower right as "X" followed by the value.
            ComUICtrl.CreatText(panelByIndex.gameObject, new Vector3(9.5f, -12.3f, -2), "ItemNameValue", "X" + item.Value, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Mid_Center, SpriteText.Alignment_Type.Center, 100, 0);
            cnt++;
        }
    }
    #endregion
}
