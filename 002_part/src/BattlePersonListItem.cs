/*
 * Builds and fills one row of the battle opponent list from a BattlePlayerListInfo.PlayerInfo_m.
 * Awake creates the challenge button and the label/value text sprites, and updateCtrls writes the
 * player's values into them. SetItemData or SetBattlePlayerListInfo stores the player and the
 * profile callback, and refreshes at once only if the item has already started. Tapping the head
 * sends a getFriendsInfo request for the player's ID, and the reply goes to the stored callback.
 * The property overrides and updateCtrls all read battlePlayer, so one of the setters must run
 * before they are used.
 */
using System;
using UnityEngine;

public class BattlePersonListItem : CardAndUserListItemBase
{
    public SpriteText LevelValue;
    public SpriteText BuDuiNum;
    public SpriteText StraightWin;
    public SpriteText addRongYU;

    public TexButton TiaoZhanBtn;
    public AsyncTextureSprite BtnImage;
    public FriendInfo friendInfo;
    private Action updateMyFriendPanel;
    private ToastType theTpastType;

    protected override string Title
    {
        get { return battlePlayer.NickName; }
    }

    protected override string Level
    {
        get { return null; }
    }

    protected override int DrawCardOrgId
    {
        get { return battlePlayer.MainCardID; }
    }
    protected override int StarNum
    {
        // The star count is the Grade of the card-table entry for the player's main card.
        get { return GameDataMng.GameInfo.CardAllInfo[battlePlayer.MainCardID].Grade; }
    }

    protected override string Rank
    {
        get { return  "[#D1B785FF]" + edStr.Inst.GetStr("RANK") + "  [#ffffff]" + battlePlayer.ArenaRank; }
    }

    /// <summary>
    /// Always 0 here; updateCtrls draws the VIP marker from battlePlayer.Vip itself.
    /// </summary>
    protected override int Vip
    {
        get { return 0; }
    }
    protected override void Awake()
    {
        base.Awake();        
        // The button starts with no text and no callback. updateCtrls sets its text from
        // BtnNameInfo, and TiaoZhanAction sets its callback.
        TiaoZhanBtn = CreateRightButton(string.Empty, null);         
         
        // Layout grid: labels sit at TEXT_X and their values Name_Value_Dis to the right. The
        // second column is offset by Tex_X_Dis, and each row goes down by Tex_Y_Dis. Row 0 holds
        // level and BuDui, row 1 the streak, and row 2 the bonus line.
        ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Tex_X_Dis, TEXT_Y, TEXT_Z), "BuDui", edStr.Inst.GetStr("WEI_WANG"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100).transform.localScale = scale;
        BuDuiNum = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Tex_X_Dis + Name_Value_Dis, TEXT_Y, TEXT_Z), "BuDuiNum", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100); 
        BuDuiNum.transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, TEXT_Y, TEXT_Z), "LevelTitle", edStr.Inst.GetStr("DENG_JI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100).transform.localScale = scale;
        LevelValue = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y, TEXT_Z), "LevelValue", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100); 
        LevelValue.transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis, TEXT_Z), "StraightWin", edStr.Inst.GetStr("ZHAN_JI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100).transform.localScale = scale;
        StraightWin = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y + Tex_Y_Dis, TEXT_Z), "StraightWin", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        StraightWin.transform.localScale = scale;
        addRongYU = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis * 2, TEXT_Z), "StraightWin", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        addRongYU.transform.localScale = scale;
    }

    public override void updateCtrls()
    {
        base.updateCtrls();

        int vip = battlePlayer.Vip; 
        Vector3 pos = this.VIP_Pos;
        Transform parent = transform;
        // Only a positive VIP level draws the marker and moves the title to VIP_X to make room for
        // it.
        if (vip > 0)
        {
            ComUICtrl.createVipMarker(vip, pos, parent, null);
            var p = titleName.transform.localPosition;
            p.x = VIP_X;
            titleName.transform.localPosition = p;
        }

        BuDuiNum.Text = battlePlayer.Soul.ToString();
        TiaoZhanBtn.Text = BtnNameInfo;
        // Displayed as Level + 1, so a stored 0 shows as 1.
        LevelValue.Text = (battlePlayer.Level + 1).ToString();
        StraightWin.Text =  "[#ffb910]" +battlePlayer.AStreak.ToString() + "[#ffffff]" + edStr.Inst.GetStr("SHENG_CHANG");

        var str = edStr.Inst.GetStr("COMMON_TIP_COLOR");
        // The bonus is 10% per streak win; for example, AStreak 3 gives "30%". The tip color tag
        // is inserted both before the text and after the percentage.
        addRongYU.Text = str + string.Format(edStr.Inst.GetStr("LIAN_SHENG_JIANG_LI"), (battlePlayer.AStreak * 10+"%"+str));
    }

    /// <summary>
    /// Leaves BtnNameInfo untouched, so the button keeps whatever text was set earlier (null if
    /// none was).
    /// </summary>
    public void SetItemData(BattlePlayerListInfo.PlayerInfo_m PlayerInfo, Action updateMyFriendPanel, System.Action<LitJson.JsonData> lookPlayerInfo)
    {
        this.battlePlayer = PlayerInfo;
        this.updateMyFriendPanel = updateMyFriendPanel;
        LookPlayerInfo = lookPlayerInfo;
        if (m_started)
        {
            this.updateCtrls();
        }
    }

    /// <summary>
    /// Write-only. It needs Awake to have created TiaoZhanBtn first.
    /// </summary>
    public Action TiaoZhanAction
    {
        set { this.TiaoZhanBtn.ButtonCallBack = value; }
    }

    public void SetBtnInfo()
    {
        // Adds an asynchronously loaded texture onto the button's own game object, so it needs
        // Awake to have run.
        BtnImage = ComUICtrl.CreateAsyncTextureSprite(TiaoZhanBtn.Btn.gameObject, new Vector3(5f, 0f, -2f), string.Empty, null);
        BtnImage.setDynamicTexture("ChallengeBattleUIInfo/TiaoZhan", null);
    }

    public string BtnNameInfo;
    BattlePlayerListInfo.PlayerInfo_m battlePlayer;
    System.Action<LitJson.JsonData> LookPlayerInfo;
    public void SetBattlePlayerListInfo(BattlePlayerListInfo.PlayerInfo_m battlePlayer, string BtnName, System.Action<LitJson.JsonData> lookPlayerInfo)
    {
        this.BtnNameInfo = BtnName;
        this.battlePlayer = battlePlayer;
        LookPlayerInfo = lookPlayerInfo;
        if (m_started)
        {
            this.updateCtrls();
        }
    }

    protected override void OnButtonHeadCallback()
    {
        new WebRequest("userFriends", "getFriendsInfo", LookPlayerInfo, "Params", battlePlayer.ID.ToString());  
    }
}
