/*
 * Builds one entry of an activity list from the record in GameDataMng.GameInfo.Activity: a
 * clickable header with an optional "new" badge, then a column of texts for name and time,
 * description, guide, rewards and current status, and a dark backing sized to that column.
 * SetActivityInfo is called once with the record key, the list index and a rebuild callback. It
 * first fills stateInfo through SetStateInfo, then places each text below the previous one by
 * reading the boundary height of the text above. A header click hands the item index back to the
 * caller through the stored callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ActivityItem : UIListItemContainer
{
    private SpriteText ActivityDescription;         //活动说明
    private SpriteText ActivityID;                  //活动ID
    private SpriteText ActivityTime;                //活动时间
    private SpriteText ActivityExplain;             //活动详解
    private SpriteText ActivityReaward;             //活动奖励说明
    private SpriteText ActivityCurState;            //活动状态

    private SpriteText ActivityRewardName;          //活动奖励
    private SpriteText ActivityReward;              //活动奖励值

    private Goblin newTitle;
    private ImageButton ClickMoreInfo_btn;
    private AsyncTextureSprite ActivityRewardNameBG;  //活动奖励背景
    private GoblinButton ActivityNameBG;             //活动名字背景

    private string stateInfo;                            //状态信息
    /// <summary>
    /// Set by SetActivityInfo and invoked with itemIndex on each header click, so it must be
    /// non-null before the header can be pressed.
    /// </summary>
    private System.Action<int> InitActivityAction;    //重新初始化活动界面
    private int activityID;
    private int itemIndex;

    /// <summary>
    /// Wrap width used only by the explanation label; the other texts use fixed widths of 93 or
    /// 100.
    /// </summary>
    private int textMaxLength = 90;

    /// <summary>
    /// Vertical gap added between the guide text and the reward label, and again before the status
    /// label.
    /// </summary>
    private float distanceInItem = 2f;


    /// <summary>
    /// Runs on a header press: resets the stored open state for this activity key, then asks the
    /// owner to rebuild, passing the list position rather than the activity key.
    /// </summary>
    private void DoActivityNameBG()
    {
        MainMenuMeths.ResetaActivityOpenState(activityID);

        InitActivityAction(itemIndex);

    }

    public void SetActivityInfo(int itemIndex, int activityID, System.Action<int> InitActivityAction)
    {
        // ID is the record's own ID field, not the lookup key activityID; it names both the header
        // sprite and the per-user badge flag "HuoDong_" + ID.
        string ID = GameDataMng.GameInfo.Activity[activityID].ID.ToString();
        int stm = GameDataMng.GameInfo.Activity[activityID].STime;
        int etm = GameDataMng.GameInfo.Activity[activityID].ETime;
        string Descr = GameDataMng.GameInfo.Activity[activityID].Descr;

        this.activityID = activityID;
        this.itemIndex = itemIndex;
        this.InitActivityAction = InitActivityAction;
        // stateInfo has to be filled here, because the status value text further down is created
        // from it.
        SetStateInfo(activityID);
        ActivityNameBG = GoblinButton.Create(
            transform,
            new Vector3(0, 0, -5),
            gbd_HuoDong.HuoDongItem,
            () =>
            {
                // The lambda reads newTitle at click time, so it sees the badge created below even
                // though the button is made first; storing 1 under the flag stops the badge from
                // being created on later builds.
                if (newTitle)
                {
                    UserSetting.getCurUserSetting().SetInt("HuoDong_" + ID, 1);
                    GameObject.Destroy(newTitle.gameObject);
                }
                
            },
            0,
            "HuoDong/HuoDong_" + ID);
        ActivityNameBG.buttonCallBack += DoActivityNameBG;
        ActivityNameBG.buttonCallBack += delegate
        {
            SEManager.playSE("Audios/clickButton");
        };


        // A stored 0, or no stored value, means this header was never pressed, so the badge is
        // shown.
        if (UserSetting.getCurUserSetting().GetInt("HuoDong_" + ID, 0) == 0)
        {
            newTitle = Goblin.CreateSimple(
                ActivityNameBG.transform,
                new Vector3(-52.5f, 0 +  8.143402f, -1),
                "HuoDong/new");
        }

        ActivityID = ComUICtrl.CreatText(ActivityNameBG.gameObject, new Vector3(-45f, 0, -5), "ActivityID", "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        // Parented to the ID text, so its position is relative to that label.
        ActivityDescription = ComUICtrl.CreatText(ActivityID.gameObject, new Vector3(-3.184555f, 0f, -5f), "ActivityName", "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        ActivityDescription.Text = edStr.Inst.GetStr("ACTIVITY_HUODONG") + ":" + GameDataMng.GameInfo.Activity[activityID].Name + "\n";
        ActivityDescription.Text = ActivityDescription.Text + edStr.Inst.GetStr("ACTIVITY_TIME") + "  " + MyTime.ConertDataTimeInt(stm) + edStr.Inst.GetStr("DAO") + MyTime.ConertDataTimeInt(etm);


        // The explanation label is the parent of everything below it, so all later y values are in
        // its local space and grow more negative going down.
        ActivityExplain = ComUICtrl.CreatText(ActivityNameBG.gameObject, new Vector3(-60f, -28.13202f, -5f), "ActivityExplain", edStr.Inst.GetStr("ACTIVITY_EXPLAIN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, textMaxLength, 0f);


        // Sits 23.5 units right of the label; its x becomes the value column for the guide, the
        // reward values and the status value.
        SpriteText ActivityExplainValue = ComUICtrl.CreatText(ActivityExplain.gameObject, new Vector3(23.5f, 0, 0), "ActivityExplainValue", Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 93, 0);

        //----------------------------
        SpriteText Guide = ComUICtrl.CreatText(
            ActivityExplain.gameObject, 
            new Vector3(
                ActivityExplainValue.transform.localPosition.x, 
                ActivityExplainValue.transform.localPosition.y - ActivityExplainValue.boundary.y, 
                0), 
            "Guide",
            GameDataMng.GameInfo.Activity[activityID].Guide, 
            Color.white, 
            FontSize.MID, 
            SpriteText.Anchor_Pos.Upper_Left, 
            SpriteText.Alignment_Type.Left, 
            100, 
            0);
       
        //-----------------------------




        ActivityReaward = ComUICtrl.CreatText(
            ActivityExplain.gameObject, 
            new Vector3(
                0, 
                Guide.transform.localPosition.y - Guide.boundary.y - distanceInItem, 
                0), 
            "ActivityReaward", 
            edStr.Inst.GetStr("ACTIVITY_REWARD_EXPLAIN"), 
            Color.white, 
            FontSize.MID, 
            SpriteText.Anchor_Pos.Upper_Left, 
            SpriteText.Alignment_Type.Left, 
            100, 
            0);

        // pos marks the top of the reward value column: x from the value column, y from the reward
        // label, so the first reward sits beside that label.
        Vector3 pos = new Vector3(
            ActivityExplainValue.transform.localPosition.x,
            ActivityReaward.transform.localPosition.y,
            0);
        // offset sums the heights of the reward texts already placed, truncated to int each time.
        // Example: rewards 12.7 and 8 units tall are placed at offsets 0 and -12, offset ends at
        // -20, and the status label goes to pos.y - 22.
        int offset = 0;
        // With no reward table the method logs and returns before the status lines and the backing
        // are built, because the backing's height is taken from the status label.
        if (GameDataMng.GameInfo.Activity[activityID].Reward != null)
        {
            foreach (KeyValuePair<int, string> tmp in GameDataMng.GameInfo.Activity[activityID].Reward)
            {
                ActivityReward = ComUICtrl.CreatText(
                    ActivityExplain.gameObject, 
                    new Vector3(
                        pos.x, 
                        pos.y + offset, 
                        pos.z), 
                    "ActivityReawardValue", 
                    tmp.Value, 
                    Color.white, 
                    FontSize.MID,  
                    SpriteText.Anchor_Pos.Upper_Left,
                    SpriteText.Alignment_Type.Left, 
                    100, 0);
                offset -= (int)ActivityReward.boundary.y;
            }

            ActivityCurState = ComUICtrl.CreatText(
                            ActivityExplain.gameObject, 
                            new Vector3(
                                0,
                                pos.y + offset - distanceInItem,
                                0),
                            "ActivityCurState", 
                            edStr.Inst.GetStr("ACTIVITY_CURSTATE"), 
                            Color.white, 
                            FontSize.MID,
                            SpriteText.Anchor_Pos.Upper_Left, 
                            SpriteText.Alignment_Type.Left,
                            100, 
                            0);

            // Status value, aligned to the value column at the status label's y, at z -5.
            ComUICtrl.CreatText(
                            ActivityExplain.gameObject,
                            new Vector3(
                                ActivityExplainValue.transform.localPosition.x,
                                ActivityCurState.transform.localPosition.y, 
                                -5),  
                            "ActivityTimeValue", 
                            stateInfo, 
                            Color.white,
                            FontSize.MID,
                            SpriteText.Anchor_Pos.Upper_Left, 
                            SpriteText.Alignment_Type.Left, 
                            100, 0);
        }
        else
        {
            MyDebug.LogError("Null Reward Description");
            return;
        }
        // Height runs from the label's origin down to the bottom of the status text plus 32,
        // scaled by ScreenPos2LocalPos. Example: status y -80 with height 10 gives 80 + 10 + 32 =
        // 122 before scaling; width is a fixed 640 centred on x 0.
        Rect r = new Rect(
            -320,
            0,
            640,
            (Math.Abs(ActivityCurState.transform.localPosition.y) + ActivityCurState.boundary.y + 32) * UIManager.ScreenPos2LocalPos
            );

        Goblin tt = Goblin.CreateSimple(ActivityNameBG.transform, gbd_HuoDong.HongDong_black_BG, r, "HuoDong/HongDong_black_BG");
        // The status y is local to ActivityExplain, so the label's own y is added to place the
        // backing in header space, 24 lower and at z 1 behind the texts.
        tt.transform.localPosition = new Vector3(0, ActivityExplain.transform.localPosition.y + ActivityCurState.transform.localPosition.y - 24f, 1);
    }
    /// <summary>
    /// Picks the status text by activity key from the player's counters in GameDataMng.UserInfo.
    /// Keys 1 to 5 switch to the finished text once a threshold is reached. Keys 6, 7 and 20 to 22
    /// always read as open. Any other key leaves stateInfo empty and logs.
    /// </summary>
    private void SetStateInfo(int activityID)
    {
        switch (activityID)
        {
            case 1:
                // Compares the next level: Level 48 shows "49" plus the level suffix, and Level 49
                // or more counts as finished.
                if (GameDataMng.UserInfo.Level + 1 >= 50)
                {
                    stateInfo = edStr.Inst.GetStr("ACTIVITY_FINISHED");
                }
                else
                {
                    stateInfo = (GameDataMng.UserInfo.Level + 1).ToString() + edStr.Inst.GetStr("ACTIVITY_JI");
                }
                break;
            case 2:
                if (GameDataMng.UserInfo.ToastNum >= 100)
                {
                    stateInfo = edStr.Inst.GetStr("ACTIVITY_FINISHED");
                }
                else
                {
                    stateInfo = edStr.Inst.GetStr("DANG_QIAN") + edStr.Inst.GetStr("RANK") + GameDataMng.UserInfo.BossRank;
                }
                break;
            case 3:
                if (GameDataMng.UserInfo.Recharge >= 5000)
                {
                    stateInfo = edStr.Inst.GetStr("ACTIVITY_FINISHED");
                }
                else if (GameDataMng.UserInfo.Recharge == 0)
                {
                    stateInfo = edStr.Inst.GetStr("NOTHING");
                }
                else
                {
                    stateInfo = edStr.Inst.GetStr("NOTHING");
                }
                break;
            case 4:
                if (GameDataMng.UserInfo.ALoginAllTimes >= 10)
                {
                    stateInfo = edStr.Inst.GetStr("ACTIVITY_FINISHED");
                }
                else
                {
                    stateInfo = edStr.Inst.GetStr("ACTIVITY_LOGIN_TIME") + GameDataMng.UserInfo.ALoginAllTimes.ToString() +
                                edStr.Inst.GetStr("ACTIVITY_LOGIN_TIAN");
                }
                break;
            case 5:
                if (GameDataMng.UserInfo.AFwin >= 150)
                {
                    stateInfo = edStr.Inst.GetStr("ACTIVITY_FINISHED");
                }
                else
                {
                    stateInfo = edStr.Inst.GetStr("ACTIVITY_CONGZHI") + GameDataMng.UserInfo.AccRecharge +
                                edStr.Inst.GetStr("YUAN_BAO");
                }
                break;
            case 6:
                stateInfo = edStr.Inst.GetStr("ACTIVITY_OPEN");
                break;
            case 7:
                stateInfo = edStr.Inst.GetStr("ACTIVITY_OPEN");
                break;
            case 20:
                stateInfo = edStr.Inst.GetStr("ACTIVITY_OPEN");
                break;
            case 21:
                stateInfo = edStr.Inst.GetStr("ACTIVITY_OPEN");
                break;
            case 22:
                stateInfo = edStr.Inst.GetStr("ACTIVITY_OPEN");
                break;
            default:
                stateInfo = "";
                MyDebug.Log("SetStateInfo  Error!");
                break;
        }
    }

}
