/*
 * Builds the invite-code window, which has a header and two tabs, and switches between the send
 * panel and the bind panel. Start draws the background and header, then opens the send tab. Each
 * tab action destroys the other tab's panel, does nothing if its own panel already exists, updates
 * both tab buttons and creates its panel with its text. The bind tab exists only while the player
 * is unbound, and a successful bind removes it and switches to the send tab.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
 
class InvitationCodePanel : MyPanelBase
{
    private BindCodePanel bindPanel;
    private SendCodePanel sendPanel;
    private StateButton mainSendBtn;
 
    private StateButton mainBindBtn;
    // 按钮位置
    private GameObject textObj;
    /// <summary>
    /// y_BtnTop is the row for the tab buttons and y_BtnBottom is the row for the close button.
    /// </summary>
    private float y_BtnTop = 60;
    private float y_BtnBottom = -77;
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.5f);
        Goblin.Create(this.transform, "playerbg_2", Vector3.zero, gbd_LookPlayerInfoPage.playerbg_2);
        CreateBG();
        // The send tab is the one shown when the window opens.
        SendBtnAction();
    }
 
    private List<string> CreateSendText()
    {
        var info = new List<string>();
        info.Add(edStr.Inst.GetStr("INVITATION_CODE_REWARD_T"));
        var str = edStr.Inst.GetStr("INVITATION_CODE_SEND_REWARD_M_2");
        // Five reward tiers are built the same way: a count is formatted into
        // INVITATION_CODE_SEND_REWARD and a pair into INVITATION_CODE_REWARD_2, for example 20
        // with 2000 and 50. Each part is prefixed with the COMMON_WHITE or COMMON_YELLOW string.
        str += edStr.Inst.GetStr("COMMON_WHITE") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_SEND_REWARD"), 10) + edStr.Inst.GetStr("COMMON_YELLOW") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_REWARD_2"), 1000, 10) + "\n";
        str += edStr.Inst.GetStr("COMMON_WHITE") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_SEND_REWARD"), 20) + edStr.Inst.GetStr("COMMON_YELLOW") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_REWARD_2"), 2000, 50) + "\n";
        str += edStr.Inst.GetStr("COMMON_WHITE") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_SEND_REWARD"), 30) + edStr.Inst.GetStr("COMMON_YELLOW") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_REWARD_2"), 3000, 100) + "\n";
        str += edStr.Inst.GetStr("COMMON_WHITE") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_SEND_REWARD"), 40) + edStr.Inst.GetStr("COMMON_YELLOW") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_REWARD_2"), 4000, 300) + "\n";
        str += edStr.Inst.GetStr("COMMON_WHITE") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_SEND_REWARD"), 50) + edStr.Inst.GetStr("COMMON_YELLOW") + string.Format(edStr.Inst.GetStr("INVITATION_CODE_REWARD_2"), 5000, 500) + "\n";
        info.Add(str);
        info.Add(edStr.Inst.GetStr("INVITATION_CODE_SEND_END"));
        return info;
    }

    private List<string> CreateBindText()
    {
        var info = new List<string>();
        // The empty first entry becomes a blank title in ShowText, so the reward line is shown as
        // content.
        info.Add("");
        info.Add("" + edStr.Inst.GetStr("INVITATION_CODE_REWARD_MY") + edStr.Inst.GetStr("COMMON_YELLOW")
            + edStr.Inst.GetStr("INVITATION_CODE_REWARD") + "\n");
        return info;
    }
    private void CreateBG()
    {
    
    
        // Holds the header and buttons, placed at Vector3.back so they sit in front of the
        // background.
        var go = new GameObject("BtnObj");
        go.transform.parent = this.transform;
        go.transform.localPosition = Vector3.back;
 
        ComUICtrl.CreatText(go, new Vector3(0, 85.85149f, -1), "Title", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("YAO_QING_MA"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);

        // 我的邀请码 
        ComUICtrl.CreatText(go.gameObject, new Vector3(-57, 73), "MyCode", edStr.Inst.GetStr("INVITATION_CODE_MY") + GameDataMng.UserInfo.InviteCode, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
 
        ComUICtrl.CreatText(go.gameObject, new Vector3(33.75689f, 73.47813f, -1), "MyInviteNum", edStr.Inst.GetStr("INVITATION_CODE_MY_NUM"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right);

        ComUICtrl.CreateNumSprite(go, new Vector3(41.22229f, 73.47813f, -1), "ImageNum/LevelNum", 37, NumberSprite.Align.Left)
                 .SetNumber(GameDataMng.UserInfo.BindNum.ToString());
        
        // While the player is unbound the bind tab button is created; otherwise mainBindBtn stays
        // null, and SendBtnAction checks for that.
        if (GameDataMng.UserInfo.IsBinding == 0)
        {
            mainBindBtn = ComUICtrl.CreateStateButton(go.gameObject, new Vector3(0, y_BtnTop), "CommonBtnUI/botton", BindBtnAction, edStr.Inst.GetStr("INVITATION_CODE_BIND"));
        }
        mainSendBtn = ComUICtrl.CreateStateButton(go.gameObject, new Vector3(-40, y_BtnTop), "CommonBtnUI/botton", SendBtnAction, edStr.Inst.GetStr("INVITATION_CODE_SEND"));
        // 关闭
        ComUICtrl.CreateImageButton(go.gameObject, new Vector3(0, y_BtnBottom), "CommonBtnUI/bigbotton", ClosePanel, edStr.Inst.GetStr("FAN_HUI"));
        
        textObj = new GameObject("Content");
        textObj.transform.parent = this.transform;
        textObj.transform.localPosition = Vector3.back;
    }
 
    private void BindBtnAction()
    {
        if (sendPanel)
        {
            Destroy(sendPanel.gameObject);
        }
        // Keeps a repeated click from stacking a second bind panel.
        if (bindPanel)
            return;
        mainBindBtn.SetButtonState(StateButton.State.expanded);
        mainSendBtn.SetButtonState(StateButton.State.normal);
        // 绑定
        bindPanel = CreatePanel<BindCodePanel>(transform, Vector3.back);
        // Both SetData overloads are called here, before the panel's Start uses the text list in
        // ShowText.
        bindPanel.SetData(CreateBindText());
        bindPanel.SetData(() =>
            {
                // Unity's Destroy is deferred to the end of the frame, so SendBtnAction can still
                // set this button's state right after this call.
                Destroy(mainBindBtn.gameObject);
                // 绑定成功 就 为  发送邀请码界面
                SendBtnAction();
            });
    }
 
    private void SendBtnAction()
    {
        if (bindPanel)
        {
            Destroy(bindPanel.gameObject);
        }
        if (sendPanel)
            return;
        // mainBindBtn is null when the player was already bound at Start.
        if (mainBindBtn != null)
        {
            mainBindBtn.SetButtonState(StateButton.State.normal);
        }
        mainSendBtn.SetButtonState(StateButton.State.expanded);
        // 发送
        sendPanel = CreatePanel<SendCodePanel>(transform, Vector3.back);
        sendPanel.SetData(CreateSendText());
    }
 
    void ClosePanel()
    {
        // The tab panels were created under this transform, so they are destroyed together with
        // the window.
        Destroy(this.gameObject);
    }
}
