/*
 * Builds a nickname-change panel and sends the chosen name to the server. Start lays out the
 * background, an input field and a random-name button, and adds one confirm button or confirm and
 * cancel buttons depending on isSingle. While the user types, a validation delegate strips spaces,
 * backslashes and quotes. On submit, the length is checked locally before
 * WebRequestHelper.ChangeName is called, and CheckRequest turns the server's result string into a
 * tip. A successful rename runs endAction and destroys the panel.
 */
using UnityEngine;
using LitJson;
using System;
using System.Text;

class ChangeNamePage : PageBase
{
    /// <summary>
    /// Inclusive bounds used by SendWebRequest and shown in the input hint: 1 or 11 characters are
    /// rejected, and 2 through 10 are accepted.
    /// </summary>
    const int LEN_MAX = 10;
    const int LEN_MIN = 2;

    /// <summary>
    /// Matched against the "result" field of the rename reply in CheckRequest; any other value
    /// shows no tip at all.
    /// </summary>
    const string Error_NickName_Already_Exist = "Exist";
    const string Rename_Success = "Succeed";
    const string NickName_Masking = "Mask";

    UITextField theTextField;
    SpriteText txtTitle;

    /// <summary>
    /// Runs after a successful rename, just before the page destroys itself; DaoJuNode uses it to
    /// refresh its item list.
    /// </summary>
    System.Action endAction;

    /// <summary>
    /// Read by CreateBG and Start, so it must be set before Start runs. When true, the full-screen
    /// dimming is skipped, the field is prefilled with the current nickname and only a confirm
    /// button is added.
    /// </summary>
    bool isSingle = false;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override int BG_Botton_Y
    {
        get { return MAIN_BOTTON; }
    }

    public Action EndAction
    {
        set { endAction = value; }
    }

    public bool IsSingle
    {
        set { isSingle = value; }
    }
    /// <summary>
    /// Text the field is reset to after every server reply; ClearTips treats it as placeholder text
    /// to remove on focus.
    /// </summary>
    string orgStr = string.Empty;

    public override void Start()
    {
        base.Start();
        Goblin mod = CreateBG();

        theTextField = ComUICtrl.CreatUITextField(mod.gameObject, new Vector3(-16, -2.501263f, -10), "TextFieldObj");
        theTextField.AddFocusDelegate(ClearTips);
        theTextField.AddValidationDelegate(CheckWhiteSpace);
        // Set before the isSingle branch so that single mode can overwrite it with the current
        // nickname.
        theTextField.Text = orgStr;

        CreateShaizi(mod.gameObject);

        if (isSingle)
        {
            CreateSingleButton(mod.gameObject);
            theTextField.Text = GameDataMng.UserInfo.NickName;
        }
        else
        {
            CreateDoubleButton(mod.gameObject);
        }
    }

    void CreateShaizi(GameObject parent)
    {
        // Tapping this image button calls getRandomName, which fills the field from the server.
        ImageButton sz = ComUICtrl.CreateImageButton(parent, new Vector3(25f, -2.501263f, -15), "CommonBtnUI/shaizi", getRandomName, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        sz.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
    }

    void getRandomName()
    {
        // The reply's NickName goes straight into the field; its length is only checked when the
        // user submits.
        WebRequestHelper.GetRandomName(delegate(JsonData data)
        {
            theTextField.Text = (string)data["NickName"];

        });
    }

    Goblin CreateBG()
    {
        // Only the two-button mode dims the whole screen behind the panel.
        if (!isSingle) ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.forward);

        Goblin nodeMain = Goblin.CreateSimple(transform, new Vector3(0, 40, -5), "GaiMing/gaiming");

        SpriteText nickText = ComUICtrl.CreatText(nodeMain.gameObject, new Vector3(-40.32312f, 11.18104f, -5),
            "InputNickName", edStr.Inst.GetStr("NI_CHENG_SHU_RU") + string.Format(edStr.Inst.GetStr("NI_CHENG_CHANG_DU"), LEN_MIN, LEN_MAX),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);
        nickText.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        SpriteText randomText = ComUICtrl.CreatText(nodeMain.gameObject, new Vector3(45.17805f, -2.501263f, -5),
            "Random", edStr.Inst.GetStr("SUI_JI_SHENG_CHENG"),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        randomText.transform.localScale = new Vector3(1.2f, 1.2f, 1f);

        txtTitle = ComUICtrl.CreatText(nodeMain.gameObject, new Vector3(0f, 18f, -5), "Title", string.Empty,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        txtTitle.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
        return nodeMain;
    }

    void CreateSingleButton(GameObject parent)
    {
        TexButton btn_refuse = ComUICtrl.CreateTexButton(parent, new Vector3(0, -21.90165f, -15), SendWebRequest,
            edStr.Inst.GetStr("QUE_DING"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    void CreateDoubleButton(GameObject parent)
    {
        TexButton btn_refuse = ComUICtrl.CreateTexButton(parent, new Vector3(-25, -21.90165f, -15), SendWebRequest,
            edStr.Inst.GetStr("XIU_GAI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        TexButton btn_ok = ComUICtrl.CreateTexButton(parent, new Vector3(25, -21.90165f, -15), DestroySelf,
            edStr.Inst.GetStr("QU_XIAO"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    /// <summary>
    /// Focus delegate: empties the field only while it still holds orgStr, so text the user typed
    /// survives refocusing.
    /// </summary>
    void ClearTips(UITextField field)
    {
        if (field.Text.Equals(orgStr))
            field.Text = string.Empty;
    }

    /// <summary>
    /// For a control that is a UITextField, an empty field is refilled with orgStr; otherwise,
    /// characters rejected by MaskChar are stripped. The text is reassigned only when something was
    /// actually removed.
    /// </summary>
    void AddTips(IKeyFocusable control)
    {
        UITextField field = control as UITextField;

        if (field == null)
            return;

        if (String.IsNullOrEmpty(field.Text))
        {
            field.Text = orgStr;
        }
        else
        {
            string temp = DeleteInvalidChar(field.Text);
            if (temp.Length < field.Text.Length)
                field.Text = temp;
        }
    }

    /// <summary>
    /// Returns a copy of input without the characters that MaskChar rejects.
    /// </summary>
    string DeleteInvalidChar(string input)
    {
        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < input.Length; i++)
        {
            if (!MaskChar(input[i]))
            {
                sb.Append(input[i]);
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("NI_CHENG_WU_KONG_GE"), 2.5f);
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Validation delegate: returns the input with every MaskChar character removed, so "ab c"
    /// becomes "abc". The tip appears only when the last character is masked, so "ab " shows it and
    /// "ab c" does not. Null or empty input returns early, which keeps input[inputLength - 1] from
    /// indexing an empty string.
    /// </summary>
    string CheckWhiteSpace(UITextField field, string input)
    {
        MyDebug.Log("input : " + input);
        if (String.IsNullOrEmpty(input))
            return input;

        int inputLength = input.Length;

        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < inputLength; i++)
        {
            if (MaskChar(input[i]))
                continue;

            sb.Append(input[i]);
        }

        if (MaskChar(input[inputLength - 1]))
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("NI_CHENG_WU_KONG_GE"), 2.5f);

        return input = sb.ToString();
    }

    /// <summary>
    /// Space, backslash, single quote and double quote are the characters kept out of nicknames.
    /// </summary>
    bool MaskChar(char ch)
    {
        if (ch == ' ' || ch == '\\' || ch == '\'' || ch == '"')
            return true;

        return false;
    }

    /// <summary>
    /// Emptiness and the LEN_MIN..LEN_MAX bound are checked on the raw field text, so an
    /// out-of-range name never reaches the server. The request sends the text after
    /// LeaveMessageUI.ProgressInput, and the reply goes to CheckRequest.
    /// </summary>
    void SendWebRequest()
    {
        string nickName = theTextField.Text;

        if (String.IsNullOrEmpty(nickName))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("NI_CHENG_WEI_KONG_ERROR"), 2.5f);
            return;
        }

        if (nickName.Length > LEN_MAX || nickName.Length < LEN_MIN)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("NI_CHENG_CHANG_DU_ERROR"), 2.5f);
            return;
        }
        string nickNameInp = LeaveMessageUI.ProgressInput(theTextField.Text);
        WebRequestHelper.ChangeName(nickNameInp, CheckRequest);
    }

    void CheckRequest(JsonData msg)
    {
        string result = (string)msg["result"];

        if (result.Equals(Rename_Success))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("NI_CHENG_SUCCEED"), 2.5f);

            // Game data is reported only on the CWPlatformHelper platform and only while the
            // user's level is below 2.
            if (GameDataMng.UserInfo.Level < 2 && PlatformFactory.getPlatformHelper() is CWPlatformHelper)
            {
                CWPlatformHelper platform = (CWPlatformHelper)PlatformFactory.getPlatformHelper();
                platform.CollectGameData(2, GameDataMng.UserInfo.NickName);
            }

            // endAction runs before DestroySelf, so the caller refreshes while this page still
            // exists.
            if (endAction != null) endAction();

            DestroySelf();
        }
        else if (result.Equals(NickName_Masking))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("NI_CHENG_PING_BI_ERROR"), 2.5f);
        }
        else if (result.Equals(Error_NickName_Already_Exist))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("NI_CHENG_CHONG_FU_ERROR"), 2.5f);
        }
        // Runs after every reply, including success and unrecognised results, so a rejected name
        // is cleared from the field.
        theTextField.Text = orgStr;
    }

    void OpenEyesAnimation()
    {

    }
}
