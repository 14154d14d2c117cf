/*
 * Shows a scroll list of the player's friends for picking one to send to a boss attack. init must
 * run before Start, because Start builds the list from the friends list, the used invite count and
 * the callback that init stores. Friend rows are added as proxy items, and only the first six are
 * linked to real row objects. Choosing a friend either shows a limit tip or closes the page and
 * sends the friendAttack request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;

public class LeiguPage : PageBase
{
	List<FriendInfo> allFriendsInfo;
	int invitedCnt;
	Action<JsonData> OnGongjiCallback;

	public void init(List<FriendInfo> allFriendsInfo, int invitedCnt, Action<JsonData> OnGongjiCallback)
	{
		this.allFriendsInfo = allFriendsInfo;
		this.invitedCnt = invitedCnt;
		this.OnGongjiCallback = OnGongjiCallback;
	}

    UIScrollList scrollList;
	public override void Start()
	{
		base.Start();

		scrollList = CreatScrolList(BG_Top_Y / UIManager.ScreenPos2LocalPos, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140f, false);

		createList();
	}

	void createList()
	{
		scrollList.ClearList();
		
		ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("LEIGU_LIST_TIP"), scrollList);

		chooseInfoItem = ComUICtrl.CreateComponent<LeiguListInfoItem>(transform, Vector3.zero);
		// The second argument is the number of invites left. For example, a limit of 5 with 2 used
		// passes 3.
		chooseInfoItem.init(allFriendsInfo.Count, GameDataMng.GameInfo.chanllengFriendInvite - invitedCnt);
		scrollList.AddItem(chooseInfoItem.gameObject);

		// Sorts the caller's list in place, by Soul and then Level, both descending.
		allFriendsInfo.Sort(new FriendWeiwangDengjiFirst());
		if (allFriendsInfo.Count > 0)
		{
			int index = 0;
			// Holds the list count before any friend rows are added, so it marks the first friend
			// row.
			int linkCount = scrollList.Count;
			// Six shared slots that proxy rows reuse in turn through index % 6.
			IUIListObject[] tempAttr = new IUIListObject[6];
			foreach (FriendInfo info in allFriendsInfo)
			{
				var item = MyFriendItemForTiaozhanPage.CreateItem(info, OnChooseListItem, ref tempAttr[index % 6]);
				if (index < 6)
				{
					// Only the first six rows get an Index, which is set before AddProxyItem. The
					// loop below links only those six.
					item.GetImplement().Index = scrollList.Count;
				}
				scrollList.AddProxyItem(item);
				index++;
			}
			for (index = linkCount; (index < linkCount + 6) && (index < scrollList.Count); index++)
			{
				MyFriendItemForTiaozhanPage item = scrollList.GetItem(index) as MyFriendItemForTiaozhanPage;

				if (item != null)
				{
					item.LinktoImp();
				}
			}
			scrollList.ScrollListTo(0.0f);
		}
		else
		{
			ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("HAO_YOU_NOITEM"),
				scrollList, 20f, true, edStr.Inst.GetStr("YAO_QING_HAO_YOU"),()=> CreatePage<YaoQingPage>(false));
		}
	}

	class FriendWeiwangDengjiFirst : Comparer<FriendInfo>
	{
		public override int Compare(FriendInfo x, FriendInfo y)
		{
			if (x.Soul != y.Soul)
			{
				return -x.Soul.CompareTo(y.Soul);
			}else
			{
				return -x.Level.CompareTo(y.Level);
			}
		}
	}

	LeiguListInfoItem chooseInfoItem;

	void OnChooseListItem(MyFriendItemForTiaozhanPage item)
	{
		if (invitedCnt >= GameDataMng.GameInfo.chanllengFriendInvite)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null)
				.SetData(string.Format(edStr.Inst.GetStr("LEIGU_HAOYOU_SHANGXIAN_TISHI"), GameDataMng.GameInfo.chanllengFriendInvite), 2.5f);
		}else
		{
			// Copied into locals before DestroySelf, so the request lambda captures only these
			// locals and not the page.
			var temp = OnGongjiCallback;
			var tempId = item.friendInfo.FriendID.ToString();
			this.DestroySelf(); 
			new WebRequest("BossAttack", "friendAttack", (JsonData msg) => { temp(msg); }, new string[] { "chooseFriends", tempId });
		}

	}
}
