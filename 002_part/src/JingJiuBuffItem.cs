/*
 * Shows one buff offer as a list row. The icon and description are built once in Start2, while
 * Update recomputes the button's text and handler every frame from the user's active buff, VIP
 * flags and currencies. SetData must run before Start2, because the text and icon read
 * toastBuffItem. Buying, cancelling and timer expiry each end in a server request; its reply shows
 * a tip and calls refreshPage, which the owning page uses to rebuild its list.
 */
using System;
using UnityEngine;
using LitJson;
public class JingJiuBuffItem:UIListItemContainer{
    public enum BuffBuyType
    {
        ZUI_JIU_DU = 1,
        YUAN_BAO = 2
    }
	private ToastBuffItem toastBuffItem;
	private System.Action refreshPage;
	private ImageButton buffBtn;
    private SpriteText UpdateTimerText;
    public void SetData(ToastBuffItem buffItem, System.Action refreshPage)
    {
		toastBuffItem = buffItem;
        this.refreshPage = refreshPage;
    }
	public override void Start2 ()
	{
		base.Start2();
		Goblin.CreateSimple(transform, new Vector3(0f, 15, 0f), "TiaoZhan/shred_up");
        down = Goblin.CreateSimple(transform, new Vector3(0f, -15, 0f), "TiaoZhan/shred_up");
		CreateText ();
		CreateBtn ();
	}
	private void CreateText(){
		ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-42, 0, -2), "MainPageInfo/ico_" + toastBuffItem.ID);
		// ID 3 uses its own format string; both format strings receive Attr and Time.
		if (toastBuffItem.ID == 3) {
			ComUICtrl.CreatText (gameObject, new Vector3 (-5.8f, 0, 0), "toastBuffItemAttr", string.Format (edStr.Inst.GetStr("JingjiuXiaoguo2"), toastBuffItem.Attr.ToString (), toastBuffItem.Time.ToString ()),
				Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 50);
		} else {
			ComUICtrl.CreatText (gameObject, new Vector3 (-5.8f, 0, 0), "toastBuffItemAttr", string.Format (edStr.Inst.GetStr("JingjiuXiaoguo1"), toastBuffItem.Attr.ToString (), toastBuffItem.Time.ToString ()),
				Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 50);
		}
	}
    private void CreateBtn()
    {
		buffBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(38, 0, 0), "CommonBtnUI/tex_button", null, string.Empty, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        UpdateTimerText = ComUICtrl.CreatText(buffBtn.gameObject, new Vector3(0, 2.8f, 0f), "UpdateTimerText", string.Empty,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100);
    }

    Goblin down;
    bool isRotated = false;
    /// <summary>
    /// The lower strip is turned 180 degrees on the first frame only, guarded by isRotated.
    /// </summary>
    private void Update()
    {
        if (!isRotated) {
            isRotated = true;
            down.transform.Rotate(0f,0f, 180f);
        }
		// Active case: this row's ID matches the user's buff and time remains. The timer is cut to
		// whole seconds, so 59.7 shows as 59, and the button opens a cancel confirmation.
		// delJinJiuBuff records that this row saw the buff running.
		if (toastBuffItem.ID == GameDataMng.UserInfo.Toast.ID &&GameDataMng.UserInfo.Toast.UpdateTimer > 0f)//已购买
		{
			String timeStr = ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.Toast.UpdateTimer);
            buffBtn.Text = timeStr+"\n"+edStr.Inst.GetStr("QU_XIAO");
			buffBtn.ButtonCallBack = new Action(CreatePopWin);
            delJinJiuBuff = true;
        }
		else
        {
            VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo();
			// ID 3 needs the EnableRuchiRuzui VIP flag to equal 1; otherwise the button links to
			// the VIP page and shows the level from GameInfoHelp.
			if (toastBuffItem.ID == 3 && vipInfo.EnableRuchiRuzui != 1) {//入迟入罪特判 未解锁
				int vipLevel = GameInfoHelp.getRuchiRuzuiVipLevel();
				buffBtn.Text = string.Format(edStr.Inst.GetStr("HuoquVIP"), vipLevel);
				buffBtn.ButtonCallBack = new System.Action(() => {
					MainMenuMeths.Inst.SetBtnVipPage();
				});
			} else {
				// Type 1 is priced against ToastAdd and type 2 against YuanBao, both using Toast
				// as the cost. The button is disabled when the balance is lower, for example
				// ToastAdd 40 against a cost of 50. The disabled branches keep the previous
				// ButtonCallBack.
				if (toastBuffItem.Type == (int)BuffBuyType.ZUI_JIU_DU && GameDataMng.UserInfo.ToastAdd < toastBuffItem.Toast)
				{
					buffBtn.controlIsEnabled = (false);
				}
				else if (toastBuffItem.Type == (int)BuffBuyType.YUAN_BAO && GameDataMng.UserInfo.YuanBao < toastBuffItem.Toast)
				{
					buffBtn.controlIsEnabled = (false);
				}
				else
				{
					buffBtn.controlIsEnabled = (true);
					buffBtn.ButtonCallBack = (DoBuff);
				}
				UpdateTimerText.Text = string.Empty;
				string format = toastBuffItem.Type == (int)BuffBuyType.ZUI_JIU_DU ? edStr.Inst.GetStr("X_DIAN_ZUI_JIU_DU") : edStr.Inst.GetStr("X_YUAN_BAO");
				buffBtn.Text = string.Format(format, toastBuffItem.Toast);
			}
        }
        // Once a row that saw the buff running finds the timer at or below zero, it sends
        // delToastBuff once and clears the flag, so later frames do not send it again.
        if (GameDataMng.UserInfo.Toast.UpdateTimer <= 0f && delJinJiuBuff)
        {
			new WebRequest ("userFriendBuff", "delToastBuff", DoCancelCallBack);
            delJinJiuBuff = false;
        }
    }

    bool delJinJiuBuff = false;
	private void DoBuff()
	{
		WebRequestHelper.JingjiuBuffer(toastBuffItem.ID, this.DobuffCallBack);
	}

    private void CreatePopWin()
    {
        PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("NI_QUE_DING_YAO_QU_XIAO_JING_JIU"),edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), CancelDoBuff);
    }
	private void CancelDoBuff()
	{
		WebRequestHelper.CanelJingjiuBuff(toastBuffItem.ID,DoCancelCallBack);
	}
	
    private void DobuffCallBack(LitJson.JsonData msg)
    {     
		string info = edStr.Inst.GetStr("CHENG_GONG");
		// IDs 1 to 3 build the same attribute and duration text; any other ID keeps the plain
		// success text.
		if (toastBuffItem.ID == 1) {
			info = edStr.Inst.GetStr ("KA_ZU_ZONG_SHU_XING") + " + " + toastBuffItem.Attr + "%," + string.Format (edStr.Inst.GetStr ("CHI_XU"), toastBuffItem.Time);
		} else if (toastBuffItem.ID == 2) {
			info = edStr.Inst.GetStr ("KA_ZU_ZONG_SHU_XING") + " + " + toastBuffItem.Attr + "%," + string.Format (edStr.Inst.GetStr ("CHI_XU"), toastBuffItem.Time);
		} else if (toastBuffItem.ID == 3) {
			info = edStr.Inst.GetStr ("KA_ZU_ZONG_SHU_XING") + " + " + toastBuffItem.Attr + "%," + string.Format (edStr.Inst.GetStr ("CHI_XU"), toastBuffItem.Time);
		}
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(info, 2.5f);
        refreshPage();
    }

	/// <summary>
	/// Shared by manual cancel and timer expiry, so both end with the same tip and a page refresh.
	/// </summary>
	private void DoCancelCallBack(LitJson.JsonData msg)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("NIN_DE_ZHUANG_TAI_YI"), 2.5f);
		refreshPage();
	}
}
