/*
 * Shows the player's photo collections as a scrolling list. Each collection is rated Zero, Half or
 * Full by how many of its cards the user owns. A toggle button switches the list between
 * collections whose reward is recorded as claimed and those still in progress or claimable. Start
 * builds the list and the toggle, then calls CreatPhotoListInfo, which rebuilds everything from
 * scratch on every toggle and after every successful reward claim.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using LitJson;

public class CardPhotoPanel : MyPanelBase {
	UIScrollList PhotoList;
	StateButton DrawCompletedPhoto_Btn;
		
	public override void Start () {
		base.Start();

		PageBase parentPage = PageBase.getParentPage(gameObject);

		PhotoList = parentPage.CreatScrolList(61.11279f,parentPage.BG_Botton_Y/UIManager.ScreenPos2LocalPos, "PhotoList",150);
		PhotoList.transform.parent = transform;
		

		// The toggle flips between IsNormal and IsDowned itself, then rebuilds the list; IsDowned
		// means "show claimed collections only".
		DrawCompletedPhoto_Btn = ComUICtrl.CreateStateButton(gameObject, new Vector3(55, 67.20906f, -205),
			"CardGroupItem/ListSelect" , delegate {

			DrawCompletedPhoto_Btn.SetButtonState(DrawCompletedPhoto_Btn.getState()==StateButton.BtnState.IsNormal? StateButton.BtnState.IsDowned: StateButton.BtnState.IsNormal );
			
			CreatPhotoListInfo(DrawCompletedPhoto_Btn.getState()==StateButton.BtnState.IsDowned);
			
		});

		ComUICtrl.CreatText (DrawCompletedPhoto_Btn.gameObject, new Vector3(-9.815708f, -0.4794312f, -1), "SelectFinishedName", 
            edStr.Inst.GetStr("SELECT_FINISHED_PHOTO"),Color.white,FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Right,SpriteText.Alignment_Type.Left);
		
		CreatPhotoListInfo(false);
	}
	
	//创建照片墙列表内容
	private void CreatPhotoListInfo(bool bComplete){

		// Each rebuild clears the list and the pending init actions first, so repeated toggles or
		// claims never stack duplicate rows.
		PhotoList.ClearList(true);
		
		clearInitAction();
		
		ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("WU_JIANG_TU_JIAN_TIP"), PhotoList, 0);

		int item_nums = 0;
		// Read after the hint row is created, so it is the index of the first photo row and the
		// start point for the linking loop below.
		int item_start = PhotoList.Count;
		//getEventNew 数组初始化长度，一般大于items膨胀的最大数量就可以了
		IUIListObject[] getEventNew = new IUIListObject[6];

		var TaskArray = new List<KeyValuePair<PhotoInfo_m, bool>>();
        foreach (var itm in GameDataMng.GameInfo.Iiiustrations)
        {
			TaskArray.Add(new KeyValuePair<PhotoInfo_m, bool>(itm.Value, getThePhotoState(itm.Value) == PhotoCompleteState.Full));
		}

		//比较规则
		Comparison<KeyValuePair<PhotoInfo_m, bool>> comp = ( x,  y)=>{ 
			if (x.Value == y.Value) {
				return 0;
			}
			
			if (x.Value) {
				return -1;
			} else {
				return 1;
			}
		};
		//根据比较规则排序
		TaskArray.Sort(comp);

		foreach (var itmIx in TaskArray)
        {
			var photoInfo = itmIx.Key;
			PhotoCompleteState state = getThePhotoState(photoInfo);

			bool isAdd = false;
			if (bComplete)
			{
				// && binds tighter than ||, so the other branch reads Half || (Full && not
				// claimed); Zero collections never appear in either mode.
				isAdd = state == PhotoCompleteState.Full && GameDataMng.UserInfo.illCompleted.ContainsKey(photoInfo.ID);
			}
			else
			{
				isAdd = state == PhotoCompleteState.Half || state == PhotoCompleteState.Full && !GameDataMng.UserInfo.illCompleted.ContainsKey(photoInfo.ID);
			}

			if (isAdd) {

				PhotoListItemWujiang photoItemIx = PhotoListItemWujiang.CreateItem(photoInfo,ref getEventNew[item_nums%6]);
				
				// Runs only after a successful claim: shows the reward tip, then rebuilds with the
				// same filter so the claimed row moves to the other view.
				Action btn_afterFinish = delegate{
					
					string tipStr = edStr.Inst.GetStr("PHOTO_REWARD_FINISH")+" :[#FF0000FF]"+ photoInfo.Name+ "[#FFFFFFFF]"+edStr.Inst.GetStr("PHOTO_REWARD_GAIN");
					
					CreatePopTip<Tip>(new Vector3(0,50,0),null).SetData(tipStr + getPhotoCompleteTipStr(photoInfo), 2.5f);
					
					CreatPhotoListInfo(bComplete);
					
				};
				
				photoItemIx.finishAct = delegate{

					// btn_afterFinish is also passed directly, and the JSON callback routes
					// through FinishedPhotoCallBack, which runs it only on "Succeed".
					WebRequestHelper.GetAwardForCollectCard(photoInfo.ID,btn_afterFinish,delegate(JsonData msg){
						FinishedPhotoCallBack(msg,btn_afterFinish);
					});

				};
				PhotoList.AddProxyItem(photoItemIx);
				item_nums++;
			}
		}
		
		if(item_nums!=0)
		{
			int dd = item_start;
			// Reuses item_nums as the index and links at most the first six photo rows from
			// item_start; e.g. start 1 with 10 rows links rows 1 to 6.
			for (item_nums = dd; item_nums < dd+6 && item_nums < PhotoList.Count; item_nums++) {
				var itemxx = (UIListObjectProxy)(PhotoList.GetItem (item_nums));
				if (itemxx!=null)
				{
					itemxx.LinktoImp();
				}
				
			}
			PhotoList.ScrollListTo(0);
		}else{
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("MEI_YOU_WU_JIANG"), PhotoList, 0);
		}
	}
	
	private void FinishedPhotoCallBack(JsonData msg ,Action nextAction){
		//Ok
		if((string)msg["result"] == "Succeed") {
			
			nextAction();
			
		}else{
			
			ErrorTipsUIMeths.error_Tip = edStr.Inst.GetStr("PHOTO_CONDITION_NOTENOUGH");
		}
	}
	
	/// <summary>
	/// Concatenates one label-plus-amount piece for each positive reward field, e.g. Gold 100 with
	/// every other field 0 gives the TONG_QIAN text + "+100". Returns empty when RewardID has no
	/// BagReward entry.
	/// </summary>
	public static string getPhotoCompleteTipStr(PhotoInfo_m photoInfo)
	{
        var photoCompleteTipStr = string.Empty;
		
        if (GameDataMng.GameInfo.BagReward.ContainsKey(photoInfo.RewardID))
        {
            var bagreward = GameDataMng.GameInfo.BagReward[photoInfo.RewardID];
            if (bagreward.AttackNumMax > 0)
	            photoCompleteTipStr += edStr.Inst.GetStr("PHOTO_REWARD_JUNLING") + bagreward.AttackNumMax;
            if (bagreward.EnergyMax > 0)
            	photoCompleteTipStr += edStr.Inst.GetStr("PHOTO_REWARD_TILI") + bagreward.EnergyMax;
            if (bagreward.MaxCardNum > 0)
            	photoCompleteTipStr += edStr.Inst.GetStr("PHOTO_REWARD_KABAO") + bagreward.MaxCardNum;
            if (bagreward.Gold > 0)
            	photoCompleteTipStr += edStr.Inst.GetStr("TONG_QIAN") + "+" +bagreward.Gold;
            if (bagreward.YuanBao > 0)
            	photoCompleteTipStr += edStr.Inst.GetStr("YUAN_BAO")+"+"+bagreward.YuanBao;
        }
		
		return photoCompleteTipStr;
	}
	
	//获取当前图谱的完成状态
	public static PhotoCompleteState getThePhotoState(PhotoInfo_m photoInfo)
	{
		// Matches card ids against the values of userHasBeenCards. With three ids of which two are
		// owned, isEmpty and isFull both end false, giving Half. An empty id list leaves isEmpty
		// true, and since Zero is tested first it returns Zero.
		List<int> photoCardId = photoInfo.getPhotoIdList();
		
		bool isEmpty = true;
		bool isFull = true;
        
		foreach (var item in photoCardId)
		{
			if (GameDataMng.UserInfo.userHasBeenCards.ContainsValue(item))
			{	
				isEmpty= false;
			}	
			else
			{
                isFull = false;
			}
		}
		
		if(isEmpty){
			return PhotoCompleteState.Zero;
		}else if(isFull){
			return PhotoCompleteState.Full;	
		}else{
			return PhotoCompleteState.Half;	
		}
	}


	public enum PhotoCompleteState
	{
		Zero,
		Half,
		Full
	};
	
}
