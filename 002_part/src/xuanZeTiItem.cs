/*
 * Renders one multiple-choice question in the feedback list and records which option the player
 * picked. SetData stores the question key and data; Start2 then builds the title, the question
 * text and one row per option, each with a state button keyed A to D by position. Tapping a button
 * makes it the only one in the selected state and sets the letter that GetSendString returns.
 */
using System.Collections.Generic;
using UnityEngine;

public class xuanZeTiItem : UIListItemContainer,IYiJianListItem
{
    string xuanZiTiId;
    cTi ti;

    Dictionary<XUAN_XIANG_ID, StateButton> BtnArr = new Dictionary<XUAN_XIANG_ID, StateButton>();
    /// <summary>
    /// Stays "X" until an option is tapped, so an unanswered question still contributes one letter.
    /// </summary>
    string sendString = "X";


    public void SetData(string xuanZiTiId, cTi ti)
    {
        this.xuanZiTiId = xuanZiTiId;
        this.ti = ti;
    }
    public override void Start2()
    {
        base.Start2();
        CreateTiContent();
    }
    public string GetSendString()
    {
        return sendString;
    }
    void CreateTiContent()
    {
        Goblin taksbg = Goblin.Create(transform, "RenWu/taksbg_2", Vector3.zero, gbd_RenWu.taksbg);
        taksbg.SetCellColor(new Color(0x4B / 255.0f, 0x03 / 255.0f, 0x00, 0x66 / 255.0f), 0, 0);
        taksbg.SetCellColor(new Color(0x6E / 255.0f, 0x0E / 255.0f, 0x00,0xff / 255.0f), 1, 0);
        taksbg.SetCellColor(new Color(0x00 / 255.0f, 0x00 / 255.0f, 0x00, 0x96 / 255.0f), 3, 0);

        float biaoTiY = 31.50458f;
        // The key is parsed as a number and shown one-based, so key "0" is titled as question 1; a
        // non-numeric key throws FormatException.
        ComUICtrl.CreatText(gameObject, new Vector3(0, biaoTiY, -1), "BIAO_TI", string.Format(edStr.Inst.GetStr("WEN_JUAN_DIAO_CHA_BIAO_TI"),(int.Parse(xuanZiTiId)+1)), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(-50, 22.5f, -1), "ti", ti.tiNeiRong, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 100, 0);
        float xiang_baifenty = 11;
        // Rows start at y 11 and step down by 11 (11, 0, -11, -22 for four options). The button
        // sits at x 50, mirroring the letter at -50.
        float xx = -50, yy = 11, zz = -1;
        int ziMuId = 0;
        foreach (var item in ti.xuanXiang)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(xx, yy, zz), "zimu", item.Value.xuanXiangZiMu, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
            ComUICtrl.CreatText(gameObject, new Vector3(xx + 5, yy, zz), "xuanxiangneirong", item.Value.xuanXiangNeiRong, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 90, 0);
            StateButton tempStatebutton = ComUICtrl.CreateStateButton(gameObject, new Vector3(-xx, yy, zz - 1), "CardGroupItem/ListSelect", null, string.Empty);
            tempStatebutton.transform.localScale = new Vector3(1, 1, 1);
            // Only the first four options get a click callback. The letter sent comes from the
            // option's position, not from its letter in the data.
            if (ziMuId == 0)
            {
                tempStatebutton.ButtonCallBack = () =>
                {
                    SetStateButtonArr(XUAN_XIANG_ID.A);
                };
            }
            else if (ziMuId == 1)
            {
                tempStatebutton.ButtonCallBack = () =>
                {
                    SetStateButtonArr(XUAN_XIANG_ID.B);
                };
            }
            else if (ziMuId == 2)
            {
                tempStatebutton.ButtonCallBack = () =>
                {
                    SetStateButtonArr(XUAN_XIANG_ID.C);
                };
            }
            else if (ziMuId == 3)
            {
                tempStatebutton.ButtonCallBack = () =>
                {
                    SetStateButtonArr(XUAN_XIANG_ID.D);
                };
            }
            // Keys are added in order 0, 1, 2 and so on, which SetStateButtonArr relies on when it
            // walks them by index.
            BtnArr.Add((XUAN_XIANG_ID)ziMuId, tempStatebutton);
            yy -= xiang_baifenty;
            ziMuId++;
        }
    }
    enum XUAN_XIANG_ID
    {
        A,
        B,
        C,
        D
    }
    void SetStateButtonArr(XUAN_XIANG_ID buttonID)
    {
        // Every button goes back to state 1 before the chosen one is set to 2, so at most one
        // button is in state 2 at a time.
        for (int i = 0; i < BtnArr.Count; i++)
        {
            BtnArr[(XUAN_XIANG_ID)i].SetButtonState(1, 0);
        }
        if (buttonID == XUAN_XIANG_ID.A)
        {
            BtnArr[XUAN_XIANG_ID.A].SetButtonState(2, 0);
            setStateA();
        }
        else if (buttonID == XUAN_XIANG_ID.B)
        {
            BtnArr[XUAN_XIANG_ID.B].SetButtonState(2, 0);
            setStateB();
        }
        else if (buttonID == XUAN_XIANG_ID.C)
        {
            BtnArr[XUAN_XIANG_ID.C].SetButtonState(2, 0);
            setStateC();
        }
        else if (buttonID == XUAN_XIANG_ID.D)
        {
            BtnArr[XUAN_XIANG_ID.D].SetButtonState(2, 0);
            setStateD();
        }

    }
    void setStateA()
    {
        sendString = "A";
    }
    void setStateB()
    {
        sendString = "B";
    }
    void setStateC()
    {
        sendString = "C";
    }
    void setStateD()
    {
        sendString = "D";
    }
}
