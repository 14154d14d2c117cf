/*
 * Renders one row of the friend list and drives its two buttons: a delete button that asks for
 * confirmation, calls the server and hands the reply to the proxy's DeleteFriendCallback, and a
 * JingJiu button whose label, handler and enabled flag follow the friend's Toast state.
 * HaoYouListObjectProxy holds the per-friend data, while views are shared between proxies.
 * ApplySetting therefore rebinds a view to whichever proxy is being shown, and reply handlers
 * check the current proxy before they touch the view. A head click fetches the friend's details
 * and opens a LookPlayerInfoPage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
public class HaoYouListObject:MyFriendItemBase
{
	private HaoYouListObjectProxy proxy;
	private TexButton btnDelete;
	private TexButton btnJingJiu;

	protected override IItemFriendInfo friendInfoBase{
		get{
			return proxy.FriendInfo;
		}
	}
	protected override int StarNum{
		get{
			return GameDataMng.GameInfo.CardAllInfo[proxy.FriendInfo.MainCardID].Grade;
		}

	}
	/// <summary>
	/// Rebinds this view to a proxy. The delete handler reads this.proxy when it is clicked, so it
	/// acts on the friend shown at that moment. Controls are redrawn here only once m_started is
	/// set.
	/// </summary>
	public void ApplySetting(HaoYouListObjectProxy proxy)
	{
		this.proxy = proxy;
		this.btnDelete.ButtonCallBack = delegate {
			// Copied into locals so the success callback still removes and reports this friend
			// even if the view is rebound to another proxy before the server answers.
			HaoYouListObjectProxy target = this.proxy;
			int targetIndex = target.GetImplement().Index;
			PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("QUE_DING_SHAN_CHU_HAO_YOU"),target.FriendInfo.NickName), edStr.Inst.GetStr("QU_XIAO"), null, edStr.Inst.GetStr("QUE_DING"), new Action(() => {
				WebRequestHelper.DeleteFriend(target.FriendInfo.FriendID, new Action<LitJson.JsonData>(
					delegate(LitJson.JsonData x) {//删除好友
					// Stored so the list that NewHaoYouPage rebuilds scrolls back near the deleted
					// row; that page clamps the value to the new row count.
					NewHaoYouPage.ListIndex = targetIndex;
					MyDebug.Log("Index = "+ NewHaoYouPage.ListIndex);
					GameDataMng.UserInfo.FriendNum -= 1;
					GameDataMng.UserInfo.friendsList.Remove(target.FriendInfo.FriendID);
					target.DeleteFriendCallback(x);
				}
				));
			}));
		};
		if (m_started) {
			updateCtrls ();
		}

	}
	public void SetItemData() {
		if (m_started) {
			updateCtrls ();
		}
	}
	protected override void Awake()
	{
		base.Awake();
		btnDelete = this.CreateLeftButton(edStr.Inst.GetStr("DEL_FRIEND"), null);
		btnJingJiu = this.CreateRightButton(string.Empty,null);
	}
	public override void updateCtrls ()
	{
		base.updateCtrls ();
		createVipMarker();
		// NO and HUI_JING leave the button clickable with jingjiu as its handler, while YI_JINGJIU
		// and SHUANG_FANG_YI_JING show a disabled label; any other value leaves the button as it
		// was.
		switch (proxy.FriendInfo.Toast) {
		case ToastType.NO:
			updateJingJiuButton ( edStr.Inst.GetStr("JING_JIU"), jingjiu, true );
			break;
		case ToastType.YI_JINGJIU:
			updateJingJiuButton ( edStr.Inst.GetStr("YI_JING_JIU"), null, false );
			break;
		case ToastType.HUI_JING:
			updateJingJiuButton ( edStr.Inst.GetStr("HUI_JING"), jingjiu, true );
			break;
		case ToastType.SHUANG_FANG_YI_JING:
			updateJingJiuButton ( edStr.Inst.GetStr("SHUANG_FANG_YI_JING"), null, false );
			break;
		}
	}
	private void jingjiu(){
		HaoYouListObjectProxy target = proxy;
		WebRequestHelper.Jingjiu ( target.FriendInfo.FriendID, msg => jingjiuCallback ( msg, target ) );
		// The Toast state advances as soon as the request is sent, not in the reply: NO becomes
		// YI_JINGJIU and HUI_JING becomes SHUANG_FANG_YI_JING. The button itself is redrawn only
		// in jingjiuCallback.
		if( proxy.FriendInfo.Toast == ToastType.NO ){
			proxy.FriendInfo.Toast = ToastType.YI_JINGJIU;
		}else if( proxy.FriendInfo.Toast == ToastType.HUI_JING ){
			proxy.FriendInfo.Toast = ToastType.SHUANG_FANG_YI_JING;
		}

	}
	private void jingjiuCallback(LitJson.JsonData msg, HaoYouListObjectProxy target) {
		string tip = string.Empty;
		int gold = 0;
		if( msg.ContainsKey ("hongBao")){
			tip += string.Format( edStr.Inst.GetStr("HONG_BAO"), (string)msg["hongBao"] )+ "\n";
		}
		// Example: Gold "30" appends the success text, the gold label and "30". A Gold of "0" or a
		// non-number appends nothing, and gold stays 0, so the intimacy branch adds the success
		// prefix instead.
		if( int.TryParse ( (string)msg["Gold"], out gold ) && gold > 0 ){
			tip += edStr.Inst.GetStr("CHENG_GONG")+"  ";
			tip += edStr.Inst.GetStr("FIGHTRESULT_GAINGOLD");
			tip += (string)msg["Gold"];
		}
		int Intimacy = 0;
		if( int.TryParse ( (string)msg["Intimacy"], out Intimacy ) ){
			if( gold <= 0 ){
				tip += edStr.Inst.GetStr("CHENG_GONG")+"  ";
			}
			if( Intimacy > 0 ){
				tip += edStr.Inst.GetStr("HUO_DE_YOU_QING_DIAN");
				tip += (string)msg["Intimacy"];
			}
		}
		if (string.IsNullOrEmpty (tip)) {
			tip += edStr.Inst.GetStr("SHA_YE_MEI_YOU");
		}
		MyPanelBase.CreatePopTip<Tip> (new Vector3 (0, 50, 0)).SetData (tip, 2.5f);
        int qinmidu = (int)msg["QinMiDu"];
		target.FriendInfo.Intimacy += qinmidu;
		// Intimacy is added to the target friend's data in every case, but if the view now shows
		// another friend its buttons are left untouched.
		if ( target != proxy ){
			return;
		}
		btnJingJiu.controlIsEnabled = (false);
		updateCtrls ();
	}
	private void updateJingJiuButton(string text,Action callback,bool enable){
		btnJingJiu.Text = text;
		btnJingJiu.ButtonCallBack = callback;
		btnJingJiu.controlIsEnabled = (enable);
	}

	protected override void OnButtonHeadCallback()
	{
		WebRequestHelper.GetFriendInfo(proxy.FriendInfo.FriendID, LookPlayerInfo);
	}
	private void LookPlayerInfo(LitJson.JsonData msg)
	{
		var lookPlayerInfo = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
		LookPlayerInfoPage lookPlayerInfoPage = PagesRoot.CreatePage<LookPlayerInfoPage>();
		lookPlayerInfoPage.lookPlayerInfoMsg = lookPlayerInfo.result;
	}

}
public class HaoYouListObjectProxy : UIListObjectProxy
{
	public FriendInfo FriendInfo;
	public Action<LitJson.JsonData> DeleteFriendCallback;

	public static HaoYouListObjectProxy CreateProxy(FriendInfo friendInfo,Action<LitJson.JsonData> deleteFriendCallback ,ref IUIListObject listObjImp)
	{
		HaoYouListObjectProxy itemProxy = new HaoYouListObjectProxy();
		itemProxy.FriendInfo = friendInfo;
		itemProxy.DeleteFriendCallback = deleteFriendCallback;
		if (listObjImp == null)
		{
			HaoYouListObject haoYouListObject = ComUICtrl.CreateComponent<HaoYouListObject>(null, Vector3.zero);
			haoYouListObject.ApplySetting (itemProxy);
			listObjImp = haoYouListObject;
		};

		itemProxy.SetImplement(listObjImp);
		return itemProxy;
	}

	/// <summary>
	/// Runs when the list pairs this proxy with one of the shared views; rebinding there makes that
	/// view show this friend.
	/// </summary>
	protected override void OnPrepareItem()
	{
		((HaoYouListObject)m_UIListObjImp).ApplySetting(this);
	}
}
