/*
 * Builds the panel shown when a treasure shard is gained. CreatTreasureInfo draws the title with a
 * sliding caption, the shard's name, and a line naming the boss its set summons (from ZhaoHuanBoss
 * by TID). It then decides the New badge and calls CreatTreasureShowCard for the art and glow,
 * then CreatTreasureScrapList for the whole shard set. The set is drawn as a numbered row, with
 * shards the user lacks tinted grey. Two buttons follow: one opens the summon-boss challenge panel
 * and is enabled only when every shard of the set is held, and the other runs the Return callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GainTreasureItem : UIListItemContainer
{
    Goblin Title;

    AsyncTextureSprite TopBG;

    Goblin MidBG;

    AsyncTextureSprite NameBG;

    Goblin Huode;

    public void CreatTreasureInfo(OneTreasureScrap oneTreasureScrap, Action Return)
    {
        Title = Goblin.Create(transform, "GainCardInfo/Title_GainCard",
       new Vector3(0, 90, 0), gbd_GainCardInfo.Title_GainCard);

        //文字
        Huode = Goblin.Create(Title.transform, "GainCardInfo/txt",
             new Vector3(2.5f, -2f, -1), gbd_GainCardInfo.HuoDe);
        Huode.SetCellTexture("GainCardInfo/Bao_bao", 2);
        Huode.SetCellTexture("GainCardInfo/Bao_wu", 3);
        // The caption slides in from (2.5, 90, -5) over half a second.
        iTween.MoveFrom(Huode.gameObject, new Vector3(2.5f, 90f, -5f), 0.5f);


        //底下的字
        ComUICtrl.CreatText(gameObject, new Vector3(0, 7.9f, -5), "BaoWuName",
            oneTreasureScrap.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            ComUICtrl.CreatText(gameObject, new Vector3(0, -41.03873f, -5), "TreasureScrapNameValue",
                string.Format(edStr.Inst.GetStr("JI_QI_HOU_KE_ZHAO_HUAN"),GameDataMng.GameInfo.ZhaoHuanBoss[oneTreasureScrap.TID].TName), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        MidBG = Goblin.Create(transform, "GainCardInfo/MidBG_Treasure",
         new Vector3(0, -12f , -2), gbd_GainCardInfo.MidBG_Treasure);

        treasureScrapInfo myTreasureInfo;

        //判断是不是新的
        if (GameDataMng.UserInfo.treasureScrap.TryGetValue(oneTreasureScrap.ID, out myTreasureInfo))
        {
            // The badge shows when the user holds 0 or 1 of this shard, or has no entry for it at
            // all (the else branch), so a first pickup is marked as new.
            if (myTreasureInfo.Amount == 0 || myTreasureInfo.Amount == 1)
            {
                //New
                Goblin.CreateSimple(transform, new Vector3(-20, 34 + 16f, -10), "GainCardInfo/New", null,
                    GBE_Anchor.MIDDLE_CENTER);
            }
        }
        else
        {
            Goblin.CreateSimple(transform, new Vector3(-20, 34 + 16f, -10), "GainCardInfo/New", null,
                   GBE_Anchor.MIDDLE_CENTER);
        }

        CreatTreasureShowCard(oneTreasureScrap);

        CreatTreasureScrapList(oneTreasureScrap, Return);
    }

    void CreatTreasureScrapList(OneTreasureScrap treasureScrapInfo,Action returnCallBack)
    {
        // These are the shard IDs of the set that shares this shard's TID. Each one is looked up
        // in GameInfo.TreasureScrap below.
        List<int> treasureScrapIDList = GameInfoHelp.getTreasureScrap(treasureScrapInfo.TID);

        float startX = -50;

        // Centres the row for up to six shards spaced 20 apart: startX is -10*(n-1), so 3 shards
        // sit at -20, 0 and 20. An empty list or more than six shards keeps the -50 start.
        switch (treasureScrapIDList.Count)
        {
            case 1:
                startX = 0;
                break;
            case 2:
                startX = -10;
                break;
            case 3:
                startX = -20;
                break;
            case 4:
                startX = -30;
                break;
            case 5:
                startX = -40;
                break;
            case 6:
                startX = -50;
                break;
            default:
                break;
        }

        // Counts the shards whose Amount is above zero. Below, this is compared with the list size
        // to enable the summon button.
        int myOwnNum = 0;

        int index = 1;

        foreach (int scrapID in treasureScrapIDList)
        {
            if(GameDataMng.UserInfo.treasureScrap.ContainsKey(scrapID) && GameDataMng.UserInfo.treasureScrap[scrapID].Amount > 0)
            {
                //开放
                SetTreasureTexture(GameDataMng.GameInfo.TreasureScrap[scrapID].Name, GameDataMng.GameInfo.TreasureScrap[scrapID].Image, new Vector3(startX, -12f, -5f), Color.white, GameDataMng.UserInfo.treasureScrap[scrapID].Amount);
                myOwnNum++;
            }
            else
            {
                //如果没有
                SetTreasureTexture(GameDataMng.GameInfo.TreasureScrap[scrapID].Name, GameDataMng.GameInfo.TreasureScrap[scrapID].Image, new Vector3(startX, -12f, -5f), Color.grey, 0);
            }

            // Labels are numbered from 1 in list order and placed just below each icon.
            ComUICtrl.CreatText(gameObject, new Vector3(startX + 1.15f, -24, -6), "Treasure",
                edStr.Inst.GetStr("WU_HUN") + index, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Top_Center, SpriteText.Alignment_Type.Left);

            startX += 20f;

            index++;
        }

        TexButton next = ComUICtrl.CreateTexButton(gameObject, new Vector3(-25f, -54.43741f, -5f), () =>
        {
            MainMenuMeths.Inst.SetBtnTiaozhan(TiaoZhanPanel.ZhaoHuanBoss);
        }, edStr.Inst.GetStr("ZHAO_HUAN_JUN_TUAN"), "CommonBtnUI/tex_button");




        // When Level + 1 is below OpenChibizhizhan, the button is greyed and its action is
        // replaced by a tip naming the required level. With OpenChibizhizhan at 20, a level-18
        // user (19 < 20) gets the tip, while a level-19 user (20 < 20 is false) keeps the action.
        if (GameDataMng.UserInfo.Level + 1 < GameDataMng.GameInfo.OpenChibizhizhan)
        {
            //未解锁
            next.SetGray();
            next.ButtonCallBack = () =>
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f), null).SetData(
                     String.Format(edStr.Inst.GetStr("MainMenu_ZhanYiWeiJieSuo"), GameDataMng.GameInfo.OpenChibizhizhan),
                     2.5f);
            };
        }

        // This runs after the lock check, so it decides enablement either way. A locked button
        // with all shards held is enabled but shows the tip.
        if (myOwnNum == treasureScrapIDList.Count)
        {
                next.controlIsEnabled = true;
        }
        else
            next.controlIsEnabled = false;

        ComUICtrl.CreateTexButton(gameObject, new Vector3(25f, -54.43741f, -5f), () =>
         {
             returnCallBack();
         }, edStr.Inst.GetStr("JI_XU_REN_WU"), "CommonBtnUI/tex_button");
    }

    /// <summary>
    /// Places one shard icon. The image and tint go to cell 1 of the SuiPianObj layout, and a
    /// yellow-tagged "x" count goes at its lower right. Shards that are not held are passed in grey
    /// with a count of 0.
    /// </summary>
    void SetTreasureTexture(string treasureName, string _imageName, Vector3 Pos, Color TreasureTexColor, int treasureNum = 0)
    {
        Goblin treasureScrapMC = Goblin.Create(transform, "NewTreasureSelectUI/Treasure",
                  new Vector3(0, 0, -5), gbd_TiaoZhan.SuiPianObj);
        treasureScrapMC.SetCellTexture("Treasure/" + _imageName, 1);
        treasureScrapMC.SetCellColor(TreasureTexColor, 1);
        treasureScrapMC.transform.localPosition = Pos;
        treasureScrapMC.transform.localScale = Vector3.one;
        ComUICtrl.CreatText(treasureScrapMC.gameObject, new Vector3(9, -10, -1), "treasureNum",
             edStr.Inst.GetStr("COMMON_YELLOW") + "x" + treasureNum, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Bottom_Right, SpriteText.Alignment_Type.Left);
    }

    void CreatTreasureShowCard( OneTreasureScrap oneTreasureScrap)
    {
        //宝物碎片
        Goblin art = Goblin.Create(transform, "Treasure",
             new Vector3(0, 35.70334f, -6), gbd_NewTreasureSelectUI.Treasure);

        //效果
        Goblin g = Goblin.CreateSimple(transform, new Vector3(0, 35f, -1), "GainCardInfo/guang", null, GBE_Anchor.MIDDLE_CENTER);
        g.transform.localScale = Vector3.one * 2f;
        // The glow pops by punching its scale for 3 seconds. Unlike the HuFu panel, it is not
        // rotated here.
        iTween.PunchScale(g.gameObject, new Vector3(10f, 10f, 0), 3);

        SEManager.playSE("Audios/huode", false);

        string texturePath = "Treasure/" + oneTreasureScrap.Image;

        art.SetCellTexture(texturePath, 1);
    }
}
