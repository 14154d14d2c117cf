/*
 * Shows a modal panel where the user types a gift-code key and sends it to the server. The text
 * field starts with a placeholder prompt that is cleared on focus. Request rejects the placeholder
 * or empty input, then normalises the key before calling WebRequestHelper.ApplyCdkeyInfo.
 * RequestCallBack maps each result string to a message box; on success it opens a reward chest
 * panel that closes this one when done.
 */
using System;
using UnityEngine;
using LitJson;

public class cdkeyPanel : MyPanelBase
{	
	private UITextField theTextField;
	
	/// <summary>
	/// Holds the placeholder prompt at first, but Request overwrites it with the last submitted
	/// text, which clearTips then compares against.
	/// </summary>
	private string inputString = edStr.Inst.GetStr("LIBAO_CDKEY");

	public override void Start ()
	{
		base.Start ();
		
		ComUICtrl.CreatBlackBgFullScreen(gameObject,new Vector3(0,0,2),0.5f);
		Goblin.Create(transform, "cdkeyPanelBG", new Vector3(0,0,0), gbd_XinShou.BoxWithoutTitle);
		
		ComUICtrl.CreateImageButton (gameObject, new Vector3 (25, 3.1f, -5), "CommonBtnUI/botton", delegate{
			Request();
		}, edStr.Inst.GetStr("YAN_ZHENG"), SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center);

		ComUICtrl.CreateImageButton (gameObject, new Vector3 (0, -35, -5), "CommonBtnUI/bigbotton", delegate{
			Destroy(gameObject);		
		}, edStr.Inst.GetStr("GUAN_BI"), SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center);



		theTextField = ComUICtrl.CreatUITextField(gameObject, new Vector3(25, 20, -5), "TextFieldObj");
		theTextField.AddFocusDelegate(clearTips);
		theTextField.Text = inputString;
		
	
	}
	
	/// <summary>
	/// Alternative field builder that loads the TextFieldObj prefab, anchors its text left and
	/// limits input to 10 characters.
	/// </summary>
	private GameObject CreatTextField (GameObject parent) {
		UnityEngine.Object sendGoodsPrefab =  Resources.Load("LoadingTextField/TextFieldObj");
		GameObject newCard = GameObject.Instantiate(sendGoodsPrefab) as GameObject;
		newCard.transform.parent = parent.transform;
		newCard.transform.localPosition = new Vector3(15f,0,-5);
		newCard.transform.localRotation = Quaternion.identity;
		newCard.transform.localScale = Vector3.one;
		
		theTextField = (UITextField)newCard.GetComponent<UITextField>();
		
		theTextField.spriteText.anchor = SpriteText.Anchor_Pos.Middle_Left;
		
		theTextField.spriteText.transform.localPosition = new Vector3(-22f,0.1f,-1f);    
				
		theTextField.Text = inputString;
		theTextField.maxLength = 10;

		theTextField.AddFocusDelegate(clearTips);
		
		return newCard;
    }
	private void clearTips(UITextField field)
	{
		// Clears the field only while it still shows the placeholder or last submitted text, so
		// typed input survives a refocus.
		if(theTextField.Text == inputString)
		{
			theTextField.Text = string.Empty;
		}
	}
	
	private void Request() {
		inputString = theTextField.Text;
		// Compared against a fresh lookup of the prompt, since inputString itself was just
		// overwritten.
		if(inputString == edStr.Inst.GetStr("LIBAO_CDKEY") || inputString == string.Empty) {
			CreatePopTip<Tip>(new Vector3(0,50,0),null).SetData(edStr.Inst.GetStr("QINGSHURU_LIBAO_CDKEY"), 2.5f);
		}else{
        	// The key is upper-cased and trimmed before ProgressInput, so "ab12 " is sent as
        	// processed "AB12".
        	WebRequestHelper.ApplyCdkeyInfo(LeaveMessageUI.ProgressInput(inputString.ToUpper().Trim()), RequestCallBack);
		}
     }
	
	private void RequestCallBack(JsonData msg) {

		if((string)msg["result"] == "IsUsed") {
			PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CD_KEY_IsUsed"));
		}else if((string)msg["result"] == "UseNumFull"){
			PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CD_KEY_UseNumFull"));
		}else if((string)msg["result"] == "Expired"){
			PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CD_KEY_Expired"));
		}else if((string)msg["result"] == "NoCdk"){
			PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CD_KEY_NoCdk"));
		}else if((string)msg["result"] == "Succeed"){
			Action destroyAction = delegate {
				Destroy(gameObject);
			};
			
			// The chest opens only when the user presses the claim button; it parses UpdateMsg
			// into a bagReward and gets destroyAction to close this panel afterwards.
			PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CD_KEY_Succeed"),edStr.Inst.GetStr("LING_QU"),delegate{
				
				cBaoXiang baoxiang = CreatePanel<cBaoXiang>(PageBase.getParentPage(gameObject).transform,new Vector3(0,0,-365));
				baoxiang.SetData(GameDataMng.JsonToObject<bagReward>(msg["UpdateMsg"], true),destroyAction);
				
			});	
		}else{
			// Any result string not handled above triggers the assert and a generic on-screen tip.
			MyDebug.Assert(false,"CD_KEY result error...");
			CreatePopTip<Tip>(new Vector3(0,50,0),null).SetData("CD_KEY result error...", 2.5f);
		}
		
	}
}
