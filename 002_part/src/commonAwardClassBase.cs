/*
 * Adds the next reward tier to an award panel. It takes the first threshold, in dictionary order,
 * in the user's boss group that exceeds the user's score. It shows how many more points that needs
 * and lays out the tier's items, coins, ingots and cards. When no threshold is above the score,
 * nothing is added.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class commonAwardClassBase : AwardPanel
{
    public override void Start()
    {
        base.Start();
        // Null means the user's group has no threshold above the current score.
        int? needScore= getIntergralNextLevel();
		if(needScore!=null)
		{
			// With a score of 120 and a threshold of 200, the red number placed into the
			// ZAI_HUO_DE format is 80.
			ComUICtrl.CreatText(gameObject, new Vector3(textX, lineY-9, -5), "text", string.Format(edStr.Inst.GetStr("ZAI_HUO_DE"), "[#FF0000]" + (needScore.Value - GameDataMng.UserInfo.BossIntergral) + "[#FFFFFF]"),
		        Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100);
		
			BossSeasionReward rewardInfo = GameDataMng.GameInfo.BossIntergralReward[GameDataMng.UserInfo.BossGroup][needScore.Value];
            bagReward bagReward = rewardInfo.Reward;
			createItems(bagReward,-3);
		}
	}
	
	/// <summary>
	/// Finds the user's group by scanning all groups, then returns the first key greater than
	/// BossIntergral in enumeration order.
	/// </summary>
	int? getIntergralNextLevel()
	{
		foreach(KeyValuePair<int,Dictionary<int,BossSeasionReward> > i in GameDataMng.GameInfo.BossIntergralReward)
		{
			if(i.Key==GameDataMng.UserInfo.BossGroup)
			{
				foreach(KeyValuePair<int,BossSeasionReward> j in i.Value)
				{
					if(GameDataMng.UserInfo.BossIntergral<j.Key)
						return j.Key;
				}
			}
		}
		return null;
	}
	
	/// <summary>
	/// Items, gold and ingots each take a 40-unit column from x -40, giving -40, 0, 40 and so on;
	/// zero gold or ingots take no column. Cards do not advance itemX, so every card is drawn at
	/// the same spot, 36.16748 right of the next free column and 4 lower.
	/// </summary>
	protected void createItems(bagReward bagReward, float posY)
    {
		float itemX = -40; const float itemDis=40;
        if (bagReward.Item != null)
        {
            foreach (KeyValuePair<int, int> i in bagReward.Item)
            {
                OneItemInfo itemInfo=GameDataMng.GameInfo.Item[i.Key];
				addOneItemInfo(itemX, posY, "DaoJu/" + itemInfo.Image, itemInfo.Name, i.Value);
                itemX+=itemDis;
            }
        }

        if (bagReward.Gold != 0)
        {
			addOneItemInfo(itemX, posY, "DaoJu/TongQian", edStr.Inst.GetStr("TONG_QIAN"), bagReward.Gold);
            itemX += itemDis;
        }
        if (bagReward.YuanBao != 0)
        {
			addOneItemInfo(itemX, posY, "DaoJu/YuanBao", edStr.Inst.GetStr("YUAN_BAO"), bagReward.YuanBao);
			itemX += itemDis;
        }

        if (bagReward.Card != null)
        {
            foreach (KeyValuePair<int, int> i in bagReward.Card)
            {
                addOneCardInfo(i.Key, i.Value, itemX+36.16748f, posY - 4);
            }
        }
    }

    private void addOneItemInfo(float x,float y,string texName,string itemName,int count)
    {
		ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(x, y , -5), texName);
		ComUICtrl.CreatText(gameObject, new Vector3(x, y-17, -5), "text", itemName, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left, 100, 0);
		ComUICtrl.CreatText(gameObject, new Vector3(x + 5, y-12, -6), "text", edStr.Inst.GetStr("COMMON_YELLOW") + "x" + count, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left, 100, 0);
	}

    private void addOneCardInfo(int cardOrgID, int num, float posX, float posY)
    {
		OneCardInfo oneCard = GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
		BossRewardCard card = ComUICtrl.CreateComponent<BossRewardCard>(transform, new Vector3(posX, posY, -6));
		card.SetCardIDInfo(oneCard,false); 
		card.transform.localScale = new Vector3(0.7681309f, 0.7681309f, 1);
		// The count is parented to the card, so it also takes the card's 0.768 scale.
		NumberSprite intCount = ComUICtrl.CreateNumSprite(card.gameObject, new Vector3(-34, -17, -15), "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
		intCount.SetNumber("x" + num);
    }
}
