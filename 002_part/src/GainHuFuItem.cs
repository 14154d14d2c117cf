/*
 * Builds the panel shown when a HuFu is gained. The pair's key selects the card's static
 * attributes, and its value is the count gained. CreatCardInfo draws anything only when the key is
 * found. It then builds the title with a sliding caption, calls CreatHuFuShowCard for the art,
 * count, New badge, grade stars and shard texts, and calls CreateEffect for a spinning glow. An
 * unknown key only logs an error and leaves the item empty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GainHuFuItem : UIListItemContainer
{
    Goblin title;

    /// <summary>
    /// “获得”文字
    /// </summary>
    Goblin huoDeWenZi;



    public void CreatCardInfo(KeyValuePair<int,int> pair, Action Return)
    {
        CardOrgAttr cardOrgAttr = null; //得到的
        
        if(GameDataMng.GameInfo.CardAllInfo.TryGetValue(pair.Key, out cardOrgAttr) == true)
        {
            title = Goblin.Create(transform, "GainCardInfo/Title",
              new Vector3(0, 90, 0), gbd_GainCardInfo.Title_GainCard);
            //文字
            huoDeWenZi = Goblin.CreateSimple(title.transform, new Vector3(2.5f, -2f, -1),
               "GainCardInfo/huodehufu", null, GBE_Anchor.MIDDLE_CENTER);
            // MoveFrom slides the caption in from (2.5, 90, 1) to its placed position over half a
            // second.
            iTween.MoveFrom(huoDeWenZi.gameObject, new Vector3(2.5f, 90f, 1f), 0.5f);

            //中间卡牌信息
            CreatHuFuShowCard(cardOrgAttr, pair.Value);

            //那个转转转
            CreateEffect();
        }
        else
        {
            MyDebug.LogError("Wrong HuFu ID : " + pair.Key.ToString());
        }
    }

    void CreatHuFuShowCard(CardOrgAttr cardInfo,int num)
    {
        SEManager.playSE("Audios/huode", false);
        //卡牌
        Goblin art = Goblin.Create(transform, cardInfo.Name,
      new Vector3(0, 28f, -5), gbd_TiaoZhan.wujiang);

        art.SetCellTexture("Cards/" + cardInfo.Image);

        //数字
        ComUICtrl.CreateNumSprite(art.gameObject, new Vector3(14.71537f, -12.9315f, -5), "ImageNum/LevelNum", 40, NumberSprite.Align.Left).SetNumber("x" + num);

        // This stays 0 when the user has no shard entry for this card. The missing key is only
        // logged.
        int shredNum = 0;

        try
        {
            shredNum = GameDataMng.UserInfo.userCardShred[cardInfo.ID];
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("User does not hold this card : " + cardInfo.Name);
        }


        //new
        if (shredNum == num)
        {
            Goblin.CreateSimple(art.transform, new Vector3(-20, 17.44783f, -5f),
                        "GainCardInfo/New", null, GBE_Anchor.MIDDLE_CENTER);
        }

        // The text rows go down from nameY in steps of pingjiY: the description sits at -21.64,
        // the owned count at -29.64 and the required count at -37.64. The owned count gets the
        // green colour tag once it reaches CShred.
        float nameY = -21.63748f;
        float pingjiY = 8f;//评级

        float startX = 0f;



        Goblin.Create(transform, "HuaBian", new Vector3(0f, -24.8752f, -5), gbd_GainCardInfo.MidBG_Treasure);

        //等级
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0f, 0, -1),
              "ZhaoMuUI/hufu_" + cardInfo.Grade, null, GBE_Anchor.MIDDLE_CENTER);
        bg.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        bg.transform.localPosition = new Vector3(-6.29234f, 16.54224f, -10);

        float starListSpace = 10.83393f;
        // Centres the row of stars on x 0. For Grade 3 with spacing 10.83393, starX starts at
        // -10.83393, and the stars land at about -10.83, 0 and 10.83.
        float starX = -(cardInfo.Grade - 1) * starListSpace / 2;

        for (int i = 0; i < cardInfo.Grade; i++)
        {
            Goblin star = Goblin.CreateSimple(transform, new Vector3(starX, -4.758175f, -5f),
                 "comm/Star2", null, GBE_Anchor.MIDDLE_CENTER);

            // Each star pops in from zero scale over one second, and each one starts 0.2 seconds
            // after the one before it.
            iTween.ScaleFrom(star.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1,"delay", 0.2f * i));

            starX += starListSpace;
        }

        //卡名
        ComUICtrl.CreatText(gameObject, new Vector3(0, 3.305893f, -5), "Name",
             cardInfo.Name + edStr.Inst.GetStr("HU_FU"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        //兑换
        ComUICtrl.CreatText(gameObject, new Vector3(startX, nameY , -5), "Desc",
             edStr.Inst.GetStr("DUI_HUAN_DESC"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        //拥有碎片
        ComUICtrl.CreatText(gameObject, new Vector3(startX, nameY - pingjiY, -5), "YongYouShu",
            edStr.Inst.GetStr("YONG_YOU_SHU") + "  " + (shredNum >= cardInfo.CShred ? edStr.Inst.GetStr("COMMON_GREEN") : string.Empty) + shredNum,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        //招换
        ComUICtrl.CreatText(gameObject, new Vector3(startX, nameY - pingjiY * 2, -5), "ZhaoHuanSuoXu",
          edStr.Inst.GetStr("XU_YAO_HUN_PO") + "  " + cardInfo.CShred, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }

    void CreateEffect()
    {
        Goblin g = Goblin.CreateSimple(transform, new Vector3(0, 30, -1), "GainCardInfo/guang", null, GBE_Anchor.MIDDLE_CENTER);
        g.transform.localScale = Vector3.one * 2f;
        // PunchScale shakes the glow's scale for 3 seconds. At the same time, RotateAdd turns it
        // 360 degrees every 3 seconds in an endless linear loop.
        iTween.PunchScale(g.gameObject, new Vector3(10f, 10f, 0), 3);
        iTween.RotateAdd(g.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }

}
