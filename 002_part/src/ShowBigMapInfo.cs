/*
 * ShowBigMapInfo has empty Start and Update methods. ShowBuffInfo holds one buff name and its text
 * lines. ShowBuffPanel draws a full-screen dimmed popup that lists those buffs and a close button.
 * SetData has to be called before Start, because Start builds every label from the list at that
 * moment.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShowBigMapInfo : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}

public class ShowBuffInfo
{
    public string BuffName;
    public List<string> BuffNeiRongList = new List<string>();
}


public class ShowBuffPanel : MyPanelBase
{
    List<ShowBuffInfo> ShowBuffInfoList = new List<ShowBuffInfo>();
    
    public override void Start()
    {
        base.Start();

        // The panel is moved to z -400 when it starts.
        transform.localPosition = new Vector3(0, 0, -400);

        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.5f);     //背景是黑屏
        float PosZ = -1;

        Goblin.Create(transform, "TalentInfo/card_bg", new Vector3(0, 0, 0), gbd_TalentInfo.card_bg);
        string tempStr = "";
        // Each buff name is drawn at PosY, and each content line first moves 6 down. One buff with
        // two lines puts the name at 44.5 and the lines at 38.5 and 32.5; the extra 7 gap then
        // puts the next name at 25.5.
        float PosY = 44.5f;
        ComUICtrl.CreatText(gameObject, new Vector3(0, 0  + 80 - 28.6868f, PosZ),"ShuXingJiaCheng" ,edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("SHU_XING_JIA_CHENG"),
                              Color.white, FontSize.BIG,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100 , 0);

        foreach (var item in ShowBuffInfoList)
        {
            // The loop stops at the first buff whose content list is empty, so no buff after it is
            // shown.
            if (item.BuffNeiRongList.Count > 0)
            {
                tempStr = item.BuffName;
                var tempStxxt = ComUICtrl.CreatText(gameObject, new Vector3(0, PosY + 0, PosZ + 1), "BuffName", tempStr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
                Goblin.Create(tempStxxt.transform, "Msg/bg_tip", new Vector3(0, 0, 1f), gbd_Msg.bg_tip);

                foreach(var tempStr1 in item.BuffNeiRongList)
                {
                    PosY -= 6;
				    ComUICtrl.CreatText(gameObject, new Vector3(0, PosY + 0, PosZ+1), "BuffNeiRong", tempStr1, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Left);

                }

                PosY -= 7;

                
            }
            else
            {
                MyDebug.Log("nothing!!!!!!!!!!!");
                break;
            }
        }

        // 创建关闭按钮
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, 0 + 13.65f - 13.58688f + 35 - 15, PosZ+1), jj, 
            edStr.Inst.GetStr("GUAN_BI"),
                                             "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle);
    }

    public void SetData(List<ShowBuffInfo> ShowBuffInfoList)
    {
        // Stores the caller's list itself rather than a copy.
        this.ShowBuffInfoList = ShowBuffInfoList;
    }

    private void jj()
    {
        // Destroys the whole panel, dimmed background included.
        Destroy(gameObject);
    }
    
}
