/*
 * Builds one activity entry in a vertical list. It looks up activity data by activityID and lays
 * out sprite texts for the name, the date range, the description, the rewards and the player's
 * current state, stacking the rows downward. A divider goes at the bottom of the entry. Start2
 * places each row using the running height total disY. SetStateInfo turns the id and the current
 * user figures into the state line. activityID must be assigned before Start2 runs; otherwise the
 * default id 1 is used.
 */
using UnityEngine;

public class ActivityItem_2 : UIListItemContainer
{
    int text_MaxLength = 78;
    string stateInfo;
    public int activityID = 1;

    public override void Start2()
    {
        base.Start2();

        activity acInfo = null;

        // An id missing from the Activity table leaves the item empty, since every child is
        // created inside this branch.
        if (GameDataMng.GameInfo.Activity.TryGetValue(activityID, out acInfo))
        {
            SpriteText sptAcName = ComUICtrl.CreatText(gameObject,
                                                       new Vector3(0, 0, 0), 
                                                       "Name",
                                                       edStr.Inst.GetStr("TIAOZHAN_ORANGE")+acInfo.Name,
                                                       Color.white,
                                                       FontSize.BIG,
                                                       SpriteText.Anchor_Pos.Middle_Center,
                                                       SpriteText.Alignment_Type.Left, 100);
            // The name and date sit at fixed offsets from the item origin. Only the rows below
            // them are stacked dynamically.
            sptAcName.transform.localScale = new Vector3(1.15f, 1.15f, 1);

            SpriteText sptDate = ComUICtrl.CreatText(gameObject,
                                                     new Vector3(0, -7.717026f),
                                                            "Date",
                                                            edStr.Inst.GetStr("TIAOZHAN_BLUE") + MyTime.ConertDataTimeInt(acInfo.STime) + edStr.Inst.GetStr("DAO") + MyTime.ConertDataTimeInt(acInfo.ETime),
                                                            Color.white,
                                                            FontSize.BIG,
                                                            SpriteText.Anchor_Pos.Middle_Center,
                                                            SpriteText.Alignment_Type.Left, 100);
            sptDate.transform.localScale = new Vector3(1.1f, 1.1f);

            // Dy is the top of the stacked section, x its left edge and x_Start the indent of each
            // value column relative to its label. disY accumulates the heights of the rows already
            // placed.
            float Dy = -12.83891f;

            float x = -58.99893f;
            float x_Start = 23.5f;
            float disY = 0;

            // The explain label is the parent of every later row. All of them are therefore
            // positioned in its local space and inherit its 1.15 scale.
            SpriteText explain = ComUICtrl.CreatText(gameObject,
                                                     new Vector3(x, Dy, -5),
                                                                       "Descr",
                                                                       edStr.Inst.GetStr("ACTIVITY_EXPLAIN"),
                                                                       Color.white,
                                                                       FontSize.MID,
                                                                       SpriteText.Anchor_Pos.Upper_Left,
                                                                       SpriteText.Alignment_Type.Left, 100);

            explain.transform.localScale = new Vector3(1.15f, 1.15f, 1);
            // Values wrap at text_MaxLength (78) rather than the 100 used for labels, so long text
            // stays within the column right of x_Start.
            SpriteText explainValue = ComUICtrl.CreatText(explain.gameObject,
                                                          new Vector3(x_Start, 0, 0),
                                                                         "ActivityExplainValue",
                                                                         acInfo.Descr,
                                                                         Color.white,
                                                                         FontSize.MID,
                                                                         SpriteText.Anchor_Pos.Upper_Left,
                                                                         SpriteText.Alignment_Type.Left, text_MaxLength);
            // A row is as tall as the taller of its label and its value. A three-line description
            // therefore pushes the next row down by the value's boundary height, not the label's.
            disY += Mathf.Max(explain.boundary.y, explainValue.boundary.y);

            // Placed at -disY inside explain, this row starts directly under the description row.
            SpriteText ac_Reward = ComUICtrl.CreatText(explain.gameObject,
                                                       new Vector3(0, -disY),
                                                                      "ActivityReaward",
                                                                      edStr.Inst.GetStr("ACTIVITY_REWARD_EXPLAIN"),
                                                                      Color.white,
                                                                      FontSize.MID,
                                                                      SpriteText.Anchor_Pos.Upper_Left,
                                                                      SpriteText.Alignment_Type.Left, 100);

            // With no Reward collection, no value text is created and only the label's height
            // advances disY.
            if (acInfo.Reward != null)
            {
                string reward = string.Empty;
                int cout = 0;
                foreach (var nn in acInfo.Reward)
                {
                    // Entries that are null, empty or start with a space are skipped. For example,
                    // values "A", " x" and "B" join into "A\nB".
                    if (string.IsNullOrEmpty(nn.Value) || nn.Value[0] == ' ')
                        continue;
                    // cout counts the entries already appended, so the newline goes only between
                    // entries and never before the first one.
                    if (cout != 0)
                    {
                        reward += '\n';
                    }
                    reward += nn.Value;
                    cout++;
                }
                SpriteText rewardValue = ComUICtrl.CreatText(ac_Reward.gameObject,
                                                             new Vector3(x_Start, 0),
                                                                                         "AwardDescr",
                                                                                         reward,
                                                                                         Color.white,
                                                                                         FontSize.BIG,
                                                                                         SpriteText.Anchor_Pos.Upper_Left,
                                                                                         SpriteText.Alignment_Type.Left, text_MaxLength);
                disY += Mathf.Max(ac_Reward.boundary.y, rewardValue.boundary.y);
            }
            else
            {
                // With no reward values, this row's height is just the label's.
                disY += ac_Reward.boundary.y;
            }

            SpriteText curState = ComUICtrl.CreatText(explain.gameObject,
                                                      new Vector3(0, -disY),
                                                                     "CurState",
                                                                     edStr.Inst.GetStr("ACTIVITY_CURSTATE"),
                                                                     Color.white,
                                                                     FontSize.MID,
                                                                     SpriteText.Anchor_Pos.Upper_Left,
                                                                     SpriteText.Alignment_Type.Left, 100);

            // The state text is recomputed from live user data each time the item is built.
            SpriteText curStateValue = ComUICtrl.CreatText(curState.gameObject,
                                                           new Vector3(x_Start, 0, 0),
                                                                          "StateValue",
                                                                          SetStateInfo(activityID),
                                                                          Color.white,
                                                                          FontSize.MID,
                                                                          SpriteText.Anchor_Pos.Upper_Left,
                                                                          SpriteText.Alignment_Type.Left, 100);
            // After this line, disY is the total height of all stacked rows in explain's local
            // units.
            disY += Mathf.Max(curState.boundary.y, curStateValue.boundary.y);

            // disY is multiplied by 1.15 because the rows live inside explain, which is scaled
            // 1.15. That converts their height into this item's space. Example: Dy -12.84 and disY
            // 30 give y = -12.84 - 34.5 - 3 = -50.34.
            GameObject baiXian = Goblin.CreateSimple(transform, new Vector3(0, Dy - disY * (1.15f) - 3), "CommonBtnUI/BaiXian", null, GBE_Anchor.Middle_Center).gameObject;

            baiXian.transform.localScale = new Vector3(0.95f, 1f, 1);

        }
    }

    /// <summary>
    /// Maps an activity id to a status string. Ids with a target return the ACTIVITY_FINISHED text
    /// once the user value reaches the threshold; otherwise they return a progress string built
    /// from user data. Unlisted ids return an empty string, so the value row shows nothing.
    /// </summary>
    string SetStateInfo(int activityID)
    {
        switch (activityID)
        {
            case 1:
              // Compares Level + 1 with 50. Level 49 counts as finished; level 10 displays "11"
              // followed by the ACTIVITY_JI text.
              if( GameDataMng.UserInfo.Level + 1 >= 50)
                    return edStr.Inst.GetStr("ACTIVITY_FINISHED");
              else
                    return (GameDataMng.UserInfo.Level + 1).ToString()+edStr.Inst.GetStr("ACTIVITY_JI");
            case 2:
                // The threshold is ToastNum at 100, but the progress text shows BossRank instead.
                if(GameDataMng.UserInfo.ToastNum >= 100)
                    return edStr.Inst.GetStr("ACTIVITY_FINISHED");
                else
                    return edStr.Inst.GetStr("DANG_QIAN")+edStr.Inst.GetStr("RANK")+GameDataMng.UserInfo.BossRank;
            case 3:
                // At 5000 or above the result is finished. Below that, both remaining branches
                // return the NOTHING text.
                if(GameDataMng.UserInfo.Recharge >= 5000)
                    return edStr.Inst.GetStr("ACTIVITY_FINISHED");
                else if(GameDataMng.UserInfo.Recharge == 0)
                    return edStr.Inst.GetStr("NOTHING");
                else
                    return edStr.Inst.GetStr("NOTHING");
            case 4:
                if(GameDataMng.UserInfo.ALoginAllTimes >= 10)
                    return edStr.Inst.GetStr("ACTIVITY_FINISHED");
                else
                    return edStr.Inst.GetStr("ACTIVITY_LOGIN_TIME") + GameDataMng.UserInfo.ALoginAllTimes.ToString() + edStr.Inst.GetStr("ACTIVITY_LOGIN_TIAN");
            case 5:
                // Completion is tested on AFwin against 150, while the progress text shows
                // AccRecharge.
                if (GameDataMng.UserInfo.AFwin >= 150)
                    return edStr.Inst.GetStr("ACTIVITY_FINISHED");
                else
                    return edStr.Inst.GetStr("ACTIVITY_CONGZHI") + GameDataMng.UserInfo.AccRecharge + edStr.Inst.GetStr("YUAN_BAO");
            // Ids 6, 7, 20, 21 and 22 carry no progress check and always return the ACTIVITY_OPEN
            // text.
            case 6:
                return edStr.Inst.GetStr("ACTIVITY_OPEN");
            case 7:
                return edStr.Inst.GetStr("ACTIVITY_OPEN");
            case 20:
                return edStr.Inst.GetStr("ACTIVITY_OPEN");
            case 21: return edStr.Inst.GetStr("ACTIVITY_OPEN");
            case 22: return edStr.Inst.GetStr("ACTIVITY_OPEN");
            default:
                return string.Empty;
        }
    }
}
