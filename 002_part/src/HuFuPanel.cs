/*
 * Lists the player's HuFu shard holdings two per row, with ready-to-exchange cards first. SetData
 * gives the vertical range and scroll offset before Start builds the list. When a row reports a
 * successful exchange, requestAction opens the animation page and rebuilds the whole list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using GameLogic;

internal class HuFuPanel : MyPanelBase
{
    UIScrollList scrollList;
    float start, end;
    float scrollTo = 0;
    public void SetData(float start, float end, float scrollTo = 0)
    {
        this.start = start;
        this.end = end;
        this.scrollTo = scrollTo;
    }
    public override void Start()
    {
        base.Start();

        scrollList = PageBase.getParentPage(this.gameObject).CreatScrolList(start, end, "list", 140f);
        scrollList.transform.parent = this.transform;

        CreatShredItemList();

        CreateFilterBtn();
        CreatPageBG();
    }

    void CreatPageBG()
    {
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, 17f, 3f), gbd_CommonBg.chose_BG);
    }

    void CreatShredItemList()
    {
        scrollList.ClearList(true);
        // Pairs each shard card ID's definition from CardAllInfo with the count the player holds.
        List<KeyValuePair<CardOrgAttr, int>> list = new List<KeyValuePair<CardOrgAttr, int>>();
        foreach (var item in GameDataMng.UserInfo.userCardShred)
        {
            list.Add(new KeyValuePair<CardOrgAttr, int>(GameDataMng.GameInfo.CardAllInfo[item.Key], item.Value));
        }
        // Comparison is a consistent ordering: equal pairs return 0. The intent is
        // to put exchangeable entries (count >= CShred) ahead of short ones.
        list.Sort((cardInfo_1, cardInfo_2) =>
            {
                bool ready_1 = cardInfo_1.Value >= cardInfo_1.Key.CShred;
                bool ready_2 = cardInfo_2.Value >= cardInfo_2.Key.CShred;
                return ready_2.CompareTo(ready_1);
            });

        // i also advances inside the body, so each pass takes two entries. Five entries give rows
        // (0,1), (2,3) and (4) alone; the break ends the loop after that single-entry row.
        for (int i = 0; i < list.Count; i++)
        {
            HuFuNode node = ComUICtrl.CreateComponent<HuFuNode>(this.transform, Vector3.zero);
            var one_Left = list[i++];
            if (i < list.Count)
            {
                var one_Right = list[i];
                node.SetData(requestAction, one_Left.Key, one_Left.Value, one_Right.Key, one_Right.Value);
            }
            else
            {
                node.SetData(requestAction, one_Left.Key, one_Left.Value);
                scrollList.AddItem(node.gameObject);
                break;
            }
            scrollList.AddItem(node.gameObject);
        }
        scrollList.ScrollListTo(scrollTo);
    }

    void CreateFilterBtn()
    {
        ComUICtrl.CreateTexButton(gameObject, new Vector3(35, 63.63433f, -290f), () => { PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Item); },
            edStr.Inst.GetStr("JIN_RU_SHANG_DIAN"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }
    void DoShaiXuanBtn(Action callBack)
    {
    }

    /// <summary>
    /// Rebuilding rereads userCardShred, so the rows show whatever counts the user data holds at
    /// that point.
    /// </summary>
    void requestAction(CardOrgAttr cardInfo)
    {
        PageBase.getParentPage(this.gameObject).CreatePage<HuFuHeChengAnimationPage>(false).SetData(cardInfo);
        CreatShredItemList();
    }

}
