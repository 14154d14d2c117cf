/*
 * Shows the cards from a recruit result as a grid of framed head icons with grade stars and rank
 * balls, plus a blinking button. Start copies the card ids out of recuritInfo.Card. CardList draws
 * each card and remembers the last grade-3 card it sees. The blink action opens a card-gain page
 * for that one card. recuritInfo must be assigned before Start runs.
 */
using System.Collections.Generic;

using UnityEngine;



/// <summary>
/// 招募武将引导
/// </summary>
public class ZhaomuGuide : PageBase
{
    public RecruitItem.RecuritRet recuritInfo;
    /// <summary>
    /// Holds the id of the last grade-3 card found by CardList; it stays 0 if there is none, and
    /// DoBlinkBGBtn still passes that value.
    /// </summary>
    int cardInfo_3;
    void Start()
    {
        List<int> tempCards = new List<int>();

        MyPanelBase MyPanel_card = MyPanelBase.CreatePanel<MyPanelBase>(transform, new Vector3(0, 0, -5));

        foreach (var item in recuritInfo.Card)
        {
            tempCards.Add(item.Value);
        }
        CardList(tempCards);

        ComUICtrl.CreateBlink(gameObject, DoBlinkBGBtn, -60f, -100f);
    }

    // 获得武将列表
    void CardList(List<int> listTemp)
    {
        for (int i = 0; i < listTemp.Count; i++)
        {
            // Each recruited id is used as a key into the user's own cards.
            OneCardInfo ci = GameDataMng.UserInfo.cards[listTemp[i]];
            if (ci.Grade == 3)
            {
                cardInfo_3 = listTemp[i];
            }

            // The frame texture follows the grade, capped at 5; for example, grade 7 uses
            // comm/kuang_5.
            string imageBgPath = "comm/kuang_" + (ci.Grade > 5 ? 5 : ci.Grade);

            // Cells 1 to 5 of the shared template get the frame texture and cell 0 gets the head
            // image before the icon is created.
            GB_Goblin_Info gb = gbd_comm.lv_kuang_0_pur;
            gb.SetCellTexture(imageBgPath, 1);
            gb.SetCellTexture(imageBgPath, 2);
            gb.SetCellTexture(imageBgPath, 3);
            gb.SetCellTexture(imageBgPath, 4);
            gb.SetCellTexture(imageBgPath, 5);
            gb.SetCellTexture("CardHead/" + ci.Image, 0);
            Goblin gb_item;

            //一横排5个，第二个位置偏移量
            if (i < 5)
            {
                // Items 0 to 4 fill the top row at y 55 with x = i*25 - 50 (i=0 gives -50, i=4
                // gives 50); later items go to the row at y 25, and an item at index 10 or beyond
                // keeps going right, so i=10 gives x 75.
                gb_item = Goblin.Create(transform, "OneCard", new Vector3((i * 25 - (5 - 1) * 25 / 2), 55f), gb);
            }
            else
            {
                gb_item = Goblin.Create(transform, "OneCard", new Vector3(((i - 5) * 25 - (5 - 1) * 25 / 2), 25f), gb);
            }
            Goblin.CreateSimple(gb_item.transform, new Vector3(0f, 0f, -0.1f), "ZhaoMuUI/ZhaoMu_Card", null, GBE_Anchor.MiddleCenter);


            gb_item.transform.localScale = new Vector3(0.65f, 0.65f, -1f);

            CreateStarsAndGrade(gb_item.transform, ci);
        }
    }
    void DoBlinkBGBtn()
    {
        List<int> temp = new List<int>();
        temp.Add(cardInfo_3);
        GainCardInfoUI info = CreatePage<GainCardInfoUI>(true);
        info.SetData(GainCardInfoType.Card, temp);
    }
    void Update()
    {
    }

    /// <summary>
    /// 绘制底部 卡牌的品级（等级）
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="cardInfo"></param>
    void CreateStarsAndGrade(Transform parent, OneCardInfo cardInfo)
    {
        float start_x = -12.53709f;
        float dist_x = 4;
        float y = -13;

        //生成花了的星，
        for (int i = 0; i < cardInfo.Grade; i++)
        {
            // Grade stars sit 4 units apart from start_x; for example, grade 3 gives x of about
            // -12.5, -8.5 and -4.5.
            Goblin.CreateSimple(parent, new Vector3(start_x + dist_x * i, y, 1f), "comm/star_Main", null, GBE_Anchor.MiddleCenter);
        }

        //空余星星生成 灰色
        string imageName;
        // Four rank balls are always drawn at y -17: the first ComN use the _2 image and the rest
        // use _1, so ComN 2 gives two of each.
        for (int i = 0; i < 4; i++)
        {
            imageName = "comm/lvup_ball_";
            if (i < cardInfo.ComN)
                imageName += "2";
            else
                imageName += "1";
            Goblin.CreateSimple(parent, new Vector3(start_x + dist_x * i, -17f, 1f), imageName, null, GBE_Anchor.MiddleCenter);
        }
    }
}
