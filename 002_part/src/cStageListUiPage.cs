/*
 * Stage selection page for one big map, whose ID must be set through setBigMapID before Start.
 * Start lays out a vertical scroll list, one state button per mid map (open or disabled) and an
 * image button that calls MainMenuMeths.Inst.SetBtnMainNeiZheng, then selects the current mid map.
 * Selecting a mid map lights its button and rebuilds the list with that mid map's stages. Open mid
 * maps with a cleared boss and no imperfect recorded stage get an OK icon that can claim energy
 * through a web request. BtnArr, CurMidMpaID and pastStageID are shared between these steps, so
 * CreatMidCrossBtn must run before SetCurSelectMidStageID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡选择UI页
/// </summary>
public class cStageListUiPage : PageBase
{
    // 按钮状态
    private enum btnState
    {
        /// <summary>
        /// These values double as button state indexes passed to SetButtonState and compared with
        /// getState.
        /// </summary>
        normal = 1,
        notEnabled = 2,
        light = 4,
    }

    private bool isFromBossList = false;
    private UIScrollList scrollList;

    //获取大地图ID
    private int bigMapID = -1;

    //当前按下的中地图按钮
    private int CurMidMpaID = -1;

    //过去通关的最后一个小关
    private int pastStageID = -1;

    //过去通关的最后一个小关所在的中地图已开放
    private bool isPast;

    //地图按钮
    private Dictionary<int, StateButton> BtnArr = new Dictionary<int, StateButton>();

    //继续新手向导的标识
    private bool drawGuideArrow;

    public cStageListUiPage()
    {
    }

    public override void Start()
    {
        base.Start();

        // 地图列表
        float top = 52f;
        // The list spans from y 52 down to the bottom bar converted to local units; its centre is
        // the midpoint and its height is top minus bottom.
        float bottom = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
        scrollList = CreatScrolList(new Vector3(0.0f, (top + bottom) / 2f, -50f), "list", new Vector2(135f, (top - bottom)), true, UIScrollList.ORIENTATION.VERTICAL, 0.0f);

        // 按地区
        CreatMidCrossBtn();

        ComUICtrl.CreateImageButton(gameObject, new Vector3(-51.58844f, 63.78451f, -300f), "RenWu/daditu", delegate
        {
            MainMenuMeths.isFirstChuangGuan = true;
            MainMenuMeths.Inst.SetBtnMainNeiZheng();
        });

        // CreatMidCrossBtn must have picked an open mid map, otherwise CurMidMpaID is still -1.
        MyDebug.Assert(CurMidMpaID >= 0, "Assert error!");
        SetCurSelectMidStageID(CurMidMpaID);
    }

    /// <summary>
    /// 设置大地图ID
    /// </summary>
    /// <param name="bigMapID">大地图ID</param>
    public void setBigMapID(int bigMapID)
    {
        this.bigMapID = bigMapID;
    }

    /// <summary>
    /// 设置大地图ID，以及是否从boss界面进入
    /// </summary>
    public void setBigMapID(int bigMapID, bool isFromBossList)
    {
        this.bigMapID = bigMapID;
        this.isFromBossList = isFromBossList;
    }

    /// <summary>
    /// 创建地图按钮
    /// </summary>
    private void CreatMidCrossBtn()
    {
        float buttonLeftPosX = -28.542f;
        float buttonPosY = 63.48926f;
        float buttonPosZ = -300f;

        pastStageID = cMapMainUI.getPastStageID();
        int mapId = GameDataMng.GameInfo.MapInfoList[pastStageID].MapID;
        int i = 0;
        try
        {
            foreach (var mid in GameDataMng.GameInfo.AllMapInfo[bigMapID])
            {
                if (GameDataMng.UserInfo.isMidMapCrossing(bigMapID, mid.Key))
                {
                    // Area names are looked up at mid.Key + (bigMapID - 1) * 5; for example big
                    // map 2 and mid map 3 give index 8.
                    CreatBtn(mid.Key, delegate
                    {
                        SetCurSelectMidStageID(mid.Key);
                    }, GameDataMng.GameInfo.AreaInfo[mid.Key + (bigMapID - 1) * 5].Name, new Vector3(
                        buttonLeftPosX,
                          buttonPosY,
                          buttonPosZ),
                        btnState.normal,
                          i + 1);

                    // CurMidMpaID ends as the last open mid map met in the loop, unless the past
                    // stage's mid map is open and that stage is enabled, in which case isPast
                    // makes it win after the loop.
                    if (mapId == mid.Key && GameDataMng.UserInfo.isStageCrossingEnable(pastStageID))
                    {
                        isPast = true;
                    }
                    else
                    {
                        CurMidMpaID = mid.Key;
                    }
                }
                else
                {
                    CreatBtn(mid.Key, null, GameDataMng.GameInfo.AreaInfo[mid.Key + (bigMapID - 1) * 5].Name, new Vector3(
                          buttonLeftPosX,
                          buttonPosY,
                          buttonPosZ),
                        btnState.notEnabled,
                        i + 1);
                }

                // A connector line is drawn 12.5 to the right of each of the first four buttons;
                // buttons are spaced 21.46 apart, so the second sits at x -7.082.
                if (i < 4)
                    Goblin.CreateSimple(transform, new Vector3(
                      buttonLeftPosX + 12.5f,
                        buttonPosY,
                        buttonPosZ + 1f), "RenWu/taskline");
                i++;
                buttonLeftPosX += 21.46f;
            }
        }
        catch (Exception)
        {
            // Any exception in the loop, such as a missing map or area key, is caught and only
            // bigMapID is logged; buttons made before it remain.
            MyDebug.LogError(bigMapID.ToString());
        }

        if (isPast)
        {
            CurMidMpaID = mapId;
        }
    }

    private void CreatBtn(int midID, System.Action actionFun, string btnName, Vector3 pos, btnState State, int indexTemp)
    {
        // The icon image is picked by the 1-based slot (RenWu/icon01, icon02 and so on), and an
        // existing entry for midID is overwritten.
        BtnArr[midID] = ComUICtrl.CreateStateButton(gameObject, pos, "RenWu/icon0" + indexTemp.ToString(), actionFun, btnName);
        BtnArr[midID].transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        Transform transText = BtnArr[midID].transform.FindChild("Text");
        if (transText != null)
        {
            transText.transform.localPosition = new Vector3(0, -6, -1f);
        }

        if (State == btnState.normal)
        {
            var mapInfo = GameDataMng.GameInfo.AllMapInfo[bigMapID][midID];

            OneStageCrossingInfo tempInfo;
            var hasBoss = false;
            // Stages with no crossing record are ignored. A cleared boss stage (Complete at least
            // 100) sets hasBoss; any other recorded stage missing a Find mark or under 100
            // Complete clears allIsPerfect and stops the scan.
            var allIsPerfect = true;
            OneStageCrossingInfo bossInfo = null;
            foreach (var oneStage in mapInfo)
            {
                if (GameDataMng.UserInfo.userCrossing.TryGetValue(oneStage.Value.ID, out tempInfo))
                {
                    if (oneStage.Value.IsBossStage != 0 && tempInfo.Complete >= 100)
                    {
                        hasBoss = true;
                        bossInfo = tempInfo;
                    }
                    else
                    if (tempInfo.Find1 <= 0 || tempInfo.Find2 <= 0 || tempInfo.Find3 <= 0 || tempInfo.Complete < 100)
                    {
                        allIsPerfect = false;
                        break;
                    }
                }
            }

            if (hasBoss && allIsPerfect)
            {
                var perfectIcon = ComUICtrl.CreateStateButton(BtnArr[midID].gameObject, new Vector3(0, 0, -2f), "RenWu/ok");
                // When the boss record's IsRecovery is 0, the icon gets a ChangeStateButton and
                // its click requests the perfect-clear energy; otherwise clicking it just selects
                // the mid map.
                if (bossInfo.IsRecovery == 0)
                {
                    perfectIcon.gameObject.AddComponent<ChangeStateButton>().SetFucUpdate(() => { return (int)btnState.normal; }, 0.4f);
                    perfectIcon.ButtonCallBack = delegate
                    {
                        // The claim is refused when it would push energy past the cap: energy 90,
                        // max 100 and recovery 20 give 110 > 100, so only a tip is shown.
                        if (GameDataMng.GameInfo.PerfectCrossRecovery + GameDataMng.UserInfo.Energy > GameDataMng.UserInfo.EnergyMax)
                        {
                            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("TI_LI_CHONG_PEI"));
                        }
                        else
                        {
                            // On response the ChangeStateButton is removed, the icon is set to
                            // normal, and from then on its click selects this mid map like the
                            // main button.
                            new WebRequest("userCrossing", "perfectCrossRecovery", (msg) =>
                            {
                                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(edStr.Inst.GetStr("HUI_FU_N_TI_LI"), GameDataMng.GameInfo.PerfectCrossRecovery));
                                var changeStateButton = perfectIcon.gameObject.GetComponent<ChangeStateButton>();
                                if (changeStateButton != null)
                                {
                                    UnityEngine.Object.Destroy(changeStateButton);
                                }
                                perfectIcon.SetButtonState((int)btnState.normal, 0);
                                perfectIcon.ButtonCallBack = actionFun;
                            }, "GuanQiaID", bossInfo.ID.ToString());
                        }
                    };
                }
                else
                {
                    perfectIcon.ButtonCallBack = actionFun;
                }
            }
        }

        if (State == btnState.notEnabled)
        {
            // Locked mid maps are made non-interactive and shown in the disabled state;
            // SetCurSelectMidStageID skips them.
            BtnArr[midID].controlIsEnabled = false;
            BtnArr[midID].SetButtonState((int)btnState.notEnabled, 0);
        }
    }

    /// <summary>
    /// 设置当前选中的中地图
    /// </summary>
    /// <param name="midID">中地图ID</param>
    private void SetCurSelectMidStageID(int midID)
    {
        // Clicking the mid map that is already lit does nothing, so the list is not rebuilt.
        if (BtnArr[midID].getState() == (int)btnState.light)
        {
            return;
        }

        CurMidMpaID = midID;

        foreach (var item in BtnArr)
        {
            if (!item.Value.controlIsEnabled)
            {
                continue;
            }
            item.Value.SetButtonState(item.Key == midID ? (int)btnState.light : (int)btnState.normal, 0);
        }

        CreatList(midID);
    }

    /// <summary>
    /// 创立列表
    /// </summary>
    /// <param name="midID">中地图ID</param>
    public void CreatList(int midID)
    {
        var stageInfos = GameDataMng.GameInfo.AllMapInfo[bigMapID][midID];
        // Each item is inserted at index 0, so the list shows stages in reverse of the data order,
        // the last one on top.
        scrollList.ClearList(true);

        int index = 0;

        //添加关卡
        foreach (var item in stageInfos)
        {
            index++;
            if (item.Value.IsBossStage != 0)
            {
                // A boss stage is listed only once isStageCrossingEnable allows it; a normal stage
                // also needs a crossing record.
                if (GameDataMng.UserInfo.isStageCrossingEnable(item.Value.ID))
                {
                    cStageListItemBoss lt = ComUICtrl.CreateComponent<cStageListItemBoss>(transform, Vector3.zero);
                    lt.SetBoss(item.Value, item.Value.ID, item.Value.IsBossStage, DoBaceMap, this, bigMapID, midID);
                    scrollList.InsertItem(lt, 0);
                }
            }
            else
            {
                OneStageCrossingInfo ck = null;

                GameDataMng.UserInfo.userCrossing.TryGetValue(item.Value.ID, out ck);

                if (ck != null && GameDataMng.UserInfo.isStageCrossingEnable(item.Value.ID))
                {
                    cStageListItem sp = ComUICtrl.CreateComponent<cStageListItem>(transform, Vector3.zero);

                    sp.setStageIndex(item.Value.ID, bigMapID, midID, gameObject.GetComponent<PageBase>());
                    sp.drawGuideArrow = drawGuideArrow;

                    // index counts every entry, including ones not listed, so the guide hook is
                    // set only on the first stage in data order and only if that stage is listed.
                    if (index == 1)
                    {
                        sp.SetGuideAction((btn) =>
                        {
                            if (NewGuidePage.checkGuide(this, NewGuidePage.GuideType.RenWu_LieBiao_ZhiXing, btn))
                            {
                                // 禁止滑动
                                scrollList.touchScroll = false;
                            }
                        });
                    }

                    scrollList.InsertItem(sp, 0);
                }
            }
        }

        // index is incremented for each entry, so after the loop it equals stageInfos.Count. With
        // six listed items and no boss-list entry the list scrolls to item 0; otherwise it scrolls
        // to Count - pastStageID % 6, so 5 items and pastStageID 14 give 5 - 2 = 3.
        if (scrollList.Count == 6 && !isFromBossList)
        {
            scrollList.ScrollToItem(0, 2f);
        }
        else
        if (stageInfos.Count == index)
        {
            scrollList.ScrollToItem(scrollList.Count - pastStageID % 6, 2f);
        }
    }


    /// <summary>
    /// 返回大地图
    /// </summary>
    private void DoBaceMap()
    {
        // If the next big map is already open, the big map screen is created; otherwise this page
        // is reopened for MainMenuMeths.curBigMapID.
        if (GameDataMng.UserInfo.isBigMapCrossing(bigMapID + 1))
        {
            CreatePage<cMapMainUI>(true);
        }
        else
        {
            CreatePage<cStageListUiPage>(true).setBigMapID(MainMenuMeths.curBigMapID);
        }
    }
}
