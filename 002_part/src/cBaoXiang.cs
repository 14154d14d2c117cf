/*
 * Opens a reward box. One or more SetData calls fill a bagReward and a completion callback; Start
 * then dims the screen and sorts the reward. Card fragments and cards open their own pages at
 * once, while gold, items and yuanbao are queued, in that order, as display entries. DoBlink shows
 * the head of the queue and removes it. Start calls it once and the tap button calls it again, so
 * each tap shows the next entry. When the queue is empty, the callback runs and the panel destroys
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public class cBaoXiang : MyPanelBase
{
    AsyncTextureSprite texture;
    SpriteText countText;
    bagReward br;
    protected GameObject showPrentObj;
    /// <summary>
    /// Stays 0, so DoBlink always takes the first entry and the list works as a first-in, first-out
    /// queue.
    /// </summary>
    int curNeiRongIndex = 0;
    List<renWuBaoXiangNeiRong> baoXiangNeiRongList = new List<renWuBaoXiangNeiRong>();
    bool canShow = true;
    /// <summary>
    /// Set by every SetData variant, so when several are chained the callback from the last call is
    /// the one that runs.
    /// </summary>
    protected Action action;
    public Action EndAction
    {
        set
        {
            action = value;
        }
    }
    float textY = -79.25f;
    /// <summary>
    /// Caption for the tap button, read when the instance is created. SetText replaces it before
    /// Start.
    /// </summary>
    string text = edStr.Inst.GetStr("DIAN_JI_LING_QU");
    public void SetText(string text, float textY)
    {
        this.text = text;
        this.textY = textY;
    }
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 5), 0.5f);

        // FenXiBr must fill the queue before DoBlink shows its first entry. If the reward has no
        // gold, items or yuanbao, this DoBlink already runs the callback and destroys the panel.
        FenXiBr();
        DoBlink();

        ImageButton image = ComUICtrl.CreateBlinkBase(gameObject, DoBlink, 0, 1, text, new Vector3(1.3f, 1.3f, 1), -100, -55);

        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.LiBao_Page, null, () =>
        {
            // The callback passed to the guide check opens KongKongLiBao on this panel's parent
            // page.
            PageBase.getParentPage(gameObject).CreatePage<KongKongLiBao>(true);
        });
    }

    void CreatNeiRongShow(renWuBaoXiangNeiRong neiRong)
    {
        // Only one entry is on screen at a time, so the previous entry's group is removed first.
        if (showPrentObj != null)
        {
            Destroy(showPrentObj);
        }

        SEManager.playSE("Audios/huode");
        showPrentObj = new GameObject("showPrentObj");
        showPrentObj.transform.parent = transform;
        showPrentObj.transform.localPosition = new Vector3(0, 0, 0);

        Goblin guang = Goblin.CreateSimple(showPrentObj.transform, new Vector3(0, 2.25f, -17), "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
        guang.transform.localScale = Vector3.one * 3.6f;
        guang.transform.localRotation = new Quaternion(30, 0, 0, 0);
        iTween.PunchScale(guang.gameObject, new Vector3(10, 10, 0), 3);
        iTween.RotateAdd(guang.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        // 背景
        Goblin.Create(transform, "Msg/bg_tip", new Vector3(0, -20, -18), gbd_Msg.bg_tip);

        // Items get a framed multi-cell sprite: cell 0 holds the item image and cells 1 to 5 the
        // same frame texture. Other types use a single async texture. Both grow from 0.2 to 1.7
        // scale over 1.5 s.
        if (neiRong.type == baoXiaoNeiRongType.DaoJu)
        {
            Goblin tex = Goblin.Create(showPrentObj.transform, neiRong.texturePath, new Vector3(0, 6, -25), gbd_comm.lv_kuang_0_pur);
            tex.transform.localScale = Vector3.one * 0.2f;
            tex.SetCellTexture(neiRong.texturePath, 0, 0);
            string path = "comm/kuang_4";
            tex.SetCellTexture(path, 1, 0);
            tex.SetCellTexture(path, 2, 0);
            tex.SetCellTexture(path, 3, 0);
            tex.SetCellTexture(path, 4, 0);
            tex.SetCellTexture(path, 5, 0);
            iTween.ScaleTo(tex.gameObject, new Vector3(1.7f, 1.7f, 1), 1.5f);
        }
        else
        {
            AsyncTextureSprite tex = ComUICtrl.CreateAsyncTextureSprite(showPrentObj, new Vector3(0, 6, -25), neiRong.texturePath);

            tex.transform.localScale = Vector3.one * 0.2f;
            iTween.ScaleTo(tex.gameObject, new Vector3(1.7f, 1.7f, 1), 1.5f);
        }

        //名称
        ComUICtrl.CreatText(showPrentObj, new Vector3(0, -20, -25), "name", neiRong.name + "  " + neiRong.count, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
    }

    public void DoBlink()
    {
        // canShow is set just before it is tested, so an entry is shown whenever one remains.
        // Example: with [gold, item, yuanbao], Start shows gold, the first tap shows the item, the
        // second shows yuanbao, and the third runs the callback and closes the panel.
        canShow = true;
        if (curNeiRongIndex < baoXiangNeiRongList.Count)
        {
            if (canShow)
            {
                CreatNeiRongShow(baoXiangNeiRongList[curNeiRongIndex]);
                baoXiangNeiRongList.Remove(baoXiangNeiRongList[curNeiRongIndex]);
                canShow = false;
            }
        }
        else
        {
            if (action != null)
            {
                action();
            }

            DestroySelf();
        }
    }

    public void FenXiBr()
    {
        if (br.CShred != null)
        {
            // All card fragments go to one info page, which destroys itself through its callback.
            var g = PagesRoot.CreatePage<GainCardInfoUI>(false);
            g.SetData(br.CShred, () =>
            {
                Destroy(g.gameObject);
            });
        }
        if (br.Card != null)
        {
            foreach (var item in br.Card)
            {
                CardOrgAttr cInfo = GameDataMng.GameInfo.CardAllInfo[item.Key];
                // One page per copy: an entry {card: 2} opens two pages, each listing that card's
                // ID once. g is declared inside the loop, so each callback destroys its own page.
                for (int i = 0; i < item.Value; i++)
                {
                    var list = new List<int>();
                    list.Add(cInfo.ID);

                    GainCardInfoUI g = PagesRoot.CreatePage<GainCardInfoUI>(false);
                    g.SetData(GainCardInfoType.OrgCard, list, () =>
                    {
                        Destroy(g.gameObject);
                    });
                }
            }
        }
        if (br.Gold > 0)
        {
            baoXiangNeiRongList.Add(new renWuBaoXiangNeiRong()
            {
                texturePath = "CommonBg/YuanBaoSliver",
                name = edStr.Inst.GetStr("TONG_QIAN"),
                count = br.Gold.ToString(),
                type = baoXiaoNeiRongType.tongQian,
            });
        }
        if (br.Item != null)
        {
            foreach (var item in br.Item)
            {
                baoXiangNeiRongList.Add(new renWuBaoXiangNeiRong()
                {
                    texturePath = "DaoJu/" + GameDataMng.GameInfo.Item[item.Key].Image,
                    name = GameDataMng.GameInfo.Item[item.Key].Name,
                    count = "x" + item.Value,
                    type = baoXiaoNeiRongType.DaoJu,
                });

            }
        }
        if (br.YuanBao > 0)
        {
            baoXiangNeiRongList.Add(new renWuBaoXiangNeiRong()
            {
                texturePath = "DaoJu/YuanBao",
                name = edStr.Inst.GetStr("YUAN_BAO"),
                count = br.YuanBao.ToString(),
                type = baoXiaoNeiRongType.yuanBao,
            });
        }

    }

    public void SetDataYuanBao(int yuanBao, Action action = null)
    {
        // Each partial setter creates the reward on first use, so several can be combined to build
        // one reward.
        if (br == null)
        {
            br = new bagReward();
        }
        br.YuanBao = yuanBao;
        this.action = action;
    }

    public void SetDataGold(int gold, Action action = null)
    {
        if (br == null)
        {
            br = new bagReward();
        }
        br.Gold = gold;
        this.action = action;
    }

    public void SetDataItem(Dictionary<int, int> item, Action action = null)
    {
        if (br == null)
        {
            br = new bagReward();
        }
        br.Item = item;
        this.action = action;
    }

    public void SetDataCard(Dictionary<int, int> card, Action action = null)
    {
        if (br == null)
        {
            br = new bagReward();
        }
        br.Card = card;
        this.action = action;
    }

    public void SetDataCShred(Dictionary<int, int> cShred, Action action = null)
    {
        if (br == null)
        {
            br = new bagReward();
        }
        br.CShred = cShred;
        this.action = action;
    }

    public void SetData(bagReward br, Action action = null)
    {
        MyDebug.Log(br + "br");
        // Replaces any reward already built by the partial setters.
        this.br = br;
        this.action = action;
    }

    void jm()
    {
        PageBase.getParentPage(gameObject).CreatePage<KongKongLiBao>(true);
    }
}

public class cBaoXiangDaoJuItem : DaoJuNode
{
    public override void Start2()
    {
        base.Start2();
    }
}
