/*
 * Builds a chapter-selection map screen with a background sprite, a row of flag panels, a bouncing
 * selection marker, an info bar with a detail popup, and an enter button that opens the stage list
 * for `MainMenuMeths.curBigMapID`. `getPastStageID` reads a saved stage from the user settings, or
 * derives one from completion data, and that stage's big map decides which group of ten big maps
 * is shown. Arrow buttons save the first stage of a neighbouring group and rebuild the flags. Each
 * `cMapMainUiTask` flag calls back into this screen: one tap moves the marker and rebuilds the
 * info bar, and a second tap on the same flag enters the stage list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class cMapMainUI : PageBase
{

    #region 关卡选择界面
    /// <summary>
    /// Compared against the `TroveType1`..`TroveType3` values of stage info; only `baoWu` entries
    /// feed the treasure row of the detail popup.
    /// </summary>
    enum MapInfoBaoWuType
    {
        card = 1,
        baoWu = 2,
    }


    /// <summary>
    /// Root of the selection marker; its exact `localPosition` is what `SetSelectedPos` compares to
    /// tell a repeat tap from a new selection.
    /// </summary>
    GameObject theSelected;
    GameObject TaskInfoObj;
    /// <summary>
    /// Holds the most recently built detail popup; each `CreateBigMapInfo` call overwrites it with
    /// a new object.
    /// </summary>
    GameObject MapInfoObj;


    TexButton ZhixingBtn;
    GameObject goTasks;
    Goblin bg;
    bool isGuided = false;

    /// <summary>
    /// `bg` must be created first because the flags, marker, info bar and enter button are all
    /// parented under it.
    /// </summary>
    public override void Start()
    {
        base.Start();
        bg = Goblin.CreateSimple(transform, new Vector3(0, 3.341092f, 4f), "RenWu/map");
        CreateTask();
        CreateSelected();
        ZhixingBtn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(0, -57.08937f, -1), DoEnterBtn, edStr.Inst.GetStr("JIN_RU"));
    }


    /// <summary>
    /// Ten layout slots, one per big map in a group of ten. Flag indices past ten reuse the slots
    /// shifted 80 units right, e.g. index 12 gives `taskArr[2]` + (80,0,0) = (64,21,0).
    /// </summary>
    Vector3[] taskArr = new Vector3[]{
        new Vector3(35,36,0),
        new Vector3(9,41,0),
        new Vector3(-16,21,0),
        new Vector3(14,11,0),
        new Vector3(-19,-5,0),
        new Vector3(-43,21,0),
        new Vector3(23,-28,0),
        new Vector3(-42,-14,0),
        new Vector3(-8,-30,0),
        new Vector3(38,-2,0)
    };


    protected override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Returns the stage the map should open on. It prefers the saved `PastStageID` when it is
    /// still a key of `MapInfoList`; otherwise it walks forward from stage 1. Any exception is
    /// logged, and the value reached so far is returned, which is 0 if the settings read itself
    /// threw.
    /// </summary>
    public static int getPastStageID()
    {
        int PastStageID = 0;
        try
        {
            PastStageID = UserSetting.getCurUserSetting().GetInt("PastStageID", -1, GameDataMng.GameInfo.Version);
            if (PastStageID == -1 || GameDataMng.GameInfo.MapInfoList.ContainsKey(PastStageID) == false)
            {
                PastStageID = 1;
                // Advances while the stage's `Complete` is at least 100 and a next stage exists.
                // For example, with stages 1–4 at 100 and stage 5 lower, it stops on 5; if every
                // stage is complete, it stops on the last one.
                while (GameDataMng.UserInfo.userCrossing[PastStageID].Complete >= 100)
                {
                    if (GameDataMng.UserInfo.userCrossing.ContainsKey(PastStageID + 1))
                    {
                        PastStageID++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // A completed boss stage is not kept as the current stage: the method moves to the
            // next stage, or steps back one when no next stage exists.
            if (GameDataMng.GameInfo.MapInfoList[PastStageID].IsBossStage != 0)
            {
                if (GameDataMng.UserInfo.userCrossing[PastStageID].Complete >= 100)
                {
                    if (GameDataMng.UserInfo.userCrossing.ContainsKey(PastStageID + 1))
                    {
                        PastStageID++;
                    }
                    else
                    {
                        PastStageID--;
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            MyDebug.LogError(ex.ToString());
        }
        return PastStageID;
    }

    /// <summary>
    /// Rebuilds the flag row for the group holding the current stage's big map. Big maps are
    /// grouped in tens, so group n covers IDs `n*10+1` to `n*10+10`, e.g. group 2 covers 21..30.
    /// </summary>
    void CreateTask()
    {
        goTasks = new GameObject("Tasks");
        goTasks.transform.parent = bg.transform;

        int j = 0;
        int PastStageID = getPastStageID();
        int bigMapGroupNo = getBigMapGroupNo(PastStageID);
        int bigMapGroupMin = bigMapGroupNo * 10 + 1;
        int bigMapGroupMax = bigMapGroupNo * 10 + 10;

        // A left arrow exists only past the first group. `bigMapGroupMin - 1` is the last big map
        // of the previous group, so saving its first stage makes the rebuilt row show that group.
        // The marker is reset and the old row destroyed before `CreateTask` runs again.
        if (bigMapGroupMin != 1)
        {
            ComUICtrl.CreateImageButton(goTasks, new Vector3(-39.2727f, -67.6f, 0), "CityFightUIInfo/GoToLeft", delegate() 
            {
                theSelected.transform.localPosition = Vector3.zero;
                OneStageInfo firstStage = GameDataMng.UserInfo.getFirstStage(bigMapGroupMin - 1);
                UserSetting.getCurUserSetting().SetInt("PastStageID", firstStage.ID, GameDataMng.GameInfo.Version);
                UnityEngine.Object.Destroy(goTasks);
                CreateTask();
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }

        // A right arrow appears only when the first big map of the next group passes
        // `isBigMapCrossing`. It reuses the left-arrow sprite and mirrors it with a -1 x scale.
        if (GameDataMng.UserInfo.isBigMapCrossing(bigMapGroupMax + 1))
        {
            GameObject nextUI = ComUICtrl.CreateImageButton(goTasks, new Vector3(39.99594f, -67.6f, 0), "CityFightUIInfo/GoToLeft", delegate()
            {
                theSelected.transform.localPosition = Vector3.zero;
                OneStageInfo firstStage = GameDataMng.UserInfo.getFirstStage(bigMapGroupMax + 1);
                UserSetting.getCurUserSetting().SetInt("PastStageID", firstStage.ID, GameDataMng.GameInfo.Version);
                UnityEngine.Object.Destroy(goTasks);
                CreateTask();
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).gameObject;
            nextUI.transform.localScale = new Vector3(-1, 1, 1);
            
        }

        // Keys of `AllMapInfo` are treated as big map IDs. `j` counts only the flags actually
        // created, so skipped big maps leave no gaps in the layout.
        foreach (var item in GameDataMng.GameInfo.AllMapInfo)
        {
            int bigMapId = item.Key;
            if (bigMapId < bigMapGroupMin || bigMapId > bigMapGroupMax)
                continue;
            // 如果没有通关的，就不生成按键
            if(!GameDataMng.UserInfo.isBigMapCrossing(bigMapId))
                continue ;
            Vector3 position = taskArr[j % taskArr.Length] + (j / taskArr.Length) * Vector3.right * 80;
            cMapMainUiTask taskUi = MyPanelBase.CreatePanel<cMapMainUiTask>(goTasks.transform, position);
            // Hands the flag the screen's info-bar builder and marker setter, plus the current
            // stage, so the flag can auto-select itself in its `Start`.
            taskUi.SetData(item.Key, CreateTaskInfo, SetSelectedPos, PastStageID);
            j++;
        }

    }

    /// <summary>
    /// Maps a stage to its big-map group: a stage in big map 23 gives (23-1)/10 = 2, and a stage in
    /// big map 10 gives group 0.
    /// </summary>
    private static int getBigMapGroupNo(int pastStageID)
    {
        OneStageInfo cur = GameDataMng.GameInfo.MapInfoList[pastStageID];
        int bigMapId = cur.BigMapID;
        int bigMapGroupNo = (bigMapId - 1) / 10;
        return bigMapGroupNo;
    }

    /// <summary>
    /// Opens the stage list for the shared `MainMenuMeths.curBigMapID`, which
    /// `cMapMainUiTask.DoTaskBtn` sets, rather than for a value stored on this page.
    /// </summary>
    private void DoEnterBtn()
    {
        var stagePage = this.CreatePage<cStageListUiPage>(true);
        stagePage.setBigMapID(MainMenuMeths.curBigMapID);
    }

    /// <summary>
    /// Replaces the info bar above the map with one for `bigMapId`. The previous bar is destroyed
    /// first, so only one bar exists at a time.
    /// </summary>
    void CreateTaskInfo(int bigMapId)
    {
        if (TaskInfoObj != null)
        {
            UnityEngine.Object.Destroy(TaskInfoObj);
        }
        TaskInfoObj = new GameObject("TaskInfoObj");
        TaskInfoObj.transform.parent = bg.transform;
        TaskInfoObj.transform.localPosition = new Vector3(0, 62.99896f, 0);
        TaskInfoObj.transform.localRotation = Quaternion.identity;
        TaskInfoObj.transform.localScale = Vector3.one;

        List<OneStageInfo> listStage = GameInfoHelp.GetBigMapAllStages(bigMapId);

        int tempType = 0;
        int countStage = 0;
        int curStageMid = 0;
        // Tallies recorded finds over non-boss stages against three possible finds per stage. For
        // example, two stages with one find each give `tempType` 2 and `countStage` 6.
        foreach (OneStageInfo stageitem in listStage)
        {
            if (stageitem.IsBossStage != 0)
            {
                continue;
            }
            curStageMid = stageitem.ID;
            OneStageCrossingInfo crossingInfo;
            if (GameDataMng.UserInfo.userCrossing.TryGetValue(curStageMid, out crossingInfo))
            {
                if (crossingInfo.Find1 > 0)
                {
                    tempType++;
                }
                if (crossingInfo.Find2 > 0)
                {
                    tempType++;
                }
                if (crossingInfo.Find3 > 0)
                {
                    tempType++;
                }
            }
            countStage += 3;
        }

        SpriteText DiNzhang = ComUICtrl.CreatText(
             TaskInfoObj,
             new Vector3(-27f, 0.477829f, 0),
             "diNzhang",
             string.Empty,
             Color.white,
             FontSize.MID,
             SpriteText.Anchor_Pos.Middle_Center,
             SpriteText.Alignment_Type.Left);

        
        DiNzhang.transform.localScale = new Vector3(1.2f, 1.2f, 1);
        // For Korean, the chapter-number label keeps its empty text.
        if (GameConfig.Language != LanguageType.KR)
        {
            DiNzhang.Text = string.Format(edStr.Inst.GetStr("DI_JI_ZHANG"), bigMapId);
            // The bracketed colour prefix tints the label text; the name label below uses the same
            // tint.
            DiNzhang.Text = "[#84D8DA]" + DiNzhang.Text;
        }

        SpriteText taskName = ComUICtrl.CreatText(
            TaskInfoObj,
            new Vector3(0, 0.477829f, -1f),
            "renwuName",
            string.Empty,
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left);
        taskName.transform.localScale = new Vector3(1.2f, 1.2f, 1);
        taskName.Text = GameDataMng.GameInfo.BigCrossing[bigMapId].Name;
        taskName.Text = "[#84D8DA]" + taskName.Text;
        

        // A fully transparent button (alpha 0 via `setColor`) stretched over the bar; tapping it
        // opens the detail popup in close-on-tap mode.
        ImageButton TaskBg = ComUICtrl.CreateImageButton(TaskInfoObj, new Vector3(0, 0f, -5), "CommonBtnUI/botton",
            delegate() { CreateBigMapInfo(bigMapId, TaskInfoObj, true); }, string.Empty,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        TaskBg.transform.localScale = new Vector3(3.54f, 0.7f, 1);
        TaskBg.setColor(new Vector4(0, 0, 0, 0));

        Goblin.CreateSimple(TaskInfoObj.transform, new Vector3(40, 0, -2), "RenWu/zhangjie");
    }

    /// <summary>
    /// Builds the marker as two levels. The ping-pong tween moves only the child, so the parent's
    /// `localPosition` stays exactly as `SetSelectedPos` set it, which keeps the repeat-tap
    /// comparison working.
    /// </summary>
    void CreateSelected()
    {
        theSelected = new GameObject("SelectedObj");
        theSelected.transform.parent = bg.transform;
        theSelected.transform.localPosition = new Vector3(0, 0f, -5);

        GameObject selectedObj2 = new GameObject("SelectedObj2");
        selectedObj2.transform.parent = theSelected.transform;
        selectedObj2.transform.localPosition = new Vector3(1.719966f, -1.719967f, 0);

        Goblin explore = Goblin.CreateSimple(selectedObj2.transform, new Vector3(0, 0, -3), "CityFightUIInfo/mapStageSelected");
        // Bounces the child by its local y plus 5 (-1.72 + 5 ≈ 3.28 units) over 0.5 s, looping
        // back and forth.
        iTween.MoveBy(selectedObj2.gameObject, iTween.Hash("y", selectedObj2.transform.localPosition.y + 5, "time", 0.5f, "EaseType", iTween.EaseType.easeOutBack, "LoopType", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Unity's `Vector3 ==` is approximate equality. Tapping the flag the marker already sits on
    /// opens the stage list instead of moving the marker.
    /// </summary>
    void SetSelectedPos(Vector3 pos)
    {
        if (theSelected.transform.localPosition == pos)
        {
            DoEnterBtn();
        }
        else
        {
            theSelected.transform.localPosition = pos;
        }
    }

    /// <summary>
    /// Builds a detail popup for one big map under `parentObj`: description, treasure icons, one
    /// star per mid map, and a stage-progress bar. `isFromBtn` picks what the final tap-to-continue
    /// does.
    /// </summary>
    void CreateBigMapInfo(int bigMapId, GameObject parentObj, bool isFromBtn)
    {
        MapInfoObj = new GameObject("MapInfoObj");
        MapInfoObj.transform.parent = parentObj.transform;
        MapInfoObj.transform.localPosition = new Vector3(0, -68f, -40);

        // 背景
        Goblin bg = Goblin.Create(MapInfoObj.transform, "CommonBg/tanchukuang_bg_03", new Vector3(0f, -0.325f, 3f), gbd_CommonBg.tanchukuang_bg_03);
        bg.transform.localScale = Vector3.one * 0.97f;

        // 地图照片
        ComUICtrl.CreateAsyncTextureSprite(MapInfoObj, new Vector3(-32.79f, 37.30073f, -1f), "Cards/sunshangxiang", new Rect(100, 60, 280, 240));

        // 简介背景

        Goblin jianjiebg = Goblin.CreateSimple(MapInfoObj.transform, new Vector3(0, 12.27781f, 0), "CommonBg/tanchukuang_bg_03b");

        jianjiebg.transform.localScale = Vector3.one * 0.9658579f;

        Goblin mapNameBar = Goblin.Create(MapInfoObj.transform, "CommonBg/biaoti_bg", new Vector3(0f, 6.65f, 1f), gbd_CommonBg.biaoti_bg);

        // 简介

        SpriteText JianJie = ComUICtrl.CreatText(
                MapInfoObj,
                new Vector3(-3.308136f, 65.60595f, -9),
                "Descr",
                GameDataMng.GameInfo.BigCrossing[bigMapId].Descr,
                Color.white,
                FontSize.MID,
                SpriteText.Anchor_Pos.Upper_Left,
                SpriteText.Alignment_Type.Left,
                60);

        // Sizes the speech-bubble backdrop from the description text's boundary, converted with
        // `ScreenPos2LocalPos`, plus 28 units of width and 18 of height padding.
        Goblin.CreateSimple(JianJie.transform, gbd_RenWu.talkbg, new Rect(0, -JianJie.boundary.y * UIManager.ScreenPos2LocalPos, JianJie.boundary.x * UIManager.ScreenPos2LocalPos + 28, JianJie.boundary.y * UIManager.ScreenPos2LocalPos + 18), "RenWu/talkbg").transform.localPosition = new Vector3(-3.419441f, -3.067841f, 4f);

        string BigMapName = GameDataMng.GameInfo.BigCrossing[bigMapId].Name;
        ComUICtrl.CreatText(
            MapInfoObj,
            new Vector3(0f, 70.31f, 0f),
            "Name",
            BigMapName,
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left);

        ComUICtrl.CreatText(
            MapInfoObj,
            new Vector3(0f, 6.65f, 0f),
            "huoDeBaoWu",
            edStr.Inst.GetStr("HUO_DE_BAO_WU"),
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left);


        ComUICtrl.CreatText(
            MapInfoObj,
            new Vector3(-48.8874f, -33.53464f, 0),
            "WU_JIANG_JI_SHA",
            edStr.Inst.GetStr("WU_JIANG_JI_SHA"),
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left);

        ComUICtrl.CreatText(
            MapInfoObj,
            new Vector3(-48.8874f, -46.85564f, 0),
            "ZHANG_JIE_JIN_DU",
            edStr.Inst.GetStr("ZHANG_JIE_JIN_DU"),
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left);

        // Collects distinct `TID`s from the `TreasureScrap` entries that `baoWu` troves reference,
        // over every stage of every mid map in this big map.
        List<int> listBoss = new List<int>();
        foreach (var item1 in GameDataMng.GameInfo.AllMapInfo[bigMapId])
        {
            foreach (var item2 in item1.Value)
            {
                if (item2.Value.TroveType1 == (int)MapInfoBaoWuType.baoWu)
                {
                    if (!listBoss.Contains(GameDataMng.GameInfo.TreasureScrap[item2.Value.Trove1].TID))
                        listBoss.Add(GameDataMng.GameInfo.TreasureScrap[item2.Value.Trove1].TID);
                }

                if (item2.Value.TroveType2 == (int)MapInfoBaoWuType.baoWu)
                {
                    if (!listBoss.Contains(GameDataMng.GameInfo.TreasureScrap[item2.Value.Trove2].TID))
                        listBoss.Add(GameDataMng.GameInfo.TreasureScrap[item2.Value.Trove2].TID);
                }

                if (item2.Value.TroveType3 == (int)MapInfoBaoWuType.baoWu)
                {
                    if (!listBoss.Contains(GameDataMng.GameInfo.TreasureScrap[item2.Value.Trove3].TID))
                        listBoss.Add(GameDataMng.GameInfo.TreasureScrap[item2.Value.Trove3].TID);
                }
            }
        }

        float baowu_beginX = -48;

        foreach (var item in listBoss)
        {
            GameObject baowu = new GameObject("baoWuTemp");
            baowu.transform.parent = MapInfoObj.transform;
            baowu.transform.localPosition = new Vector3(baowu_beginX, -10.8f, 0);
            baowu.transform.localScale = Vector3.one * 0.65f;

            OneTreasureScrap ots = null;
            // Linear search for the first `TreasureScrap` entry whose `TID` matches
            // `ZhaoHuanBoss[item].TID`; the id taken from `listBoss` is used as the `ZhaoHuanBoss`
            // key.
            foreach (var personItem in GameDataMng.GameInfo.TreasureScrap)
            {
                if (personItem.Value.TID == GameDataMng.GameInfo.ZhaoHuanBoss[item].TID)
                {
                    ots = personItem.Value;
                    break;
                }
            }

            // The x position advances by 24 only when an icon is drawn, so unmatched ids leave no
            // gap.
            if (ots != null)
            {
                Goblin gobBaoWu = Goblin.Create(baowu.transform, "Treasure", new Vector3(0f, 0f, -5f), gbd_NewTreasureSelectUI.Treasure);
                gobBaoWu.SetCellTexture("Treasure/" + ots.Image);
                baowu_beginX += 24f;
            }
        }

        // 小瓶子

        // 计算出有多少个瓶子

        int xiaoping_beginX = -29;
        int j = 0;
        // One star per mid map, 9 units apart starting at x = -29, e.g. four mid maps sit at -29,
        // -20, -11 and -2. Mid maps not cleared get a translucent tint.
        foreach (var item1 in GameDataMng.GameInfo.AllMapInfo[bigMapId])
        {
            if (GameDataMng.UserInfo.isMidMapCrossing(bigMapId, item1.Key))
            {
                AsyncTextureSprite fenggeTEx = CreateTexture(MapInfoObj, new Vector3(xiaoping_beginX, -32.44823f, -10), "CardGroupItem/Star2");
            }
            else // 如果这个没有完成，就变成透明的
            {
                AsyncTextureSprite fenggeTEx = CreateTexture(MapInfoObj, new Vector3(xiaoping_beginX, -32.44823f, -10), "CardGroupItem/Star2");
                fenggeTEx.setColor(new Color(0.5f, 0.4f, 1f, 0.5f));

            }
            xiaoping_beginX += 9;
            j++;
        }

        int progress_beginX = -33;
        int jindu = 0;
        int countStage = 0;

        List<OneStageInfo> listStage = GameInfoHelp.GetBigMapAllStages(bigMapId);

        // `jindu` counts non-boss stages that have any entry in `userCrossing`, and `countStage`
        // counts all non-boss stages.
        foreach (OneStageInfo stageitem in listStage)
        {
            if (stageitem.IsBossStage != 0)
            {
                continue;
            }
            OneStageCrossingInfo crossingInfo;
            if (GameDataMng.UserInfo.userCrossing.TryGetValue(stageitem.ID, out crossingInfo))
            {
                jindu++;
            }
            countStage++;

            progress_beginX += 4;

        }

        ImageProgressBar progress = ComUICtrl.CreatUIProgressBarBtn(
            MapInfoObj,
            new Vector3(0, -46.85323f, -10),
            "CommonBg/ProgressBar",
            0, ProgressBarType.blue);

        // For example, 7 of 10 stages gives 0.7 and the label "7/10". With no non-boss stages this
        // is 0f/0f, which is NaN.
        progress.ProgressValue = (float)jindu / (float)countStage;

        ComUICtrl.CreatText(
                            progress.gameObject,
                            new Vector3(0, 0f, -2),
                            "ProgressValue",
                            jindu + "/" + countStage,
                            Color.white,
                            FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center,
                            SpriteText.Alignment_Type.Left); 

        // From the info-bar button, tapping the screen only closes the popup; otherwise the tap
        // goes straight to the stage list.
        if (isFromBtn)
        {
            ComUICtrl.CreateBlinkBase(MapInfoObj, delegate()
            {
                UnityEngine.Object.Destroy(MapInfoObj);
            }, 0f, 0.76f, edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), -100f, -79.25f);
        }
        else
        {
            ComUICtrl.CreateBlinkBase(MapInfoObj, delegate()
            {
                DoEnterBtn();
            }, 0f, 0.76f, edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), -100f, -79.25f);
        }

    }

    /// <summary>
    /// The sprite is attached to `MapInfoObj`, so the popup must already be built when this is
    /// called.
    /// </summary>
    AsyncTextureSprite CreateTexture(GameObject parentObj, Vector3 pos, string path)
    {
        AsyncTextureSprite tex = ComUICtrl.CreateAsyncTextureSprite(
                                MapInfoObj,
                                pos,
                                path);
        
        return tex;
    }


    #endregion
}

/// <summary>
/// One flag on the map for a single big map. `SetData` must be called before Unity runs `Start`,
/// because `Start` reads `BigMapID` and `PastStageID` to build its label and decide on
/// auto-selection.
/// </summary>
public class cMapMainUiTask : MyPanelBase
{
    int BigMapID ;
    int PastStageID ;

    Action initAction;
    Action<int> CreatTaskInfo;
    Action<Vector3> SetSelectedPos;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatText(gameObject, new Vector3(0f, -7.624054f, -2), "taskName", GameDataMng.GameInfo.BigCrossing[BigMapID].Name,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        ComUICtrl.CreateImageButton(gameObject, Vector3.zero, 
            "MapUI/qi", DoTaskBtn, string.Empty, 
            SpriteText.Anchor_Pos.Middle_Center, 
            SpriteText.Alignment_Type.Center);

        // The flag for the big map holding the current stage selects itself when
        // `isStageCrossingEnable` allows it, so the marker and info bar are in place when the
        // screen opens.
        if (GameDataMng.UserInfo.isStageCrossingEnable(PastStageID) &&  BigMapID == GameDataMng.GameInfo.MapInfoList[PastStageID].BigMapID)
        {
            DoTaskBtn();
        }
    }

    public void SetData(int BigMapID, Action<int> CreatTaskInfo, Action<Vector3> SetSelectedPos, int PastStageID)
    {
        this.BigMapID = BigMapID;
        this.CreatTaskInfo = CreatTaskInfo;
        this.SetSelectedPos = SetSelectedPos;
        this.PastStageID = PastStageID;
    }

    /// <summary>
    /// Records this big map as the shared current one, then places the marker 8 units above the
    /// flag and 3 units forward. Running this again on the same flag yields the same position,
    /// which `SetSelectedPos` treats as enter.
    /// </summary>
    void DoTaskBtn()
    {
        if (MainMenuMeths.curBigMapID != this.BigMapID)
        {
            MainMenuMeths.curBigMapID = this.BigMapID;
        }
        SetSelectedPos(transform.localPosition + new Vector3(0, 8f, -3));
        CreatTaskInfo(this.BigMapID);
    }
}
