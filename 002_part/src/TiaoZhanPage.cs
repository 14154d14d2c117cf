/*
 * Hosts the challenge screen and swaps its sub-panels in place. Start picks the first panel from
 * the requested start panel or, for Home, from the boss status. SelectPanel builds each panel
 * under a fresh root object. Sub-panels get a callback that re-enters SelectPanel, so navigation
 * between views runs through this page.
 */
using UnityEngine;
using System;

internal class TiaoZhanPage : PageBase
{
    GameObject TabPanelsRoot;

    TiaoZhanPanel startPanel = TiaoZhanPanel.Home;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public void init(TiaoZhanPanel startPanel)
    {
        this.startPanel = startPanel;
    }

    override public void Start()
    {
        base.Start();

        BossStatus status = GameDataMng.UserInfo.bossData.getBossStatus();
        // An explicit start panel takes priority. With Home, Loss shows home plus an escape tip,
        // NoBoss shows home, and any other status goes straight to the boss fight.
        if (TiaoZhanPanel.Home != startPanel)
        {
            SelectPanel(startPanel);
        }
        else if (BossStatus.Loss == status)
        {
            SelectPanel(TiaoZhanPanel.Home);
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50), null).SetData(edStr.Inst.GetStr("BOSS_TAO_PAO"), 2.5f);
        }
        else if (BossStatus.NoBoss == status)
        {
            SelectPanel(TiaoZhanPanel.Home);
        }
        else
        {
            SelectPanel(TiaoZhanPanel.Tiaozhan);
        }
    }

    void CreateTabPanelsRoot()
    {
        // Destroying the old root removes the previous sub-panel; Unity delays the destruction to
        // the end of the frame, so both roots exist briefly.
        if (TabPanelsRoot != null)
        {
            GameObject.Destroy(TabPanelsRoot);
        }
        TabPanelsRoot = new GameObject("TabPanelsRoot");
        TabPanelsRoot.transform.parent = transform;
        TabPanelsRoot.transform.localPosition = new Vector3(0f, 0f, 10f);
        TabPanelsRoot.transform.localRotation = Quaternion.identity;
        TabPanelsRoot.transform.localScale = Vector3.one;
    }

    public void SelectPanel(TiaoZhanPanel panelType)
    {
        CreateTabPanelsRoot();

        // 回调函数
        Action<TiaoZhanPanel> selectAction = x => { SelectPanel(x); };

        switch (panelType)
        {
            case TiaoZhanPanel.Home:
                {
                    // 挑战panle
                    MyPanelBase.CreatePanel<TiaoZhanHomePanel>(TabPanelsRoot.transform, Vector3.zero)
                        .init(selectAction);
                }
                break;

            case TiaoZhanPanel.Tiaozhan:
                {
                    // Runs before the fight panel is created, so the card data already carries the
                    // boss image.
                    setBossImage();
                    // 挑战boss
                    MyPanelBase.CreatePanel<CurTiaoZhanPanel>(TabPanelsRoot.transform, Vector3.zero)
                        .Init(() => { SelectPanel(TiaoZhanPanel.Home); });
                }
                break;

            case TiaoZhanPanel.XiangKeWuJiang:
                {
                    // SE卡展示
                    MyPanelBase.CreatePanel<XiangKeWuJiangPanel>(TabPanelsRoot.transform, Vector3.zero)
                    .Init(selectAction);
                }
                break;

            case TiaoZhanPanel.ZhaoHuanBoss:
                {
                    // 召唤boss，本期所有boss
                    MyPanelBase.CreatePanel<ZhaoHuanBossPanel>(TabPanelsRoot.transform, Vector3.zero)
                     .Init(selectAction);
                }
                break;
            case TiaoZhanPanel.DailyRank:
                {
                    // The ranking panel appears only after the response arrives; the callback
                    // reads TabPanelsRoot when it fires and uses whichever root is current then.
                    WebRequestHelper.DailyRank(msg =>
                    {
                        DailyRankInfo dailyRankInfo = GameDataMng.JsonToObject<DailyRankInfo>(msg);
                        MyPanelBase.CreatePanel<DailyRankPanel>(TabPanelsRoot.transform, Vector3.zero)
                        .Init(dailyRankInfo, () => { selectAction(TiaoZhanPanel.Home); });

                    });
                }
                break;
            case TiaoZhanPanel.SeasonRank:
                {
                    MyPanelBase.CreatePanel<BossRankPage>(TabPanelsRoot.transform, Vector3.zero)
                        .Init(() => { selectAction(TiaoZhanPanel.Home); });
                }
                break;
            // Values not listed here hit the assertion and leave the new root empty.
            default:
                MyDebug.Assert(false, "Assert error!");
                break;
        }
    }

    /// <summary>
    /// Overwrites the Image of the shared card entry for the boss's card id, so later readers of
    /// that card see the boss image.
    /// </summary>
    void setBossImage()
    {
        BossInfo bossInfo = GameDataMng.UserInfo.bossData;
        CardOrgAttr cardInfo = GameDataMng.GameInfo.CardAllInfo[bossInfo.cardId];
        cardInfo.Image = bossInfo.image;
    }
}
