/*
 * Shows a chest item the player has just received and lets them open it now or leave it in the
 * bag. SetData must run before Start, since Start reads the item's image and name from itemInfo.
 * Opening first checks that the user holds at least one of the matching key item, then asks the
 * server to open one chest and shows a reward panel for each returned entry. The key-shortage
 * branch and the bag button end at once by invoking next, the continuation given to SetData, and
 * destroying this panel.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

class BaoXiangPanel : MyPanelBase
{
    OneItemInfo itemInfo;
    Action next;
    public void SetData(int id, Action next)
    {
        // An id missing from the item table makes the lookup throw KeyNotFoundException; it is
        // caught and logged, and neither field is assigned.
        try
        {
            this.itemInfo = GameDataMng.GameInfo.Item[id];
            this.next = next;
        }
        catch(KeyNotFoundException)
        {
            MyDebug.LogError("Wrong item ID : " + id);
        }
    }
    
    void Start()
    {
        Goblin g = Goblin.Create(transform, "kuang", new Vector3(0f, 26.74248f, -1f), gbd_RenWu.baoxiang);
        Goblin zi = Goblin.Create(g.transform, "zi", new Vector3(0f, 36.28638f, -1f), gbd_GainCardInfo.HuoDe);
        zi.SetCellTexture("GainCardInfo/gong", 0, 0);
        zi.SetCellTexture("GainCardInfo/xi", 1, 0);
        zi.SetCellTexture("GainCardInfo/txt_huo", 2, 0);
        zi.SetCellTexture("GainCardInfo/txt_de", 3, 0);
        var bao = Goblin.CreateSimple(g.transform, new Vector3(0f, 11.30367f, -1f), "DaoJu/" + itemInfo.Image);
        bao.transform.localScale = new Vector3(1.417842f, 1.417842f, 1);
        ComUICtrl.CreatText(g.gameObject, new Vector3(0f, -6.485703f, -1f), "baoxiang", itemInfo.Name + "x1", Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, width: 100.0f);
        ComUICtrl.CreateTexButton(g.gameObject, new Vector3(-25f, -30f, -1f), OpenCallback, edStr.Inst.GetStr("KAI_QI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateTexButton(g.gameObject, new Vector3(25f, -30f, -1f), ToBagCallBack, edStr.Inst.GetStr("FANG_RU_BEI_BAO"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center);
    }

    void OpenCallback()
    {
        // DaoJuMatchDic maps the chest's ID to the ID of the item needed to open it; that item's
        // count in userItem must be above zero.
        DaoJuID ItemID = DaoJuNode.DaoJuMatchDic[(DaoJuID)itemInfo.ID];
        if(GameDataMng.UserInfo.userItem.ContainsKey((int)ItemID)
            && GameDataMng.UserInfo.userItem[(int)ItemID] > 0)
        {
            WebRequestHelper.OpenBaoXiang(GameDataMng.UserInfo.ID, itemInfo.ID, 1, msg =>
            {
                // The reply's UpdateMsg holds the rewards keyed by int; each one gets its own
                // cBaoXiang panel, and closing that panel destroys this one and then runs next.
                var rewardList = GameDataMng.JsonToObject<Dictionary<int, bagReward>>(msg["UpdateMsg"]);
                foreach(KeyValuePair<int,bagReward> kvp in rewardList)
                {
                    var rewardPanel = MyPanelBase.CreatePanel<cBaoXiang>(base.transform, new UnityEngine.Vector3(0, 0, -365f));
                    rewardPanel.SetData(kvp.Value, () =>
                    {
                        DestroySelf();
                        next();
                    });
                }
                
            });
        }
        else
        {
            // The key-shortage text and the put-in-bag text, already formatted with the chest
            // name, are joined, and the outer format then fills in the key item's name.
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50,0), null).SetData(
                string.Format(edStr.Inst.GetStr("REN_WU_YAO_SHI_BU_ZU") + "\n" + string.Format(edStr.Inst.GetStr("TI_SHI_FANG_RU_BEI_BAO"), itemInfo.Name), GameDataMng.GameInfo.Item[(int)ItemID].Name), 2.5f);
            next();
            DestroySelf();
        }
    }

    void ToBagCallBack()
    {
        // Sends no request; only the tip is shown before the flow continues.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(string.Format( edStr.Inst.GetStr("TI_SHI_FANG_RU_BEI_BAO"), itemInfo.Name), 2.5f);
        next();
        DestroySelf();
    }
}
