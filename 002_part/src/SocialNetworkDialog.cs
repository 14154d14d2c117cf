/*
 * Popup page that lets the player share a Weibo post. Callers set Tip and Content right after
 * creating the page; Start then draws the background, texts and Send/Cancel buttons. Post builds
 * the message, hands it to the active social-network helper and closes the page. Cancel closes the
 * page and clears the pending bonus, so no reward request follows.
 */
using UnityEngine;

public class SocialNetworkDialog : PageBase
{
    /// <summary>
    /// Both fields are read once in CreateTexts, so changes made after Start has run do not show.
    /// </summary>
    public string Tip = string.Empty;
    public string Content = string.Empty;

    public override void Start()
    {
        base.Start();
        // Shifts the whole dialog 30 units down before the children are placed.
        transform.Translate(0, -30, 0);
        Goblin.Create(transform, "CommonBg/tanchukuang_bg_04", new Vector3(0, 40, 7), gbd_CommonBg.tanchukuang_bg_04);
        CreateTexts();
        CreateButtons();
	}

    void CreateTexts()
    {
        ComUICtrl.CreatText(
            gameObject, new Vector3(0, 85.6f, 0), "Caption", edStr.Inst.GetStr("WEI_BO_FEN_XIANG"),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.CountToAnchor, 100);
        ComUICtrl.CreatText(
            gameObject, new Vector3(-56f, 75.2f, 0), "Tip", Tip,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.CountToAnchor, 100);
        ComUICtrl.CreatText(
            gameObject, new Vector3(-56f, 65f, 0), "Content", Content,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
    }

    void CreateButtons()
    {
        ComUICtrl.CreateImageButton(
            gameObject, new Vector3(-30, 4.6f, 0), "CommonBtnUI/bigbotton",
            Post, edStr.Inst.GetStr("FA_SONG"), SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.CountToAnchor);
        ComUICtrl.CreateImageButton(
            gameObject, new Vector3(30, 4.6f, 0), "CommonBtnUI/bigbotton",
            Cancel, edStr.Inst.GetStr("QU_XIAO"), SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.CountToAnchor);
    }

    void Post()
    {
        string downloadUrl = string.Empty;
        // Uses the download link for the current config, or an empty string when none is listed.
        if (GameDataMng.GameInfo.DownloadUrls.ContainsKey(GameConfig.curConfig))
        { 
            downloadUrl = GameDataMng.GameInfo.DownloadUrls[GameConfig.curConfig];
        }
        // The message is the topic text, then Content, then the download label, then the URL. The
        // Bonus value stays set so that the later OnPost can claim it.
        SocialNetworkFactory.getSocialNetworkHelper().Post(edStr.Inst.GetStr("WEI_BO_TOPIC") + Content + edStr.Inst.GetStr("WEI_BO_XIAZAIDIZHI") + downloadUrl);
        DestroySelf();
    }

    void Cancel()
    {
        // Clearing Bonus here means a later OnPost callback sends no reward request.
        DestroySelf();
        SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.None;
    }
}
