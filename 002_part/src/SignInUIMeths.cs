/*
 * Account registration page. Start reads any saved quick-login entry, then creates the confirm and
 * back buttons, a dark background, four input fields and their labels. Update tints the focused
 * field red every frame. SubmitInfo checks the fields locally, then sends one of two register
 * requests, chosen by whether the saved entry was a quick registration. registerCallback turns the
 * server's result into a tip, a cleared field, a return to loading, or a login.
 */
using LitJson;
using UnityEngine;

public class SignInUIMeths : PageBase
{
	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}
	public override int BG_Botton_Y
	{
		get
		{
			return MAIN_BOTTON;
		}
	}
	UITextField txtUsername;
	UITextField txtPassword;
	UITextField txtEmail;
	UITextField txtNickname;

	private string QuickEnterName;
	private string QuickEnterPassWord;
	private bool QuickEnterAutoLogin;

	public override void Start()
	{
		base.Start();
		// Must run before any submit, since SubmitInfo reads the quick-enter values set here.
		LoginInfoInit();

		//创建按钮
		ComUICtrl.CreateImageButton(gameObject, new Vector3(-30f, -55f, -5), "CommonBtnUI/bigbotton", SubmitInfo, edStr.Inst.GetStr("QUE_REN"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		ComUICtrl.CreateImageButton(gameObject, new Vector3(30f, -55f, -5), "CommonBtnUI/bigbotton", CloseRegisterUI, edStr.Inst.GetStr("FAN_HUI"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		// 创建背景框
		ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 25, 1f), 15, 15, 0.5f, true);
		//创建单选框
		CreateTextFields();
		//创建文本
		CreateLabels();
	}

	// 创建文本
	private void CreateLabels()
	{
		//标题
		ComUICtrl.CreatText(gameObject, new Vector3(0f, 78.5f, 0f), "Title", edStr.Inst.GetStr("ZHU_CE_ZHANG_HAO"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).transform.localScale = 1.5f * Vector3.one;
        // 账号
        ComUICtrl.CreatText(gameObject, new Vector3(-40, 55, 0), "username", edStr.Inst.GetStr("ZHANG_HAO"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left).transform.localScale = 1.3f * Vector3.one;
        ComUICtrl.CreatText(gameObject, new Vector3(-12, 45, 0), "username_tip", edStr.Inst.GetStr("ZHANG_HAO_TI_SHI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        // 密码
        ComUICtrl.CreatText(gameObject, new Vector3(-40, 35, 0), "password", edStr.Inst.GetStr("MI_MA"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left).transform.localScale = 1.3f * Vector3.one;
        ComUICtrl.CreatText(gameObject, new Vector3(-12, 25, 0), "password_tip", edStr.Inst.GetStr("MI_MA_TI_SHI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        // 邮箱
        ComUICtrl.CreatText(gameObject, new Vector3(-40, 15, 0), "email", edStr.Inst.GetStr("YOU_XIANG"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left).transform.localScale = 1.3f * Vector3.one;
        ComUICtrl.CreatText(gameObject, new Vector3(-12, 5, 0), "email_tip", edStr.Inst.GetStr("YOU_XIANG_TI_SHI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        //昵称
        ComUICtrl.CreatText(gameObject, new Vector3(-40, -5, 0), "nickname", edStr.Inst.GetStr("NI_CHENG"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left).transform.localScale = 1.3f * Vector3.one;
        ComUICtrl.CreatText(gameObject, new Vector3(-12, -15, 0), "nickname_tip", edStr.Inst.GetStr("NI_CHENG_TI_SHI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
    }
	//创建文本框
	private void CreateTextFields()
	{
        Vector3 position = Vector3.zero;
        position = new Vector3(10, 55, -5);
        txtUsername = ComUICtrl.CreatUITextField(gameObject, position, "TextFieldObj");
        position = new Vector3(10, 35, -5);
        txtPassword = ComUICtrl.CreatUITextField(gameObject, position, "TextFieldObj");
        txtPassword.password = true;
        position = new Vector3(10, 15, -5);
        txtEmail = ComUICtrl.CreatUITextField(gameObject, position, "TextFieldObj");
        // maxLength is set to 0 on the email field only; the other fields keep whatever
        // CreatUITextField gives them.
        txtEmail.maxLength = 0;
        position = new Vector3(10, -5, -5);
        txtNickname = ComUICtrl.CreatUITextField(gameObject, position, "TextFieldObj");
    }

	protected override void Update()
	{
		base.Update();
		// All four fields are read every frame, so Update relies on Start having already run
		// CreateTextFields.
		setFocusInputColor(txtUsername);
		setFocusInputColor(txtPassword);
		setFocusInputColor(txtEmail);
		setFocusInputColor(txtNickname);
	}

	private void setFocusInputColor(UITextField x)
	{
		// Red marks the field that is UIManager's current focus object; every other field is set
		// back to white.
		x.spriteText.Color = UIManager.instance.FocusObject == x ? Color.red : Color.white;
	}

	//提交信息
	public void SubmitInfo()
	{
		// Checks run in a fixed order and stop at the first failure: any empty field, then email
		// form, then username length, then password length. Each failure shows its own tip.
		if (txtUsername.Text == string.Empty ||
			txtPassword.Text == string.Empty ||
			txtEmail.Text == string.Empty ||
			txtNickname.Text == string.Empty)
		{
			//信息不完整或格式错误
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_SIGNIN_INFOERR"));
			return;
		}

		if (!isValidEmail(txtEmail.text))
		{
			//邮箱地址格式错误
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_INVALID_EMAIL"));
			return;
		}

		if (!checkLength(txtUsername.text, 3, 10))
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_WRONG_USERNAME"));
			return;
		}

		if(!checkLength(txtPassword.text, 3, 10))
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_WRONG_PASSWORD"));
			return;
		}

		// For a saved quick registration, the raw request also carries the stored quick-enter name
		// and password as saved, while the typed fields pass through ProgressInput. Otherwise the
		// helper sends only the four typed fields. Both paths answer in registerCallback.
		if(QuickEnterAutoLogin)
		{
			new WebRequest("newUserRegister", string.Empty, registerCallback, "UserName"       , LeaveMessageUI.ProgressInput(txtUsername.Text)
																			, "NickName"       , LeaveMessageUI.ProgressInput(txtNickname.Text)
																			, "PassWord"       , LeaveMessageUI.ProgressInput(txtPassword.Text)
																			, "QuickEnterName" , QuickEnterName
																			, "QuickEnterPassWord", QuickEnterPassWord
																			, "Email"          , LeaveMessageUI.ProgressInput(txtEmail.Text));
		}
		else
		{
		WebRequestHelper.RegisterAccount(LeaveMessageUI.ProgressInput(txtUsername.Text), LeaveMessageUI.ProgressInput(txtNickname.Text),
		                                 LeaveMessageUI.ProgressInput(txtPassword.Text), LeaveMessageUI.ProgressInput(txtEmail.Text), registerCallback);
		}
	}

	/// <summary>
	/// Bounds are inclusive: with 3 and 10, 'abc' and a 10-character text pass, while 'ab' or an
	/// 11-character text fails.
	/// </summary>
	private bool checkLength(string text, int min, int max)
	{
		int len = text.Length;
		return len >= min && len <= max;
	}

	private bool isValidEmail(string email)
	{
		string MatchEmailPattern = @"[\w-]+@([\w-]+\.)+[\w-]+";
		if (System.Text.RegularExpressions.Regex.IsMatch(email, MatchEmailPattern))
			return true;
		return false;
	}

	public void registerCallback(JsonData token)
	{

		// The cast to string relies on the reply always carrying a string result field.
		switch((string)token["result"])
		{
			case "Error_UserName":
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_WRONG_USERNAME"));
				break;
			case "Error_PassWord":
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData( edStr.Inst.GetStr("ERRORTIPS_SIGNIN_PASSWORD"));
				break;
			case "Error_NickName_Already_Exist":
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_SIGNIN_NICKNAME_EXIST"));
				// On a name clash only the clashing field is cleared, so the other fields stay
				// filled for a retry.
				txtNickname.Text = string.Empty;
				break;
			case "Error_UserName_Already_Exist":
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_SIGNIN_USERNAME_EXIST"));
				txtUsername.Text = string.Empty;
				break;
			case "Error_Old_User_Not_Exist":
				PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("ERRORTIPS_SIGNIN_OLD_USER_NOT_EXIST"), edStr.Inst.GetStr("QUE_DING"),
					delegate
					{
						// After the player confirms, the saved login history is cleared and a
						// fresh LoadingUIMeths page is created at the root.
						LoginHistory.Instance().Clear();
						PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
					});
				break;

			case "Succeed":
				// The login uses the field text as typed, not the ProgressInput form that was sent
				// to the server.
				LoadingUIMeths.myLogin(txtUsername.Text, txtPassword.Text);
				MainMenuMeths.Inst.showGlobalChat = false;
				break;
			default:
				// Any result not listed above trips the debug assertion and otherwise does
				// nothing.
				MyDebug.Assert(false);
				break;
		}
	}

	/// <summary>
	/// 注册则读取保存好的快速登录信息
	/// </summary>
	private void LoginInfoInit()
	{
		// GetInfo must return an entry; its IsQuickRegister flag later decides which request
		// SubmitInfo sends.
		OneLoginInfo newInfo = LoginHistory.Instance().GetInfo();
		QuickEnterName = newInfo.Username;
		QuickEnterPassWord = newInfo.Password;
		QuickEnterAutoLogin = newInfo.IsQuickRegister;
	}

	public void CloseRegisterUI()
	{
		// Destroying the page's own GameObject closes the form without sending anything.
		Destroy(gameObject);
	}
}
