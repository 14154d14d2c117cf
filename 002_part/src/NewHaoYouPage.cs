/*
 * Builds the friend page. The header holds buttons for JingJiu to all friends at once, for the
 * buff page, for pending requests and for invitations, and below them is a vertical list of
 * friends fetched from the server. createFriendListCallback is the single redraw path: it runs on
 * the fetch reply, after each delete through a row's callback, and with a null message after the
 * all-friends JingJiu. Rows are proxies that share at most six views, and the static ListIndex
 * carries the scroll position across a redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NewHaoYouPage : HaoYouBasePage {
	private TexButton btnYaoQing;
    /// <summary>
    /// Set by a row when a delete succeeds, before the list is rebuilt, and reset in Start; each
    /// redraw reads it to choose the row to scroll to.
    /// </summary>
    static public int ListIndex = 0;
	public override void Start() {
		base.Start();
        ListIndex = 0;
        createTitle(edStr.Inst.GetStr("WO_DE_HAO_YOU"));
        CreateYijianJingjiuButton(-50,75);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-23, 74, -200), "HaoYou/ico_zuijiu", delegate {
            JingJiuXiaoGuoPage lookNewJingjiuPage = CreatePage<JingJiuXiaoGuoPage>();
            // Returning from the buff page refreshes this page's texts through BackCallback.
            lookNewJingjiuPage.BackCallback = delegate {
                updateTexts();
            };
        }, string.Empty, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        // The pending-requests button is created only when the waiting list exists and is
        // non-empty at Start.
        if (GameDataMng.UserInfo.friendsWaitingList != null
            && GameDataMng.UserInfo.friendsWaitingList.Count > 0)
        {
			ComUICtrl.CreateTexButton(gameObject, new Vector3(10, 74, -200), () => {
                PagesRoot.CreatePageAtRoot<DengDaiHaoYouPage>().SetBackAction(delegate
                {
                    MainMenuMeths.Inst.SetBtnHaoYouPage();
                });
			}, edStr.Inst.GetStr("DAI_CHU_LI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        }
        btnYaoQing = ComUICtrl.CreateTexButton (gameObject, new Vector3 (47, 74, -200), () => {
			CreatePage<YaoQingPage>();
		}, edStr.Inst.GetStr("INVITE_FRIEND"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        scrollList = CreatScrolList(64.23193F, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140,true);

		createFriendList ();
	}
	private void createFriendList ()
	{
		WebRequest request = WebRequestHelper.CreateFriendList (createFriendListCallback);
	}
	private void createFriendListCallback (LitJson.JsonData msg)
	{
		// msg is never read, and all data comes from GameDataMng.UserInfo, so callers can pass
		// null.
		updateTexts ();
		scrollList.ClearList (true);
        // With FriendNum at zero, the list gets a placeholder row and an arrow pointing at the
        // invite button.
        if (GameDataMng.UserInfo.FriendNum == 0)
        {
            UIListItemContainer nullImage = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            Goblin.CreateSimple(nullImage.transform, new Vector3(0,-20,0), "Yaoqing/slogan1");
			ComUICtrl.CreatText(nullImage.gameObject, new Vector3(0,-40,0), "yaoqing", edStr.Inst.GetStr("HaoYou_DianJiYaoQing"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100);
            scrollList.AddItem(nullImage);
            NewGuidePage.addArrowToButton(this.transform, btnYaoQing.Btn, 2, -220);
        }
		else
        {
            List<FriendInfo> friendList = new List<FriendInfo>();
			
			MyDebug.Log (GameDataMng.UserInfo.friendsList.Values);
            foreach (FriendInfo friendInfo in GameDataMng.UserInfo.friendsList.Values)
            {
                friendList.Add(friendInfo);
            }
            friendList.Sort(new IntimacyFirstComparer());

            int itemIndex = scrollList.Count;
			// Six views are shared in turn: proxy i uses slot i % 6, so proxies 0 to 5 create the
			// views and later proxies receive an existing one. With 8 friends, for example,
			// proxies 6 and 7 share the views of proxies 0 and 1.
			IUIListObject[] haoYouListObjects = new IUIListObject[6];
			for (int i = 0; i < friendList.Count; ++i )
            {
                FriendInfo friend = friendList[i];
				HaoYouListObjectProxy sellListObjectProxy = HaoYouListObjectProxy.CreateProxy(friend, (x) => createFriendListCallback(x),ref haoYouListObjects[i%6]);
				if(i<6){
                    // After ClearList, the count before AddProxyItem equals the row's position, so
                    // the first six views record indices 0 to 5.
                    sellListObjectProxy.GetImplement().Index = scrollList.Count;
				}
				scrollList.AddProxyItem(sellListObjectProxy);
				
			}
            // Here only the first six proxies, at most, are linked to their views.
            for (int i = 0; i < 6 && i < scrollList.Count; ++i)
            {
                HaoYouListObjectProxy item = (HaoYouListObjectProxy)scrollList.GetItem(i);
                if (item != null)
                {
                    item.LinktoImp();
                }
            }
            // Clamps ListIndex to the rows that exist. Deleting row 4 of 5 leaves 4 rows, so the
            // index becomes 3; with no rows it ends at 0.
            if (ListIndex >= scrollList.Count)
            {
                ListIndex = scrollList.Count - 1;
            }
            if (ListIndex < 0)
            {
                ListIndex = 0;
            }
			scrollList.ScrollToItem(ListIndex , 1f);
		}
	}
        
	#region 一键敬酒
	private void CreateYijianJingjiuButton(float x, float y) {
		ComUICtrl.CreateImageButton(gameObject, new Vector3(x, y, -200), "HaoYou/ico_yijian", checkVipAndYijianJingjiu, string.Empty, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
	}
	/// <summary>
	/// The all-friends JingJiu runs as a chain: the VIP flag, then a non-empty friend list, then a
	/// confirmation that shows the yuanbao cost, then a balance check, and only then the request.
	/// </summary>
	private void checkVipAndYijianJingjiu(){
		VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo ();
		if (vipInfo.EnableYijianJingjiu == 1) {
			checkFriendNumAndYijianJingjiu ();
		} else {
			int vipLevel = GameInfoHelp.getYijianJingjiuVipLevel ();
			MyPanelBase.CreatePopTip<Tip> (new Vector3 (0, 50, 0)).SetData (string.Format (edStr.Inst.GetStr("YijianJingjiuTiaojian"), vipLevel), 2.5f);
		}
	}
	private void checkFriendNumAndYijianJingjiu(){
		if (GameDataMng.UserInfo.friendsList == null || GameDataMng.UserInfo.friendsList.Count == 0) {
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("HAI_MEI_YOU_HAO_YOU"), 2.5f);
		} else {
			VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo ();
			int yuanbao = vipInfo.YuanbaoForYijianJingjiu;
			ComUICtrl.CreateDialog (this.gameObject, string.Format (edStr.Inst.GetStr("YijianJingjiuYuanbao"), yuanbao), edStr.Inst.GetStr("QUE_DING"), () => {
				checkYuanBaoAndYijianJingjiu (yuanbao);
			}, null, null);
		}
	}
	private void checkYuanBaoAndYijianJingjiu(int yuanbao){
		if (GameDataMng.UserInfo.YuanBao >= yuanbao) {
			yijianJingjiu ();
		} else {
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("YUAN_BAO_BU_ZU"), 2.5f);
		}
	}
	private void yijianJingjiu(){
		List<int> friendIDs = new List<int>();
		foreach(KeyValuePair<int, FriendInfo> pair in GameDataMng.UserInfo.friendsList){
			// Only friends in the NO or HUI_JING state are collected. If the resulting ID string
			// is null or empty, a tip is shown and no request is sent.
			if( pair.Value.Toast == ToastType.NO || pair.Value.Toast == ToastType.HUI_JING ){
				friendIDs.Add (pair.Value.FriendID);
			}
		}
		string idstr = WebRequest.getArrayString (friendIDs.ToArray());
		if (!string.IsNullOrEmpty (idstr)) {
			new WebRequest ("userFriends", "toast", yijianJingjiuCallback, "friendID", idstr, "type", "all");
		}else{
			MyPanelBase.CreatePopTip<Tip> (new Vector3 (0, 50, 0)).SetData (edStr.Inst.GetStr("DOU_JING_GUO"), 2.5f);
		}
	}    
	private void yijianJingjiuCallback(LitJson.JsonData msg) {
		string tip = string.Empty;
		int gold = 0;
		if( msg.ContainsKey ("hongBao")){
			tip += string.Format( edStr.Inst.GetStr("HONG_BAO"), (string)msg["hongBao"] )+ "\n";
		}
		// Follows the same tip rules as a single row's reply, but without the intimacy part.
		if( int.TryParse ( (string)msg["Gold"], out gold ) && gold > 0 ){
			tip += edStr.Inst.GetStr("CHENG_GONG")+"  ";
			tip += edStr.Inst.GetStr("FIGHTRESULT_GAINGOLD");
			tip += (string)msg["Gold"];
		}
		if (string.IsNullOrEmpty (tip)) {
			tip += edStr.Inst.GetStr("SHA_YE_MEI_YOU");
		}
		MyPanelBase.CreatePopTip<Tip> (new Vector3 (0, 50, 0)).SetData (tip, 2.5f);
		//更新好友数据 强制刷新一次即可 不用刷新好友数据，刷新好友界面即可
		foreach (var friendInfo in GameDataMng.UserInfo.friendsList.Values) {
			// Each friend's state advances the same way a single row's does: NO becomes YI_JINGJIU
			// and HUI_JING becomes SHUANG_FANG_YI_JING.
			if( friendInfo.Toast == ToastType.NO )
                friendInfo.Toast = ToastType.YI_JINGJIU;
			else if( friendInfo.Toast == ToastType.HUI_JING )
				friendInfo.Toast = ToastType.SHUANG_FANG_YI_JING;
		}
        createFriendListCallback(null);
	}
	#endregion
}
