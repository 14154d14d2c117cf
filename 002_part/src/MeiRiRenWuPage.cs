/*
 * Shows the daily task page. On Start it draws the background and controls, then asks the server
 * for the task list. Each response rebuilds the scroll list with one DayTaskItem per task. The
 * page keeps counters for accepted, finished and completed tasks and hands each item closures over
 * those fields, so the items read the page's current counts. While the shared
 * UserInfo.LastReflashTimer cooldown runs, a refresh costs TaskDailyYuanbao, and Update turns that
 * timer into the button's countdown text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class MeiRiRenWuPage : QingbaoPageBase
{
    int iAcceptTaskNum;
    int iTaskLastTime;
    int iCurrentFinishTaskNum;
    int iTaskMaxCompletedNum;
    UIScrollList scrollList;
    SpriteText txtDailyTaskCompleted;
    TexButton btnRefresh;
    SpriteText txtDesc;
    AsyncTextureSprite asCard;
    /// <summary>
    /// Stays -1 until the first task list arrives, so Update shows no countdown before then.
    /// </summary>
    int iTaskCompleted = -1;
    List<DayTaskItem> m_dayTaskList = new List<DayTaskItem>();
    /// <summary>
    /// True until FillContent has run once from Update on a non-empty list.
    /// </summary>
    bool m_FillContent = true;

    protected override QingbaoPageBase.EPageType PageType
    {
        get { return QingbaoPageBase.EPageType.Richang; }
    }

    public override void Start()
    {
        base.Start();
        Goblin.CreateSimple(transform, new Vector3(0f, 5.694366f, 0f), "HuoDong/bg");
        CreateDayTask();
    }

    protected override void Update()
    {
        // A negative LastReflashTimer means no cooldown is shown.
        if (GameDataMng.UserInfo.LastReflashTimer >= 0f && btnRefresh != null)
        {
            // The countdown label appears only once the list is loaded and the completed count is
            // below the maximum.
            if (iTaskCompleted != -1 && iTaskCompleted < iTaskMaxCompletedNum)
            {
                btnRefresh.Text = edStr.Inst.GetStr("SHOU_DONG_SHUA_XIN") + edStr.Inst.GetStr("LEFT_BRAKET")
                    + GetTimeStr((int)GameDataMng.UserInfo.LastReflashTimer) + edStr.Inst.GetStr("RIGHT_BRAKET");
            }
            // The int cast truncates, so any value under 1 counts as 0 and the timer is parked at
            // -1, which stops further label updates.
            if ((int)GameDataMng.UserInfo.LastReflashTimer == 0)
            {
                GameDataMng.UserInfo.LastReflashTimer = -1f;
            }
        }

        // Runs once after the list first has items, repeating the SetPic pass that
        // DoGetTaskListCallBack already makes.
        if (m_FillContent && scrollList != null && scrollList.Count != 0)
        {
            FillContent();
            m_FillContent = false;
        }
    }

    void FillContent()
    {
        for (int i = 0; i < scrollList.Count; ++i)
        {
            DayTaskItem item = scrollList.GetItem(i) as DayTaskItem;
            item.SetPic();
        }
    }

    void CreateDayTask()
    {
        scrollList = CreatScrolList(38f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "MeiRiRenWuList", 133.33f, false, 0f);

        txtDailyTaskCompleted = ComUICtrl.CreatText(gameObject, new Vector3(-14f, 42.3981f, -202f), "meirirenwu",
            edStr.Inst.GetStr("MEI_RI_REN_WU") + edStr.Inst.GetStr("MAO_HAO"), Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center);

        btnRefresh = ComUICtrl.CreateTexButton(gameObject, new Vector3(40.5f, 48.48785f, -202f), RefreshCallBack,
            edStr.Inst.GetStr("SHOU_DONG_SHUA_XIN"), "CommonBtnUI/red_button",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        btnRefresh.spriteText.LocalScale = new Vector3(1.2f, 1.2f, 1f);

        txtDesc = ComUICtrl.CreatText(gameObject, new Vector3(-23f, 75.44296f, -202f), "desc",
            string.Empty, Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 80, -1f);
        txtDesc.Text = edStr.Inst.GetStr("MEI_RI_REN_WU_DESC");

        // The speech background is sized from the description's boundary, converted to local units
        // with 28 by 18 of padding, so it grows with the text.
        Goblin.CreateSimple(txtDesc.transform, gbd_HuoDong.talk_bg,
            new Rect(0f, -txtDesc.boundary.y * UIManager.ScreenPos2LocalPos,
                txtDesc.boundary.x * UIManager.ScreenPos2LocalPos + 28f,
                txtDesc.boundary.y * UIManager.ScreenPos2LocalPos + 18f),
            "HuoDong/talk_bg").transform.localPosition = new Vector3(-4.583321f, -2.532272f, 1f);

        asCard = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-32f, 59.45776f, -202f),
            "Cards/sunshangxiang", new Rect(30f, 30f, 512f, 300f));
        asCard.transform.localScale = new Vector3(0.7f, 0.7f, 1f);

        // The first load uses the Normal request and DoGetTaskListCallBack, which leaves
        // LastReflashTimer unchanged.
        NoRefreshCallBack();
    }

    /// <summary>
    /// Swaps tasks. It finds the task with iTaskID, then passes that task's accept request as the
    /// action for GiveUpRequestWithAction on the first accepted task. If no task is accepted,
    /// nothing is sent.
    /// </summary>
    void DoChangeDaliyTask(int iTaskID)
    {
        DayTaskItem targetTask = null;
        foreach (DayTaskItem item in m_dayTaskList)
        {
            if (item.iTaskID == iTaskID)
            {
                targetTask = item;
                break;
            }
        }

        foreach (DayTaskItem item in m_dayTaskList)
        {
            if (item.tiStatue.isAccept == 1)
            {
                item.GiveUpRequestWithAction(() => targetTask.AcceptTaskRequest());
                break;
            }
        }
    }

    void DoChangeTaskAcceptStatus(int iTaskID, int iAcceptStatus)
    {
        foreach (DayTaskItem item in m_dayTaskList)
        {
            if (item.iTaskID == iTaskID)
            {
                item.tiStatue.isAccept = iAcceptStatus;
                break;
            }
        }
    }

    void AddTaskCompletedNum()
    {
        iTaskCompleted++;
        // Updates only the count and its label; nothing here checks the maximum or disables
        // refresh.
        txtDailyTaskCompleted.Text = edStr.Inst.GetStr("MEI_RI_REN_WU") + iTaskCompleted.ToString()
            + edStr.Inst.GetStr("FU_HAO_1") + iTaskMaxCompletedNum.ToString();
    }

    void DoGetTaskListCallBack(JsonData msg)
    {
        // Every response rebuilds the list from scratch and resets the accept and finish counters.
        scrollList.ClearList(true);
        iAcceptTaskNum = 0;
        iCurrentFinishTaskNum = 0;
        iTaskLastTime = (int)msg["lastTime"];
        iTaskCompleted = (int)msg["TaskCompleted"];
        iTaskMaxCompletedNum = (int)msg["TaskMaxNum"];
        txtDailyTaskCompleted.Text = edStr.Inst.GetStr("MEI_RI_REN_WU") + iTaskCompleted.ToString()
            + edStr.Inst.GetStr("FU_HAO_1") + iTaskMaxCompletedNum.ToString();
        // When the daily maximum is reached the refresh button is disabled, and this method never
        // re-enables it.
        if (iTaskCompleted >= iTaskMaxCompletedNum)
        {
            btnRefresh.controlIsEnabled = false;
        }

        // dailyTask maps task ids to their state, and each id also keys GameInfo.DailyTask for the
        // required Number.
        Dictionary<int, cTaskItem> tasks = GameDataMng.JsonToObject<Dictionary<int, cTaskItem>>(msg["dailyTask"]);
        Func<int> getAcceptTaskNum = () => iAcceptTaskNum;
        Func<int> getFinishTaskNum = () => iCurrentFinishTaskNum;
        Func<int> getCanComplete = () => (iTaskMaxCompletedNum - iTaskCompleted > 0) ? 1 : 0;

        m_dayTaskList.Clear();
        foreach (KeyValuePair<int, cTaskItem> task in tasks)
        {
            DayTaskItem item = ComUICtrl.CreateComponent<DayTaskItem>(scrollList.transform, Vector3.zero);
            // An accepted task sets iAcceptTaskNum to -1 when its num equals the required Number,
            // and to 1 otherwise. If several tasks are accepted, the last one in the dictionary
            // decides.
            if (task.Value.isAccept == 1)
            {
                if (task.Value.num == GameDataMng.GameInfo.DailyTask[task.Key].Number)
                {
                    iAcceptTaskNum = -1;
                }
                else
                {
                    iAcceptTaskNum = 1;
                }
            }
            item.SetItemData(task.Key, task.Value, AddTaskNum, SubTaskNum, getAcceptTaskNum, NoRefreshCallBack,
                x => DoChangeDaliyTask(x),
                (x, y) => DoChangeTaskAcceptStatus(x, y),
                AddFinishTaskNum, getFinishTaskNum, AddTaskCompletedNum, getCanComplete,
                iTaskCompleted < iTaskMaxCompletedNum);
            scrollList.AddItem(item);
            m_dayTaskList.Add(item);
        }

        FillContent();

        // An empty dictionary shows a placeholder tip in the list instead.
        if (tasks.Count <= 0)
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("XI_TONG_XIAO_XI_INFO"), scrollList, 0f, false, " ", null);
        }
    }

    void DoGetTaskListCallBack_1(JsonData msg)
    {
        DoGetTaskListCallBack(msg);
        // Only this free-refresh path restarts the cooldown, using the server's lastTime.
        GameDataMng.UserInfo.LastReflashTimer = (float)iTaskLastTime;
    }

    void AddTaskNum()
    {
        iAcceptTaskNum++;
    }

    void SubTaskNum()
    {
        iAcceptTaskNum--;
    }

    void AddFinishTaskNum()
    {
        iCurrentFinishTaskNum++;
    }

    void RefreshCallBack()
    {
        // While the cooldown runs, a refresh costs TaskDailyYuanbao after a confirmation box, or
        // the recharge panel is offered if YuanBao falls short. Once the cooldown has expired, the
        // free refresh runs directly.
        if ((int)GameDataMng.UserInfo.LastReflashTimer > 0)
        {
            if (GameDataMng.UserInfo.YuanBao >= GameDataMng.GameInfo.TaskDailyYuanbao)
            {
                string text = string.Format(edStr.Inst.GetStr("SHI_FOU_JIN_XING_SHOU_DONG_SHUA_XIN"), GameDataMng.GameInfo.TaskDailyYuanbao);
                PopWindowRoot.instance.MsgBox(text, edStr.Inst.GetStr("DENGDAI_HUIFU"), null,
                    edStr.Inst.GetStr("QUE_DING"), RefreshCallBackRequest);
            }
            else
            {
                string text = edStr.Inst.GetStr("YUAN_BAO_BU_ZU_GOU_MAI");
                PopWindowRoot.instance.MsgBox(text, edStr.Inst.GetStr("DENGDAI_HUIFU"), null,
                    edStr.Inst.GetStr("QUE_DING"),
                    () => MainMenuMeths.CreateRechargePanel(false, PageFromType.FromMeiRiRenWu));
            }
        }
        else
        {
            RefreshCallBackRequest_1();
        }
    }

    void RefreshCallBackRequest()
    {
        WebRequestHelper.GetDailyTask(WebRequestHelper.MeiRiRenWuFreshType.buttonFresh, DoGetTaskListCallBack);
    }

    void RefreshCallBackRequest_1()
    {
        WebRequestHelper.GetDailyTask(WebRequestHelper.MeiRiRenWuFreshType.Normal, DoGetTaskListCallBack_1);
    }

    void NoRefreshCallBack()
    {
        WebRequestHelper.GetDailyTask(WebRequestHelper.MeiRiRenWuFreshType.Normal, DoGetTaskListCallBack);
    }

    string GetTimeStr(int iTime)
    {
        string result = string.Empty;
        // Splits seconds into fields: 3725 gives hours 1, minutes 2 and seconds 5, and each field
        // under 10 is prefixed with the ZERO string. Hours are not capped, so 360000 gives 100.
        int hours = iTime / 3600;
        int minutes = (iTime - hours * 3600) / 60;
        int seconds = iTime - hours * 3600 - minutes * 60;

        if (hours < 10)
            result = result + edStr.Inst.GetStr("ZERO") + hours.ToString();
        else
            result += hours.ToString();
        result += edStr.Inst.GetStr("MAO_HAO_1");

        if (minutes < 10)
            result = result + edStr.Inst.GetStr("ZERO") + minutes.ToString();
        else
            result += minutes.ToString();
        result += edStr.Inst.GetStr("MAO_HAO_1");

        if (seconds < 10)
            result = result + edStr.Inst.GetStr("ZERO") + seconds.ToString();
        else
            result += seconds.ToString();

        return result;
    }
}
