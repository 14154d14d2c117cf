/*
 * Builds popup panels and list items for boss challenge rewards, for leaving a message and for a
 * friend count row. Each class draws its widgets in Start or Start2 from fields filled earlier by
 * a setter such as SetData, init, SetCardIDInfo or a SetOrgInfo_ method. That setter must
 * therefore run right after creation and before the engine calls Start, since Start reads those
 * fields. The reward panels read tier tables from GameDataMng.GameInfo, filtered by the player's
 * BossGroup. They then open a cBaoXiang panel whose completion callback carries the caller's
 * endAction onward. The message page escapes the typed text, sends it through WebRequestHelper and
 * closes itself at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossRewardCard : UIListItemContainer
{
	/// <summary>
	/// Set only by SetCardIDInfo; Start2 reads its fields directly, so it must be non-null by then.
	/// </summary>
	private OneCardInfo cardInfo;
    private bool needBg = true;
    /// <summary>
    /// Every text row in Start2 is scaled by this same 1.2 factor after creation.
    /// </summary>
    Vector3 scale=new Vector3(1.2f,1.2f,1);
    /// <summary>
    /// Draws the optional background, a big Card panel to the left at x -40, and a column of stat
    /// texts to its right.
    /// </summary>
    public override void Start2()
    {
       base.Start2();
       if(needBg)Goblin.Create(transform,"TiaoZhanBGWuJiang",new Vector3(0,0,1),gbd_TiaoZhan.SouYeWuJiang);
       MyPanelBase.CreatePanel<Card>(transform,new Vector3(-40,0,1)).SetCardInfo(cardInfo,CardType.big,true);
       // Rows sit at starY + storge * row, so rows 0 to 5 land at y 19.5, 12, 4.5, -3, -10.5 and
       // -18, each 7.5 lower than the last.
       float starX=5.0f;
       float starY=19.5f;
       float z=-4f;
       float storge=-7.5f;
        ComUICtrl.CreatText(gameObject,new Vector3(starX,starY+storge*0,z),"ZhenYing",ZhenYing.getColorName(cardInfo.ZhengYing),Color.white,FontSize.BIG)
            .transform.localScale=scale;
        // Shares row 0 with the camp label, offset 10 units to the right.
        ComUICtrl.CreatText(gameObject,new Vector3(starX+10,starY+storge*0,z),"Name",cardInfo.Name,Color.white,FontSize.BIG)
            .transform.localScale=scale;
        ComUICtrl.CreatText(gameObject,new Vector3(starX,starY+storge*1,z),"attack",edStr.Inst.GetStr("GONG_JI")+edStr.Inst.GetStr("MAO_HAO")+cardInfo.Attack+edStr.Inst.GetStr("ZUI_DA"),Color.white,FontSize.BIG)
            .transform.localScale=scale;
        ComUICtrl.CreatText(gameObject,new Vector3(starX,starY+storge*2,z),"defence",edStr.Inst.GetStr("FANG_YU")+edStr.Inst.GetStr("MAO_HAO")+cardInfo.Defence+edStr.Inst.GetStr("ZUI_DA"),Color.white,FontSize.BIG)
            .transform.localScale=scale;
        ComUICtrl.CreatText(gameObject,new Vector3(starX,starY+storge*3,z),"HP",edStr.Inst.GetStr("SHENG_MING")+edStr.Inst.GetStr("MAO_HAO")+cardInfo.HP+edStr.Inst.GetStr("ZUI_DA"),Color.white,FontSize.BIG)
            .transform.localScale=scale;
        ComUICtrl.CreatText(gameObject,new Vector3(starX,starY+storge*4,z),"Soul",edStr.Inst.GetStr("WEI_WANG")+edStr.Inst.GetStr("MAO_HAO")+cardInfo.Soul ,Color.white,FontSize.BIG)
            .transform.localScale=scale;
        // A Skill of 0 means no skill, so row 5 is left out; any other value is used as a key into
        // CardSkill.
        if(cardInfo.Skill!=0)ComUICtrl.CreatText(gameObject,new Vector3(starX,starY+storge*5,z),"skillName",edStr.Inst.GetStr("JI_NENG")+edStr.Inst.GetStr("MAO_HAO")+GameDataMng.GameInfo.CardSkill[cardInfo.Skill ].Name,Color.white,FontSize.BIG)
            .transform.localScale=scale;
    }

    /// <summary>
    /// Must be called before Start2, because Start2 only reads what is stored here.
    /// </summary>
    public void SetCardIDInfo(OneCardInfo cardInfo,bool needBg=true)
    {
        this.cardInfo = cardInfo;
        this.needBg = needBg;
    }
}

/// <summary>
/// Generic confirm popup with a title, a description, one action button and a close button.
/// </summary>
class BossRewardPanel : MyPanelBase
{
    string title;
    string descr;
    string btnText;
    System.Action btnAction;
    System.Action endAction;
    
    /// <summary>
    /// Stores everything Start needs; endAction runs only when the close button is pressed.
    /// </summary>
    public void SetData(string title,string descr,string btnText,System.Action btnAction,System.Action endAction)
    {
        this.title = title;
        this.descr = descr;
        this.btnText = btnText;
        this.endAction = endAction;
        this.btnAction = btnAction;
    }

    public override void Start()
    {
        base.Start();
        // The full-screen black background sits behind the frame at z 0; the frame and its
        // children use negative z so they draw in front.
        ComUICtrl.CreatBlackBgFullScreen(gameObject,Vector3.zero);


        Goblin kuang = Goblin.Create(transform,"Kuang",new Vector3(0,0,-1),gbd_PopWin.bg_small);
        // The title string is passed as the sprite name to CreateSimple rather than drawn as text.
        Goblin.CreateSimple(kuang.transform,new Vector3(0,33.21194f,-1),title,null, GBE_Anchor.Mid_Center);
        
        ComUICtrl.CreatText(kuang.gameObject,new Vector3(0,11.8815f,-1),"Descr",descr,Color.white,FontSize.BIG,SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center,1000)
            .transform.localScale=new Vector3(1.2f,1.2f,1);
        ComUICtrl.CreatText(kuang.gameObject,new Vector3(0,-4.046616f,-1),"FaFang",edStr.Inst.GetStr("JIANG_LI_YI_TONG_GUO_YOU_JIAN"), Color.red, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
      
        // The action button only calls btnAction and does not close the panel itself.
        ComUICtrl.CreateTexButton  (kuang.gameObject,new Vector3(0,-16.01855f,-1),btnAction,btnText);
        // The close button in the top-right corner runs endAction if one was given, then destroys
        // the panel.
        ComUICtrl.CreateImageButton(kuang.gameObject,new Vector3(51.13687f,29.34812f,-1),"CommonBtnUI/x_big",()=>{
				if(endAction!=null)endAction();
				DestroySelf();
			},"",SpriteText.Anchor_Pos.Middle_Center);
    }
}

/// <summary>
/// Shows the score reward tier just reached, with the tiers just below and just above it, then
/// opens a chest panel for the reached tier.
/// </summary>
public class JiFenAwardPanel : MyPanelBase
{
    BattleInfo attackBossResult;
    int bossID;
    bagReward bagReward;
    /// <summary>
    /// Both start at 0, and 0 means no such tier was found, which hides that side's gift box in
    /// Start.
    /// </summary>
    int lowerMax; string lowerMaxReward;
    int upperMin; string upperMinReward;
    string curReward;
    /// <summary>
    /// Starts as a no-op so that init can append with += and endAction can be invoked without a
    /// null check.
    /// </summary>
    System.Action endAction=()=>{};

    float z=-5;
    string mainPath="TiaoZhan/";
    
    public void init(int bossID, BattleInfo attackBossResult,System.Action endAction)
    {
        this.attackBossResult = attackBossResult;
        // Appends to the no-op default instead of replacing it, so calling init twice would run
        // both callbacks.
        this.endAction+=endAction;
        this.bossID = bossID;
    }
	
    public override void Start()
    {
        base.Start();
			SEManager.playSE("Audios/huanhu", true);
        // The score earned in this battle; it picks the tiers that are shown and the reward that
        // is opened.
        int suchIntergral=attackBossResult.IntergralReward;
        Vector3 scale = new Vector3(1.638349f,1.638349f,1);
        ComUICtrl.CreatBlackBgFullScreen(gameObject,Vector3.zero,colorA:0.4f);

        // ConfirmNextAndLast must run first, because GetReward matches tiers against the upperMin
        // and lowerMax values it sets.
        ConfirmNextAndLast(suchIntergral);
        GetReward(suchIntergral);

        // The lower tier's box on the left is grayed and labelled as already claimed.
        if(lowerMax!=0)
        {
            Goblin libao1=Goblin.CreateSimple(transform, new Vector3(-45.5f,21.33436f,z),mainPath+"libao");
            libao1.transform.localScale=new Vector3(0.7334971f,0.7334971f,1);
            libao1.SetGray();
            ComUICtrl.CreatText(libao1.gameObject,new Vector3(3.5f, 1.7f, -1), "AlreadyGet", edStr.Inst.GetStr("YI_LING_QU"),Color.white,  FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center).transform.localScale = scale;
            ComUICtrl.CreatText(libao1.gameObject,new Vector3(3.5f, -18f, -1), "Award", "" + lowerMax + edStr.Inst.GetStr("JI_FEN"),Color.white,  FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center).transform.localScale = scale;
            if (!string.IsNullOrEmpty(lowerMaxReward))
            {
                ComUICtrl.CreatText(libao1.gameObject,new Vector3(3.5f, -28.89768f, -1), "Award", lowerMaxReward, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center);
            }
        }
        // The higher tier's box on the right is grayed and has a lock drawn on it.
        if (upperMin != 0)
        {
            Goblin libao3=Goblin.CreateSimple(transform, new Vector3(45.5f,21.33436f,z),mainPath+"libao");
            libao3.transform.localScale=new Vector3(0.7334971f,0.7334971f,1);
            libao3.SetGray();
            Goblin.CreateSimple(libao3.transform,new Vector3(3.5f,0.6952085f,-1),mainPath+ "lock");

            ComUICtrl.CreatText(libao3.gameObject,new Vector3(3.153865f, -20.01292f, -1), "Award", "" + upperMin + edStr.Inst.GetStr("JI_FEN"),Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center).transform.localScale = scale;
            if (!string.IsNullOrEmpty(upperMinReward))
            {
                ComUICtrl.CreatText(libao3.gameObject,new Vector3(3.5f, -28.89768f, -1), "Award", upperMinReward, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center);
            }
        }
        // Tapping the screen opens a cBaoXiang panel with bagReward; when that panel finishes,
        // this panel is destroyed and endAction runs.
        ComUICtrl.CreateBlinkBase(gameObject, () =>
        {
			cBaoXiang _cap=MyPanelBase.CreatePanel<cBaoXiang>(transform,new Vector3(0,0,-37));
			_cap.SetData(bagReward,()=>{
                Destroy(gameObject);
                endAction();
            });
           
        }, 1, 1.0f, edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), -100, -43);
        // The reached tier's box is drawn in the centre, at full colour.
        GameObject libao = ComUICtrl.CreateLiBao(gameObject,mainPath+ "libao",new Vector3(0, 0, -1));
        ComUICtrl.CreatText(libao.gameObject,new Vector3(3.5f, -20.01292f, -1), "Award", "" + suchIntergral + edStr.Inst.GetStr("JI_FEN"),Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center).transform.localScale = scale;
        if (!string.IsNullOrEmpty(curReward))
        {
            ComUICtrl.CreatText(libao.gameObject,new Vector3(3.5f, -28.89768f, -1), "Award", curReward, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center);
        }
        Goblin.CreateSimple(transform, new Vector3(0,39,-5),mainPath+ "jiantou_libao");
        Goblin.CreateSimple(transform, new Vector3(0,70,-5),mainPath+ "zi_zhangongjiangli");
    }

    /// <summary>
    /// Scans only the reward table whose key equals the player's BossGroup. An exact score match
    /// sets bagReward, the largest lower score goes to lowerMax, and other scores can set upperMin.
    /// </summary>
    void ConfirmNextAndLast(int suchIntergral)
    {
        foreach(KeyValuePair<int, Dictionary<int,BossSeasionReward>> kvp in GameDataMng.GameInfo.BossIntergralReward)
        {
            // Tables for every other group are skipped, so if none matches, all three results keep
            // their defaults.
            if(kvp.Key != GameDataMng.UserInfo.BossGroup)continue;
            
            // Stays 0 until the first entry reaches the else branch; that first entry always sets
            // upperMin, and later ones only replace it with a smaller value.
            int tempIntegral = 0;
            foreach(KeyValuePair<int,BossSeasionReward> kvp2 in kvp.Value)
            {
                int curIntegral = kvp2.Value.Intergral;
                // Example: tiers 100, 200 and 300 with a score of 200 give lowerMax 100, bagReward
                // from tier 200 and upperMin 300.
                if(curIntegral == suchIntergral)
                {
                    // If no tier matches the score exactly, bagReward stays null and that null is
                    // what the chest panel receives.
                    bagReward = kvp2.Value.Reward;
                }
                else if(curIntegral < suchIntergral && lowerMax < curIntegral)
                {
                    lowerMax = curIntegral;
                }
                else
                {
                    if(tempIntegral ==0 || upperMin > curIntegral)
                    {
                        upperMin = curIntegral;
                    }
                    tempIntegral = curIntegral;
                }
            }
        }
    }

    /// <summary>
    /// Second pass over the same group's table that turns the chosen tiers into display text; when
    /// several tiers share a score, the last one visited wins.
    /// </summary>
    void GetReward(int suchIntergral)
    {
        foreach(KeyValuePair<int, Dictionary<int,BossSeasionReward>> kvp in GameDataMng.GameInfo.BossIntergralReward)
        {
            if(kvp.Key != GameDataMng.UserInfo.BossGroup)continue;

            foreach(KeyValuePair<int,BossSeasionReward> kvp2 in kvp.Value)
            {
                int curIntegral = kvp2.Value.Intergral;
                // The three checks are independent, so one tier can fill more than one text if the
                // values coincide.
                if(curIntegral == upperMin)
                {
                    upperMinReward = GetRewardText(kvp2.Value.Reward);
                }
                if(curIntegral == suchIntergral)
                {
                    curReward = GetRewardText(kvp2.Value.Reward);
                }
                if(curIntegral == lowerMax)
                {
                    lowerMaxReward = GetRewardText(kvp2.Value.Reward);
                }
            }
        }
    }

    /// <summary>
    /// Returns a single line for the first reward part found. The order is cards, then card shreds,
    /// then items, then gold, then YuanBao.
    /// </summary>
    string GetRewardText(bagReward bagReward)
    {
        // A null reward or one with nothing recognised gives an empty string, and the callers then
        // skip the reward label.
        if (bagReward == null) return string.Empty;
        if (bagReward.Card != null && bagReward.Card.Count > 0)
        {
            // Only one entry is described, the first in dictionary order whose ID is in
            // CardAllInfo; IDs missing from it are skipped.
            foreach (KeyValuePair<int, int> kvpCard in bagReward.Card)
            {
                CardOrgAttr cardOrgAttr = null;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(kvpCard.Key, out cardOrgAttr))
                {
                    return cardOrgAttr.Name + " X " + kvpCard.Value;
                }
            }
        }
        if (bagReward.CShred != null && bagReward.CShred.Count > 0)
        {
            foreach (KeyValuePair<int, int> kvpCShred in bagReward.CShred)
            {
                CardOrgAttr cardOrgAttrShred = null;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(kvpCShred.Key, out cardOrgAttrShred))
                {
                    // Shreds reuse the card's name, followed by a localized suffix.
                    return cardOrgAttrShred.Name + edStr.Inst.GetStr("HU_FU") + " X " + kvpCShred.Value;
                }
            }
        }
        if (bagReward.Item != null && bagReward.Item.Count > 0)
        {
            foreach (KeyValuePair<int, int> kvp in bagReward.Item)
            {
                OneItemInfo itemAttr = null;
                if (GameDataMng.GameInfo.Item.TryGetValue(kvp.Key, out itemAttr))
                {
                    return itemAttr.Name + " X " + kvp.Value;
                }
            }
        }
        // Gold and YuanBao are reached only when no card, shred or item entry produced text.
        if (bagReward.Gold > 0) return edStr.Inst.GetStr("TONG_QIAN") + " X " + bagReward.Gold;
        if (bagReward.YuanBao > 0) return edStr.Inst.GetStr("YUAN_BAO") + " X " + bagReward.YuanBao;
        return string.Empty;
    }
}
/// <summary>
/// 杀死Boss后的奖品
/// </summary>
public class KillAwardPanel : MyPanelBase {

    /// <summary>
    /// Supplies the defender's name, the score gained and the optional RewardMsg.
    /// </summary>
    BattleInfo attackBossResult;
    int bossID;
    /// <summary>
    /// Starts as a no-op so that init can append with += and the delegate is never null.
    /// </summary>
    System.Action endAction = () => { };
    float textX = -55;
    /// <summary>
    /// Text rows sit at textY - textYDis * n, so rows 2, 5 and 6 land at y 55, 40 and 35.
    /// </summary>
    float textY = 65;
    float textYDis = 5;
    float lineY = 24;
    /// <summary>
    /// Must be called before Start, which reads attackBossResult and bossID.
    /// </summary>
    public void init(int bossID, BattleInfo attackBossResult,System.Action endAction)
    {
        this.attackBossResult = attackBossResult;
        this.endAction += endAction;
        this.bossID = bossID;
    }
	
    public override void Start()
    {
        base.Start();
			SEManager.playSE("Audios/bossDefeated", false);
			SEManager.playSE("Audios/huanhu", true);
        //赢了boss：boss玩家名字，玩家自己获得的积分，boss的杀死积分
        
        ComUICtrl.CreatText(gameObject,new Vector3(textX ,textY - textYDis*2 , -5), "text",  edStr.Inst.GetStr("JI_BAI_MING_JIANG") + "[#FF0000]" + attackBossResult.defensePlayer.NickName); 
        ComUICtrl.CreatText(gameObject,new Vector3(textX ,textY - textYDis*5 , -5), "text",  edStr.Inst.GetStr("HUO_DE_JI_FEN") + edStr.Inst.GetStr("MAO_HAO") + "[#00FF00]" + attackBossResult.intergral);
        // Indexes ZhaoHuanBoss by bossID, so the ID passed to init must be a key of that table.
        ComUICtrl.CreatText(gameObject,new Vector3(textX ,textY - textYDis*6 , -5), "text",  edStr.Inst.GetStr("HUO_DE_JI_SHA_JI_FEN") + edStr.Inst.GetStr("MAO_HAO") + "[#00FF00]" + GameDataMng.GameInfo.ZhaoHuanBoss[bossID].KillIntergral );
        //有拿到奖励信息，显示收到宝箱
        if (attackBossResult.RewardMsg != null)
        {
            // lineY - 9 puts the chest notice at y 15, above the chest image at y -5.
            ComUICtrl.CreatText(gameObject,new Vector3(textX ,lineY - 9 , -5), "text" , edStr.Inst.GetStr("FA_XIAN_BAO_XIANG"));
            ComUICtrl.CreateAsyncTextureSprite(gameObject,new Vector3(0, -5, -5), "DaoJu/jinBaoXiang"); 
            // The old delegate is copied first. Without the copy, the new lambda would capture the
            // field and call itself instead of the original callback.
            System.Action temp = endAction;
            // Whoever later reads endAction gets this wrapper: it opens a chest panel on the
            // parent page with RewardMsg and passes the original callback on as its completion.
            endAction = () =>
            {
                cBaoXiang _cap=MyPanelBase.CreatePanel<cBaoXiang>(PageBase.getParentPage(gameObject).transform,new Vector3(0, 0, -365));
                _cap.SetData(attackBossResult.RewardMsg,temp);
            };
        }
    }
}

/// <summary>
/// Text input page whose SetOrgInfo_ variant picks the server option, method, parameter and reply
/// handler for what is typed.
/// </summary>
public class LeaveMessageUI : PageBase
{
    SpriteText leftLetterNumText;
    /// <summary>
    /// Becomes the text field's maxLength, so any change must be made before Start builds the
    /// field.
    /// </summary>
    public int leftLetterNum = 100;
    string titleText;
    UITextField AreaUITextField;
    string orgText;
    string inputString;
    TexButton leftBtn;
    TexButton rightBtn;
    string successTip;
    string failureTip;
    string paramOption;
    string paramMethod;
    string paramParams;

    /// <summary>
    /// Vertical offset added to every widget's y in Start, which shifts the whole layout up by 30.
    /// </summary>
    float distance = 30;

    //流言回调
    System.Action<LitJson.JsonData> WebCallBack;

    /// <summary>
    /// The field is prefilled with a prompt, and the target user's ID is sent as the parameter.
    /// </summary>
    public void SetOrgInfo_LiuYan(LookPlayerInfoMsg.resultInfo lookPlayerInfoMsg)
    {
        orgText = edStr.Inst.GetStr("LEAVE_MESSAGE_INFO");
        inputString = orgText;
        titleText = string.Format(edStr.Inst.GetStr("GEI_SHUI_LIU_YAN"), lookPlayerInfoMsg.NickName);
        paramOption = "userFriends";
        paramMethod = "friendSendMessage";
        paramParams = lookPlayerInfoMsg.UserID.ToString();
    }

    /// <summary>
    /// paramParams and WebCallBack are not set here, so they keep whatever value they already had,
    /// and with no callback the default tip handler is used.
    /// </summary>
    public void SetOrgInfo_KeFu()
    {
        orgText = string.Empty;
        inputString = string.Empty;
        titleText = edStr.Inst.GetStr("JIAN_YI");
        paramOption = "userFeedBack";
        paramMethod = string.Empty;
    }

    /// <summary>
    /// Same as SetOrgInfo_LiaoTian_W except for the method name; the given callback replaces the
    /// default tip handler.
    /// </summary>
    public void SetOrgInfo_LiaoTian(int time, System.Action<LitJson.JsonData> WebCallBack)
    {
        orgText = string.Empty;
        inputString = string.Empty;
        titleText = edStr.Inst.GetStr("JIAN_YI");
        paramOption = "Chat";
        paramMethod = "smallSpeakers";
        paramParams = time.ToString();
        this.WebCallBack = WebCallBack;
    }

    public void SetOrgInfo_LiaoTian_W(int time, System.Action<LitJson.JsonData> WebCallBack)
    {
        orgText = string.Empty;
        inputString = string.Empty;
        titleText = edStr.Inst.GetStr("JIAN_YI");
        paramOption = "Chat";
        paramMethod = "bigSpeakers";
        paramParams = time.ToString();
        this.WebCallBack = WebCallBack;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, 5), 20, 30, 1f);

        //标题
        ComUICtrl.CreatText(gameObject,new Vector3(0, 35.23f + distance, -5), "Title", titleText, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center);
        //剩余字节
        leftLetterNumText = ComUICtrl.CreatText(gameObject, new Vector3(38, -10.5f + distance, -10), "LeftTextValue", string.Format(edStr.Inst.GetStr("SHENG_YU_JI_ZI_JIE"), this.leftLetterNum.ToString()), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center);

        CreatTextField();

        // The confirm button is enabled or disabled every frame in Update, depending on whether
        // the field is empty.
        leftBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-25, -28.5f + distance, -5), null, edStr.Inst.GetStr("QUE_DING"));
        leftBtn.ButtonCallBack = () => {                                      
            LeaveMessageFunction();
        };
        rightBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(25, -28.5f + distance, -5), () =>{
            Destroy(gameObject);
        }, edStr.Inst.GetStr("QU_XIAO"));
    }

    protected override void Update()
    {
        base.Update();
        // Colours the typed text red while the field has input focus and white otherwise; it only
        // writes when the colour actually changes.
        if (AreaUITextField != null)
        {
            Color newColor = Color.white;
            if (UIManager.instance.FocusObject == AreaUITextField)
                newColor = Color.red;
            if (AreaUITextField.spriteText != null && AreaUITextField.spriteText.Color != newColor)
                AreaUITextField.spriteText.Color = newColor;
        }
        if (leftLetterNumText != null && AreaUITextField != null)
        {
            // Remaining count is maxLength minus the current length, e.g. 100 - 37 shows 63.
            leftLetterNumText.Text = string.Format(edStr.Inst.GetStr("SHENG_YU_JI_ZI_JIE"), AreaUITextField.maxLength - AreaUITextField.Text.Length);
            if (AreaUITextField.maxLength - AreaUITextField.Text.Length == 0)
            {
                leftLetterNumText.color = Color.red;
            }
        }
        if (leftBtn != null && AreaUITextField.Text != null)
        {
            if (AreaUITextField.Text.Length == 0)
            {
                leftBtn.controlIsEnabled = false;
            }
            else
            {
                leftBtn.controlIsEnabled = true;
            }
        }
    }

    /// <summary>
    /// Loads the text field prefab, parents it under this page with a neutral local transform, and
    /// sizes it.
    /// </summary>
    void CreatTextField()
    {
        Object temp = Resources.Load("HaoYou/LeaveMessage/LeaveMessageTextFiled");
        GameObject go = Instantiate(temp) as GameObject;
        go.transform.parent = transform;
        go.transform.localPosition = new Vector3(0, 50, -5);
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        AreaUITextField = go.GetComponent<UITextField>();
        AreaUITextField.Text = inputString;
        AreaUITextField.width = 125.4182f;
        AreaUITextField.height = 45.4f;
        // Ties the input limit to leftLetterNum, which is also the count Start first displays.
        AreaUITextField.maxLength = leftLetterNum;
        // Shrinks the text wrap width by 30 from the prefab's value.
        AreaUITextField.spriteText.maxWidth = AreaUITextField.spriteText.maxWidth - 30;
        Goblin.Create(go.transform, "HaoYou/bg", new Vector3(0, -20, 2), gbd_HaoYou.bg);

    }

    /// <summary>
    /// Escapes the text, sends it with the chosen option, method and parameter, then destroys the
    /// page without waiting for the reply.
    /// </summary>
    void LeaveMessageFunction()
    {
        string text = ProgressInput(AreaUITextField.Text);

        System.Action<LitJson.JsonData> action = LeaveMessageCallBack;
        // A callback given by a SetOrgInfo_LiaoTian variant replaces the default success or
        // failure tip.
        if (WebCallBack != null) action = WebCallBack;
        WebRequestHelper.LevaveMsgToServer(paramOption, paramMethod, text, paramParams, action);

        Destroy(gameObject);
    }

    /// <summary>
    /// 输入对字符串的加工，过滤掉已有字符串字符的话
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static string ProgressInput(string input)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Backslash and double quote get a leading backslash, and a carriage return becomes the
        // two characters backslash and n. For example, a"b followed by a carriage return becomes
        // a\"b\n; a line feed is kept as is. A null input throws at input.Length.
        for (int i = 0; i < input.Length; i++)
        {
            if (input[i] == '\\' || input[i] == '"')
            {
                sb.Append('\\');
            }
            if (input[i] == '\r')
                sb.Append("\\n");
            else
                sb.Append(input[i]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Default reply handler. It only touches static helpers, so it can still run after
    /// LeaveMessageFunction has destroyed the page.
    /// </summary>
    void LeaveMessageCallBack(LitJson.JsonData msg)
    {
        // Only the exact result string "Succeed" counts as success; any other value shows the
        // failure tip, each for 2.5 seconds.
        if ((string)msg["result"] == "Succeed")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("LEAVE_MESSAGE_SUC"), 2.5f);
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("LEAVE_MESSAGE_LOSE"), 2.5f);
        }
    }
}

/// <summary>
/// List row showing the current friend count and the maximum choice count, with a back button.
/// </summary>
class LeiguListInfoItem : UIListItemContainer
{
	private int curFriendNum;
    private int maxChoose;

	public override void Start2() 
    {
        base.Start2();
      
        SpriteText friendNumInfo=ComUICtrl.CreatText(gameObject,new Vector3(-60,-1.930603f,-1), "friendNumInfo", string.Format(edStr.Inst.GetStr("LEIGU_HAOYOUSHU"), curFriendNum ));
        // The second count is appended after a line break, so both appear in one text object.
        friendNumInfo.Text+="\n"+string.Format(edStr.Inst.GetStr("LEIGU_LEIGUSHU"), maxChoose);

        // The back button pops whichever page is on top of PagesRoot's stack and destroys it.
        ComUICtrl.CreateImageButton(gameObject, new Vector3(45, -2, -1),"CommonBtnUI/bigbotton",()=>{
			PagesRoot.instance.PopPage().DestroySelf();
		},edStr.Inst.GetStr("FAN_HUI"));
    }

    /// <summary>
    /// Must be called before Start2, which formats both values into the row's text.
    /// </summary>
    public void init(int curFriendNum,int maxChoose)
	{
		this.curFriendNum=curFriendNum;
        this.maxChoose=maxChoose;
	}
}
