/*
 * Shows a pop-up when the player is short of one resource kind, chosen by FromTyep, and offers to
 * use an owned item, buy one, jump elsewhere, share for a bonus, or return. SetData must run
 * before Start, which looks up the item record for the kind, builds background, buttons, texts and
 * card, then fills them in. Update calls UpdateData every frame; that rewrites the texts and,
 * through ShiYongBtnLuoJi, resets the use button's enabled state and callback, so button state
 * lasts only as long as the data behind it. Item use and cooldown clearing go through WebRequest,
 * and the response reaches DoShiYongFunCallback. DestroyPage runs updateAction before removing the
 * page.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public class TiLiJunLingBuZuPage : PageBase
{
	private string BtnName;
	private SpriteText baoGaoText;
	private SpriteText TalkText;
	private SpriteText HuiFuTimeText;
	private SpriteText ItemNameText;
	private SpriteText ItemDescrText;
	private SpriteText goDoBtnText;
	private SpriteText VipDescText;
	private Action shiYongAction;
	private Action gouMaiAction;
	private Action goDoAction;
	private Action updateAction;
	private TexButton shiYongBtn;
	private TexButton goDoBtn;
	private TexButton weiboBtn;
	private SpriteText weiboText;
	private AsyncTextureSprite atsBg_2;
	/// <summary>
	/// Item record for fromType, read in Start; it stays null for yuanbaobuzu because that kind has
	/// no item lookup.
	/// </summary>
	private OneItemInfo itemInfoTemp;
	private FromTyep fromType;
	/// <summary>
	/// Set when a cooldown request is sent and cleared only on its error or timeout, so the
	/// per-frame refresh in ShiYongBtnLuoJi cannot re-enable the button while the request is
	/// pending.
	/// </summary>
	private bool coolingRequesting;

	/// <summary>
	/// Each value except yuanbaobuzu is cast to int and used directly as a key into
	/// GameDataMng.GameInfo.Item, so these numbers must match the item table. yuanbaobuzu is
	/// skipped at every item lookup.
	/// </summary>
	public enum FromTyep
	{
		tiLiBuZu = 4,
		junLingBuZu = 5,
		junLingZhuangBuZu = 6,
		liuhundan = 7,
		taofaling = 8,
		TU_FEI_DAN = 9,
		xiaolaba = 12,
		dalaba = 13,
		yuanbaobuzu = 14,
	}

	// Use this for initialization 
	public override void Start()
	{
		base.Start();
		transform.Translate(0f, -4.053103f, 0f);
		if( fromType != FromTyep.yuanbaobuzu )
		{
			// Item is indexed by the enum value; a kind missing from the table fails here, before
			// any UI is built.
			itemInfoTemp = GameDataMng.GameInfo.Item[(int)fromType];
		}	
		
		// Buttons and texts must exist before UpdateData and ShiYongBtnLuoJi write to them, and
		// CreatCard reads itemInfoTemp, so this order depends on the lookup above.
		CreatBG();
	
		CreatBtns();
	
		CreatTexts() ;
	
		CreatCard();
		
		UpdateData();
		ShiYongBtnLuoJi();
	}
	
	void CreatBG()
	{
		ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0f, 0f, 7f), 0.5f);
		Goblin.Create(transform, "CommonBg/tanchukuang_bg_03", new Vector3(0f, 0f, 6f), gbd_CommonBg.tanchukuang_bg_03);
		Goblin.Create(transform, "CommonBg/txt_bg1", new Vector3(0f, 9.5f, 5f), gbd_CommonBg.txt_bg1);
		Goblin.Create(transform, "CommonBg/txt_bg2", new Vector3(0f, -29.4f, 5f), gbd_CommonBg.txt_bg2);
		Goblin.Create(transform, "CommonBg/txt_bg3", new Vector3(0f, 47.8f, 5f), gbd_CommonBg.txt_bg3);
		
		Goblin.CreateSimple(transform, new Vector3(0f, 33.4f, 5f), "CommonBg/tanchukuang_bg_03b", null, GBE_Anchor.Center);
		Goblin.CreateSimple(transform, new Vector3(0f, -14.6f, 5f), "CommonBg/tanchukuang_bg_03b", null, GBE_Anchor.Center);
		
	}
	
	void CreatBtns()
	{	
		// Created with no action; ShiYongBtnLuoJi assigns its ButtonCallBack and enabled state on
		// every refresh.
		shiYongBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-5f, -3f, 0f), null, edStr.Inst.GetStr("SHI_YONG"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);

		ComUICtrl.CreateTexButton(gameObject, new Vector3(41f, -3f, 0f), new Action(BuyJunLing), edStr.Inst.GetStr("GOU_MAI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
		
		if( GameConfig.SocialNetwork != SocialNetworkType.EChina
			&& ( fromType == FromTyep.tiLiBuZu || fromType == FromTyep.junLingBuZu ) )
		{
			// 海外版且体力/军令不足，显示分享按钮和返回
			CreateWeiboButton();
			CreateReturnButtonOnRight();
		}
		else
		{
			// 国服或者其他物品不足，显示返回按钮
			CreateReturnButtonOnCenter();
		}
	}
	
	void createDoButton(string text, Action action)
	{
		// UpdateData calls this every frame, so the null check keeps it to one button; the text
		// and action from the first call are the ones that stay.
		if( goDoBtn == null )
		{
			goDoBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(41f, -29f, 0f), action, text, "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
		}
	}
	
	// 创建返回按钮在中间
	void CreateReturnButtonOnCenter()
	{
		ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, -53.73193f, 0f), delegate{
			if( updateAction != null )
			{
				updateAction();
			}
			DestroyPage();
		}, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
	}
	// 创建返回按钮在右边
	void CreateReturnButtonOnRight()
	{
		ComUICtrl.CreateTexButton(gameObject, new Vector3(30f, -53.73193f, 0f), delegate{
			if( updateAction != null )
			{
				updateAction();
			}
			DestroyPage();
		}, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
	}
	
	void CreateWeiboButton()
	{
		// A flag value of 1 means the share reward is still available; any other value shows the
		// disabled already-shared button instead.
		bool enabled = true;
		switch(fromType)
		{
		case FromTyep.tiLiBuZu:
			enabled = GameDataMng.UserInfo.EnableTiliBuman == 1;
			break;
		case FromTyep.junLingBuZu:
			enabled = GameDataMng.UserInfo.EnableJunlingBuman == 1;
			break;
		}

		if( enabled )
		{
			// 创建分享按钮
			createShareButton();
        }
        else
        {		
			// 创建已经分享按钮
        	createAlreadyShareButton();
        }
	}
	
	void deleteWeiboButton()
	{
		if (weiboBtn != null)
		{
			weiboBtn.Btn.Delete();
			Destroy(weiboBtn.Btn);
			weiboBtn = null;
		}
		
		if( weiboText != null )
		{
			weiboText.Delete();
			Destroy(weiboText);
			weiboText = null;
		}
	}
	
	void createShareButton()
	{
		weiboBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-30f, -53.73193f, 0f), delegate {
			WeiBoFenXiang();
		}, edStr.Inst.GetStr("WEI_BO_FEN_XIANG"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
		// Created empty and filled just below; the else branch serves junLingBuZu, the only other
		// kind that reaches CreateWeiboButton.
		weiboText = ComUICtrl.CreatText(gameObject, new Vector3(-50f, -69f, 0f), "tilibuman", string.Empty, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 60, 0f);
		
		if( fromType == FromTyep.tiLiBuZu )
		{
			weiboText.Text = edStr.Inst.GetStr("WEI_BO_TI_LI_HUI_FU");
		}
		else
		{
			weiboText.Text = edStr.Inst.GetStr("WEI_BO_JUN_LING_HUI_FU");
		}
	}
	
	void createAlreadyShareButton()
	{
		weiboBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-30f, -56f, 0f), delegate {
			PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("WEI_BO_MING_RI"), edStr.Inst.GetStr("FAN_HUI"), null);
		}, edStr.Inst.GetStr("WEI_BO_YI_FEN_XIANG"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
		// The button stays visible but disabled and grayed, with text below saying the reward
		// returns the next day.
		weiboBtn.Btn.enabled = false;
		weiboBtn.SetGray();
		weiboText = ComUICtrl.CreatText(gameObject, new Vector3(-50f, -69f, 0f), "tilibuman", edStr.Inst.GetStr("WEI_BO_CI_RI_HUI_FU"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 60, 0f);
	}
		
	void BuyJunLing()
	{
		int itemID = (int)fromType;
		
		// Every entry whose ID equals the enum value gets its own check and prompt.
		foreach (KeyValuePair<int, OneItemInfo> kp in GameDataMng.GameInfo.Item)
		{
			OneItemInfo tempItemInfo = kp.Value;
			if(tempItemInfo.ID == itemID && fromType != FromTyep.yuanbaobuzu)
			{
				// Either price can block the buy: with Price 50 and YuanBao 30, 50 > 30 shows the
				// not-enough prompt with a recharge option, whatever the gold balance.
				if(tempItemInfo.Price * 1 > GameDataMng.UserInfo.YuanBao || tempItemInfo.GoldPrice * 1 > GameDataMng.UserInfo.Gold)
				{
					PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("YUAN_BAO_BU_ZU"), edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("CHONG_ZHI"), new Action(DoChongZhiBtn));
				}
				else
				{
					// After a purchase the use button and texts are refreshed at once, so a newly
					// owned item can be used right away.
					Action <float> saleFunction = delegate(float x) {
						ShiYongBtnLuoJi();
						UpdateData();
					};
					CreatePage<cQueRenPage>(false).SetData(tempItemInfo, DaojuPageType.Buy, saleFunction, 0.000000f);
				}	
			}
		}
		
		// This kind has no item to buy, so the buy button opens the recharge panel directly.
		if( fromType == FromTyep.yuanbaobuzu )
		{
			DoChongZhiBtn();
		}
	}
	
	void DoChongZhiBtn()
	{
		MainMenuMeths.CreateRechargePanel(false, PageFromType.FriomTiLiJunLingBuZu);
	}
	
	void CreatTexts()
	{
		baoGaoText = ComUICtrl.CreatText(gameObject, new Vector3(1f, 73.8f, -1f), "baogao", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0f);
		TalkText = ComUICtrl.CreatText(gameObject, new Vector3(-25f, 60.53626f, 0f), "TalkText", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 85, 0f);
		HuiFuTimeText = ComUICtrl.CreatText(gameObject, new Vector3(-25f, 44.80109f, 0f), "TalkText222", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 100, 0f);
		ItemNameText = ComUICtrl.CreatText(gameObject, new Vector3(-28f, 25f, 0f), "ItemNameText111", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 100, 0f);
		ItemDescrText = ComUICtrl.CreatText(gameObject, new Vector3(-28f, 15f, 0f), "ItemDescrText222", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 90, 0f);
		// Shares its position with VipDescText; only junLingBuZu and tiLiBuZu fill this text and
		// only junLingZhuangBuZu and taofaling fill VipDescText, so at most one of them shows
		// text.
		goDoBtnText = ComUICtrl.CreatText(gameObject, new Vector3(-50f, -29f, 0f), "goDoBtnText", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 60, 0f);
		VipDescText = ComUICtrl.CreatText(gameObject, new Vector3(-50f, -29f, 0f), "vipinfo", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 100, 0f);
	}
	
	public void SetData(FromTyep fromType, Action updateAction=null)
	{
		this.fromType = fromType;
		this.updateAction = updateAction;
	}
	
	void UpdateData()
	{
		int itemID = (int)fromType;
		int itemNum = 0;	
		
		if( fromType != FromTyep.yuanbaobuzu )
		{
			// TryGetValue leaves itemNum at 0 when the user owns none of the item.
			GameDataMng.UserInfo.userItem.TryGetValue(GameDataMng.GameInfo.Item[itemID].ID, out itemNum);
		}

		if( fromType == FromTyep.junLingBuZu )
		{	
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("JUN_LING_HUI_FU_YAO"), itemNum);
			TalkText.Text = edStr.Inst.GetStr("JUN_LING_BU_ZU_TALK");
			createDoButton(edStr.Inst.GetStr("GO_REN_WU"), MainMenuMeths.Inst.SetBtnMainNeiZheng);
			goDoBtnText.Text = edStr.Inst.GetStr("GO_REN_WU_SHUO_MING");	
		}
		else if( fromType == FromTyep.tiLiBuZu )
		{
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("TI_LI_HUI_FU_YAO"), itemNum);
			TalkText.Text = edStr.Inst.GetStr("TI_LI_BU_ZU_TALK");
			createDoButton(edStr.Inst.GetStr("GO_TAO_FA"), MainMenuMeths.Inst.CreateGeRenZhanPage);
			goDoBtnText.Text = edStr.Inst.GetStr("GO_TAO_FA_SHUO_MING");
		}
		else if( fromType == FromTyep.junLingZhuangBuZu )
		{
			// 每日最大恢复挑战次数
			updateTiaozhanVipDesc();
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("CHALLENGE_NUM"), itemNum);
			TalkText.Text = edStr.Inst.GetStr("ADD_CHALLENGE_NUM");
			
			if(atsBg_2)
			{
				Destroy(atsBg_2.gameObject);
			}	
		}
		else if( fromType == FromTyep.yuanbaobuzu )
		{
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("YUAN_BAO_LEFT"), GameDataMng.UserInfo.YuanBao);
			// The shown cost is CoolingCost times the minute count that GetMinuteByTimeCell
			// derives from BattleTimer; for example, a cost of 2 with 5 minutes left shows 10.
			TalkText.Text = string.Format(edStr.Inst.GetStr("JING_JI_CHANG_DES"), GameDataMng.GameInfo.CoolingCost * ComFunc.GetMinuteByTimeCell((int)GameDataMng.UserInfo.BattleTimer));
			
			if(atsBg_2)
			{
				Destroy(atsBg_2.gameObject);
			}	
			
		}
		else if( fromType == FromTyep.liuhundan )
		{
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("LIU_HUN_DAN_NUM"), itemNum);
			TalkText.Text = string.Format(edStr.Inst.GetStr("LIU_HUN_DAN_BU_ZU_DES"));
			
			if(atsBg_2)
			{
				Destroy(atsBg_2.gameObject);
			}
			
			// For these four kinds the use button is removed, leaving buy and return.
			if(shiYongBtn.Btn != null)
			{
				Destroy(shiYongBtn.gameObject);
			}
		}
		else if ( fromType == FromTyep.TU_FEI_DAN )
		{
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("TU_FEI_DAN_NUM"), itemNum);
			TalkText.Text = string.Format(edStr.Inst.GetStr("TU_FEI_DAN_BU_ZU_DES"));
			
			if(atsBg_2)
			{
				Destroy(atsBg_2.gameObject);
			}
			
			if(shiYongBtn.Btn != null)
			{
				Destroy(shiYongBtn.gameObject);
			}
		}
		else if( fromType == FromTyep.taofaling )
		{
			// 每日最大恢复挑战次数
			updateTaofaVipDesc();
		
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("TAO_FA_LING_NUM"), itemNum);
			TalkText.Text = string.Format(edStr.Inst.GetStr("TAO_FA_LING_BU_ZU_DES"));
			
			if(atsBg_2)
			{
				Destroy(atsBg_2.gameObject);
			}
		}
		else if( fromType == FromTyep.xiaolaba )
		{
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("XIAO_LA_BA_NUM"), itemNum);
			TalkText.Text = string.Format(edStr.Inst.GetStr("XIAO_LA_BA_BU_ZU_DES"));
			
			if(atsBg_2)
			{
				Destroy(atsBg_2.gameObject);
			}
			
			if(shiYongBtn.Btn != null)
			{
				Destroy(shiYongBtn.gameObject);
			}
		}
		else if( fromType == FromTyep.dalaba )
		{
			ItemNameText.Text = string.Format(edStr.Inst.GetStr("DA_LA_BA_NUM"), itemNum);
			TalkText.Text = string.Format(edStr.Inst.GetStr("DA_LA_BA_BU_ZU_DES"));
			
			if(atsBg_2)
			{
				Destroy(atsBg_2.gameObject);
			}
			
			if(shiYongBtn.Btn != null)
			{
				Destroy(shiYongBtn.gameObject);
			}
		}

		baoGaoText.Text = edStr.Inst.GetStr("BAO_GAO");
		if(itemInfoTemp != null)
		{
			ItemDescrText.Text = itemInfoTemp.Descr;
		}
		// Because UpdateData runs every frame, this recomputes the use button's state and callback
		// every frame as well.
		ShiYongBtnLuoJi();
	}
	
	private void updateTiaozhanVipDesc()
	{
		VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo();
		// Example: a base maximum of 3, a VIP addend of 1 and 2 recoveries already used give a
		// maximum of 4 and 2 remaining.
		int maxTiaozhanNum = GameDataMng.GameInfo.TiaozhanHuifuMax + vipInfo.TiaozhanHuifuMaxAddend;
		int residueTiaozhanNum = maxTiaozhanNum - GameDataMng.UserInfo.TiaozhanHuifu;
		string desc = string.Format(edStr.Inst.GetStr("VIP_HUIFU_TEXT_1"), residueTiaozhanNum) + '\n';
		// Level 10 is the highest level this code handles; there only the top-level text is
		// appended.
		if( vipInfo.Level == 10 )
		{
			desc += edStr.Inst.GetStr("VIP_HUIFU_TEXT_3");
		}
		else
		{
			// Finds the first higher level whose addend is larger than the current one and shows
			// that level with its total; if no level raises it, nothing follows the newline.
			// VipInfoList is indexed by level and needs entries up to 10.
			for(int nextVipLevel = vipInfo.Level + 1; nextVipLevel <= 10; nextVipLevel++)
			{
				VipInfo nextVipInfo = GameDataMng.GameInfo.VipInfoList[nextVipLevel];
				if(nextVipInfo.TiaozhanHuifuMaxAddend > vipInfo.TiaozhanHuifuMaxAddend )
				{
					desc += string.Format(edStr.Inst.GetStr("VIP_HUIFU_TEXT_2"), nextVipLevel, GameDataMng.GameInfo.TiaozhanHuifuMax + nextVipInfo.TiaozhanHuifuMaxAddend);
					break;
				}
			}
		}
		this.VipDescText.Text = desc;
	}
	
	
	private void updateTaofaVipDesc()
	{
		VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo();
		// Same computation as updateTiaozhanVipDesc, applied to the TaofaHuifu counters.
		int maxTaofa = GameDataMng.GameInfo.TaofaHuifuMax + vipInfo.TaofaHuifuMaxAddend;
		int residueTaofa = maxTaofa - GameDataMng.UserInfo.TaofaHuifu;
		string desc = string.Format(edStr.Inst.GetStr("VIP_HUIFU_TEXT_1"), residueTaofa) + '\n';
		if( vipInfo.Level == 10 )
		{
			desc += edStr.Inst.GetStr("VIP_HUIFU_TEXT_3");
		}
		else
		{
			for(int nextVipLevel = vipInfo.Level + 1; nextVipLevel <= 10; nextVipLevel++)
			{
				VipInfo nextVipInfo = GameDataMng.GameInfo.VipInfoList[nextVipLevel];
				if(nextVipInfo.TaofaHuifuMaxAddend > vipInfo.TaofaHuifuMaxAddend )
				{
					desc += string.Format(edStr.Inst.GetStr("VIP_HUIFU_TEXT_2"), nextVipLevel, GameDataMng.GameInfo.TaofaHuifuMax + nextVipInfo.TaofaHuifuMaxAddend);
					break;
				}
			}
		}
		this.VipDescText.Text = desc;
	}
	
	void CreatCard()
	{
		
		int cardID = 0;  
		// The loop leaves cardID at the last entry of mainCards, or at 0 when mainCards is empty.
		foreach(int i in MainMenuMeths.mainCards)
		{
			cardID = i;
		}  
		MyPanelBase.CreatePanel<Card>(transform, new Vector3(-45f, 50.8f, 2f)).SetCardInfo(GameDataMng.UserInfo.cards[cardID], CardType.small, false);
		
		if( fromType != FromTyep.yuanbaobuzu )
		{
			// itemInfoTemp is non-null here because Start loaded it for every kind except
			// yuanbaobuzu.
			ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-43f, 10.7f, 0f), "DaoJu/" + itemInfoTemp.Image);
		}
		else
		{
			ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-43f, 10.7f, 0f), "CommonBg/YuanBaoChongZhi_2");
		}
	}
	

	
	void ShiYongBtnLuoJi()
	{
		int itemID = (int)fromType;
		int itemNum = 0;
		
		if( fromType != FromTyep.yuanbaobuzu )
		{
			GameDataMng.UserInfo.userItem.TryGetValue(GameDataMng.GameInfo.Item[itemID].ID, out itemNum);
			// With none of the item owned, the button is disabled and its earlier callback is left
			// in place.
			if(itemNum <= 0)
			{
				shiYongBtn.controlIsEnabled = false;
			}
			else
			{	
				shiYongBtn.controlIsEnabled = true;
				if( fromType == FromTyep.junLingBuZu )
				{
					// When the counter is already full, clicking shows a full tip and closes the
					// page without sending a request.
					if(GameDataMng.UserInfo.AttackNum >= GameDataMng.UserInfo.AttackNumMax)
					{
						shiYongBtn.ButtonCallBack = delegate(){
							MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("DAO_JU_JUN_LING_MAN"), 2.5f);
							DestroyPage();
						};
					}
					else
					{
						shiYongBtn.controlIsEnabled = true;
						shiYongBtn.ButtonCallBack = delegate(){
							// Asks the server to use one unit of the item for this user; the
							// response goes to DoShiYongFunCallback.
							new WebRequest("userItem", "useItem", DoShiYongFunCallback, "ID", itemInfoTemp.ID.ToString(), "Num", "1", "player", "user", "UserID", GameDataMng.UserInfo.ID.ToString());
						};
					}
				}
				else if( fromType == FromTyep.tiLiBuZu )
				{
					if(GameDataMng.UserInfo.Energy >= GameDataMng.UserInfo.EnergyMax)
					{
						shiYongBtn.ButtonCallBack = delegate(){
							MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("DAO_JU_TI_LI_MAN"), 2.5f);
							DestroyPage();
						};
					}
					else
					{
						shiYongBtn.controlIsEnabled = true;
						shiYongBtn.ButtonCallBack = delegate(){
							new WebRequest("userItem", "useItem", DoShiYongFunCallback, "ID", itemInfoTemp.ID.ToString(), "Num", "1", "player", "user", "UserID", GameDataMng.UserInfo.ID.ToString());
						};
					}
				}
				else if( fromType == FromTyep.junLingZhuangBuZu )
				{
					VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo();
					int maxTiaozhanNum = GameDataMng.GameInfo.TiaozhanHuifuMax + vipInfo.TiaozhanHuifuMaxAddend;
					// Once today's recoveries reach the base plus VIP maximum, the button is
					// disabled.
					if(GameDataMng.UserInfo.TiaozhanHuifu >= maxTiaozhanNum)
					{
						shiYongBtn.controlIsEnabled = false;
					}
					else
					{
						if(GameDataMng.UserInfo.BP <= GameDataMng.UserInfo.BPMax)
						{	
							shiYongBtn.ButtonCallBack = delegate(){
								new WebRequest("userItem", "useItem", DoShiYongFunCallback, "ID", itemInfoTemp.ID.ToString(), "Num", "1", "player", "user", "UserID", GameDataMng.UserInfo.ID.ToString());
							};
						}
						else
						{
							// This branch runs during the refresh itself, not on click, so a BP
							// above BPMax closes the page with a tip as soon as it is evaluated.
							MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(string.Format(edStr.Inst.GetStr("JING_JI_CHANG_MAX_BP"), GameDataMng.UserInfo.BPMax), 2.5f);
							DestroyPage();
						}
					}
				}
				else if( fromType == FromTyep.taofaling )
				{
					VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo();
					int maxTaofa = GameDataMng.GameInfo.TaofaHuifuMax + vipInfo.TaofaHuifuMaxAddend;
					// Same daily cap as junLingZhuangBuZu, using the TaofaHuifu counters, but
					// without the BP check.
					if(GameDataMng.UserInfo.TaofaHuifu >= maxTaofa)
					{
						shiYongBtn.controlIsEnabled = false;
					}
					else
					{
						shiYongBtn.ButtonCallBack = delegate(){
							new WebRequest("userItem", "useItem", DoShiYongFunCallback, "ID", itemInfoTemp.ID.ToString(), "Num", "1", "player", "user", "UserID", GameDataMng.UserInfo.ID.ToString());
						};
					}
				}
				else
				{
					// Other item kinds use one unit with no cap check.
					shiYongBtn.ButtonCallBack = delegate(){
						new WebRequest("userItem", "useItem", DoShiYongFunCallback, "ID", itemInfoTemp.ID.ToString(), "Num", "1", "player", "user", "UserID", GameDataMng.UserInfo.ID.ToString());
					};
				}
			}
		}
		else
		{
			// YuanBao is spent on clearing the arena cooldown. The button is enabled by any
			// positive balance while no cooldown request is pending, and the server decides whether it is enough.
			if(GameDataMng.UserInfo.YuanBao > 0 && !coolingRequesting)
			{
				shiYongBtn.controlIsEnabled = true;
			}
			else
			{
				shiYongBtn.controlIsEnabled = false;
			}
			
			shiYongBtn.ButtonCallBack = delegate(){
				// The flag is what keeps the button off across frames; the direct disable alone
				// would be undone by the next refresh.
				coolingRequesting = true;
				shiYongBtn.controlIsEnabled = false;
				WebRequest request = new WebRequest("coolingTime", string.Empty, DoShiYongFunCallback, "params", "arena");
				// A failed or timed-out request leaves the page open, so the button may be used again.
				request.mErrorCallback = request.TimeoutCallback = delegate() { coolingRequesting = false; };
			};
		}
	}
	protected override void Update()
	{
		base.Update();
		UpdateData();

		if(fromType == FromTyep.junLingBuZu)
		{
			// Time until full: seconds per point, reduced by the talent, times the points left
			// after the next one, plus the time to that next point. Example: 1800 × 0.9 × (10 − 7
			// − 1) + 600 = 3840.
			int r_time = (int)( GameDataMng.GameInfo.AttackNumReply 
					* ( 1f - GameInfoHelp.TalentReduceJunLingTime() ) 
					* ( GameDataMng.UserInfo.AttackNumMax - GameDataMng.UserInfo.AttackNum - 1 ) ) 
					+ GameDataMng.UserInfo.AttackNumNextUpdateTimer;
			// When the counter is full the middle factor is −1, which makes the sum negative;
			// clamping shows zero instead.
			if( r_time <= 0 )
			{
				r_time = 0;
			}
			
			// The header shows AttackNumReply divided by 3600, followed by the formatted countdown
			// and a closing bracket text.
			HuiFuTimeText.Text = string.Format(edStr.Inst.GetStr("JUN_LING_FU_TIME"), GameDataMng.GameInfo.AttackNumReply / 3600f) + ChangeTimeForm.SetTimeInfo(r_time) + edStr.Inst.GetStr("RIGHT_BRAKET");
		}
		else if( fromType == FromTyep.tiLiBuZu )
		{
			// Same formula for stamina; the header divides EnergyReply by 60.
			int r_time = (int)( GameDataMng.GameInfo.EnergyReply 
					* ( GameDataMng.UserInfo.EnergyMax - GameDataMng.UserInfo.Energy - 1 ) 
					* ( 1 - GameInfoHelp.TalentReduceTiLiTime() ) ) 
					+ GameDataMng.UserInfo.EnergyNextUpdateTimer;
			
			if( r_time <= 0 )
			{
				r_time = 0;
			}
			
			HuiFuTimeText.Text = string.Format(edStr.Inst.GetStr("TI_LI_HUI_FU_TIME"), GameDataMng.GameInfo.EnergyReply / 60) + ChangeTimeForm.SetTimeInfo(r_time) + edStr.Inst.GetStr("RIGHT_BRAKET");
		}
	}

	//使用物品回调
	void DoShiYongFunCallback(JsonData msg)
	{
		// junLingBuZu keeps the page open after a successful use, while the other kinds close it.
		if( fromType == FromTyep.junLingBuZu)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("JUN_LING_SHI_YONG_TIP"), 2.5f);
		}
		else if( fromType == FromTyep.junLingZhuangBuZu)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("JUN_LING_ZHUANG_SHI_YONG_TIP"), 2.5f);
			DestroyPage();
		}
		else if( fromType == FromTyep.tiLiBuZu)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("TI_LI_SHI_YONG_TIP"), 2.5f);	
			DestroyPage();			
		}
		else if( fromType == FromTyep.taofaling )
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("TAO_FA_LING_SHI_YONG_TIP"), 2.5f);	
			DestroyPage();			
		}
		else if( fromType == FromTyep.yuanbaobuzu )
		{
			// A result of Failure is reported as not enough YuanBao; any other response is
			// reported as success.
			if( msg["result"].Equals("Failure"))
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("YUAN_BAO_BU_ZU"), 2.5f);
			}
			else
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("SHI_YONG_CHENG_GONG"), 2.5f);
			}
			
			DestroyPage();
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("SHI_YONG_CHENG_GONG"), 2.5f);	
			DestroyPage();			
		}
		
		// Unity defers Destroy to the end of the frame, so this refresh still runs on the page's
		// live objects.
		UpdateData();
	}
	
	void DestroyPage()
	{
		// The caller's updateAction runs first so it can react to changed data before the page is
		// removed.
		if( updateAction != null )
		{
			updateAction();
		}
		  
		Destroy(gameObject);
	}
	
	void WeiBoFenXiang()
	{
		// Without a bound account the settings page opens and the share button stays enabled.
		if(!SocialNetworkFactory.getSocialNetworkHelper().IsBind())
		{
			CreatePage<SettingPage>(true);
			return;
		}
		
	    // Disabled before the dialog opens, so one visit allows only one share attempt.
	    weiboBtn.controlIsEnabled = false;
		
		if( fromType == FromTyep.tiLiBuZu )
		{
			// The static Bonus field records which reward the share earns, for the social network
			// dialog to use.
			SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.TiLiBuMan;
			SocialNetworkDialog dialog = PagesRoot.CreatePage<SocialNetworkDialog>(false);
			dialog.Tip = edStr.Inst.GetStr("WEI_BO_TIP_TI_LI_BU_MAN");
			dialog.Content = edStr.Inst.GetStr("WEI_BO_CONTENT_CHUANG_GUAN");
		}
		else if( fromType == FromTyep.junLingBuZu )
		{
			SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.JunLingBuMan;
			SocialNetworkDialog dialog = PagesRoot.CreatePage<SocialNetworkDialog>(false);
			dialog.Tip = edStr.Inst.GetStr("WEI_BO_TIP_JUN_LING_BU_MAN");
			dialog.Content = string.Format(edStr.Inst.GetStr("WEI_BO_CONTENT_TIAO_ZHAN"), GameDataMng.UserInfo.bossData.name);
		}
	}
}
