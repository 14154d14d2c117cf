/*
 * Panel listing every treasure that can be combined from scraps. Start creates a horizontal scroll
 * list and fills it. Treasures whose scraps are all owned go to the front in reverse id order, and
 * the rest follow in id order. Each entry is a PhotoListItemBaowu created later through
 * addInitAction and given the challenge callback from init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class TreasurePhotoPanel : MyPanelBase
{	
	private UIScrollList PhotoList;
	System.Action gotoCurTiaozhanPanel;

	public void init(System.Action gotoCurTiaozhanPanel)
	{
		this.gotoCurTiaozhanPanel = gotoCurTiaozhanPanel;
	}
	
	public override void Start()
	{
		base.Start();
		PhotoList = PageBase.getParentPage(gameObject).CreatScrolList(new Vector3(0, -15.1f), "PhotoList", new Vector2(150, 136), true, UIScrollList.ORIENTATION.HORIZONTAL, 1);
		PhotoList.transform.parent = transform;
		createListItems();
	}
	
	void createListItems()
	{
		PhotoList.ClearList(true);
		ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("BAO_WU_TU_JIAN_TIP"), PhotoList);

		List<int> treasurePhotoIDList = GameInfoHelp.getTreasurePhotoIDList();
		LinkedList<OneBoss> canHeChengBaoWuList = new LinkedList<OneBoss>();
		// A scrap counts as missing when absent or at an amount of zero or less; the first missing
		// one ends the check.
		foreach(int treasurePhotoID in treasurePhotoIDList)
		{
			bool isCanHeCheng = true;
			List<int> treasureScrap=GameInfoHelp.getTreasureScrap(treasurePhotoID);
			foreach(int scrapId in treasureScrap)
			{
				if(!GameDataMng.UserInfo.treasureScrap.ContainsKey(scrapId) 
					|| GameDataMng.UserInfo.treasureScrap[scrapId].Amount <= 0)
				{
					isCanHeCheng = false;
					break;
				}
			}
			OneBoss tempOneBoss = GameDataMng.GameInfo.ZhaoHuanBoss[treasurePhotoID];

			if(isCanHeCheng)
				canHeChengBaoWuList.AddFirst(GameDataMng.GameInfo.ZhaoHuanBoss[treasurePhotoID]);
			else
				canHeChengBaoWuList.AddLast(GameDataMng.GameInfo.ZhaoHuanBoss[treasurePhotoID]);
		}
		
		// Every id is added to one end or the other, so this is empty only when the id list itself
		// is empty.
		if(canHeChengBaoWuList.Count<=0)
		{
			ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("MEI_YOU_BAO_WU"), PhotoList, 0, false);
		}
		else
		{
			// Entries are queued with addInitAction instead of being built immediately.
			foreach(OneBoss i in canHeChengBaoWuList)
			{
				addInitAction(()=>
				{ 
					PhotoListItemBaowu photoItem = ComUICtrl.CreateComponent<PhotoListItemBaowu>(transform);
					photoItem.init(i, gotoCurTiaozhanPanel);
					PhotoList.AddItem(photoItem.gameObject);
				});
			}
		}
	}
}
