/*
 * Lets a player who has not bound an invite code yet enter one, check it on the client, and submit
 * it to the server. Start builds the input field and confirm button only while UserInfo.IsBinding
 * is 0, then fills the inherited text list. Update copies the field's text into inputString each
 * frame, and Request validates that copy before sending it. ConfirmMsg handles the reply: on
 * success it removes the input controls and runs the callback stored by SetData(Action).
 */
using System;
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;

class BindCodePanel : CodePanelBase
{
    public const int CodeNum = 8;
    private ImageButton confirmBtn;
    private UITextField confirmField;
    private Action endAct;
    /// <summary>
    /// The pattern is not anchored, but Request first requires exactly CodeNum characters, so a
    /// match means every character is a digit or capital letter: "AB12CD34" passes, "AB12CD3!"
    /// fails.
    /// </summary>
    private Regex expressing = new Regex("[0-9A-Z]{" + CodeNum + "}");
    /// <summary>
    /// Placeholder shown while the field is empty; Request treats a field still holding it the same
    /// as an empty one.
    /// </summary>
    private string textOrg = edStr.Inst.GetStr("INVITATION_CODE_BIND");

    /// <summary>
    /// Latest field text, mirrored by Update; Request validates and sends this copy rather than
    /// reading the field.
    /// </summary>
    private string inputString = string.Empty;
    /// <summary>
    /// Overloads the base SetData(List&lt;string&gt;); the callback is invoked only after a
    /// successful bind reply.
    /// </summary>
    public void SetData(Action endAct)
    {
        this.endAct = endAct;
    }
    public override void Start()
    {
        base.Start();

        // When the player is already bound, no field or button is created and the panel only shows
        // text.
        if (GameDataMng.UserInfo.IsBinding == 0)
        {
        // 验证码按钮
        confirmBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(21.32125f, y_Btn, -1), "CommonBtnUI/botton",
                                     Request, edStr.Inst.GetStr("YAN_ZHENG"));
        // 验证码输入框
        confirmField = ComUICtrl.CreatUITextField(this.gameObject, new Vector3(-22, y_Btn, -1), "TextFieldObj", 50, 12, textOrg);
        // Focusing the field clears the placeholder so typed text does not get appended to it.
        confirmField.AddFocusDelegate(ClearTip);
        }

        ShowText();

        
    }

    private void ClearTip(UITextField field)
    {
        if (confirmField.Text.Equals(textOrg))
        {
            confirmField.Text = string.Empty;
            return;
        }
    }

    protected override void Update()
    {
        base.Update();
        // Puts the placeholder back whenever the field is empty and not focused, so an unfocused
        // empty field never shows as blank.
        if (string.IsNullOrEmpty(confirmField.Text) && UIManager.instance.FocusObject != confirmField)
        {
            confirmField.Text = textOrg;
        }

        if (!inputString.Equals(confirmField.Text))
        {
            inputString = confirmField.Text;
        }
    }

    private void Request()
    {
        // Uppercasing runs before the checks so lowercase entry passes the regex: "ab12cd34"
        // becomes "AB12CD34".
        inputString = inputString.ToUpper();
        if (inputString.Equals(string.Empty) || inputString.Equals(textOrg))
        {
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            tip.SetData(edStr.Inst.GetStr("INVITATION_CODE_ERROR_EMPTY"), 2.5f);
            return;
        }
        if (inputString.Length != CodeNum)
        {
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            tip.SetData(string.Format(edStr.Inst.GetStr("INVITATION_CODE_ERROR_NUM"), CodeNum), 2.5f);
            return;
        }
        if (!expressing.IsMatch(inputString))
        {
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            tip.SetData(edStr.Inst.GetStr("INVITATION_CODE_ERROR_FORMAT"), 2.5f);
            return;
        }
        // The player's own code is rejected after uppercasing, so a lowercase copy of it is caught
        // too.
        if (inputString.Equals(GameDataMng.UserInfo.InviteCode))
        {
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            tip.SetData(edStr.Inst.GetStr("INVITATION_CODE_ERROR_BINDSELF"), 2.5f);
            return;
        }
        // The code goes through LeaveMessageUI.ProgressInput before it is sent; ConfirmMsg
        // receives the reply.
        new WebRequest("InviteCode", "inviteCodeBind", ConfirmMsg,
                   new string[] { "inviteCode", LeaveMessageUI.ProgressInput(inputString) });
    }

    private void ConfirmMsg(JsonData msg)
    {
        // Only the result strings "no_code" and "Succeed" are handled; any other value only logs
        // an error.
        if (((string)msg["result"]).ToString() == "no_code")
        {
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            tip.SetData(edStr.Inst.GetStr("INVITATION_CODE_ERROR_ABSENT"), 2.5f);
        }
        else if (((string)msg["result"]).ToString() == "Succeed")
        {
            // RewardID indexes GameInfo.BagReward, and its text is appended under the success
            // message.
            var rew = bagRewardExt.GetStr(GameDataMng.GameInfo.BagReward[(int)msg["RewardID"]]);
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            tip.SetData(edStr.Inst.GetStr("INVITATION_CODE_BIND_SUCCESS") + ("\n" + rew), 2.5f);

            if (confirmField)
            {
                Destroy(confirmField.gameObject);
            }

            if (confirmBtn)
            {
                Destroy(confirmBtn.gameObject);
            }
            // endAct must have been set through SetData(Action) before a "Succeed" reply arrives.
            endAct();
        }
        else
        {
            MyDebug.LogError("返回值错误");
        }
    }
}
