/*
 * Shows the result screen after attacking a boss. It uses the shared award layout and next-tier
 * reward from the base classes, and adds two lines: the defending player's nickname in red and the
 * points earned in green.
 */
using UnityEngine;

public class AttackAwardPanel : commonAwardClassBase
{
	protected override string TitleTexture
	{
		get { return "TiaoZhan/HuoDeJiFen";}
	}
	
	protected override string BlinkText
	{
		get { return edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU");}
	}

    public override void Start()
    {
        base.Start();

		// Rows step down from textY by textYDis; with the defaults of 65 and 5, these two lines
		// sit at y 55 and 40, with z left at 0.
		ComUICtrl.CreatText(gameObject, new Vector3(textX, textY-textYDis*2), "text", edStr.Inst.GetStr("GONG_JI_MING_JIANG") + "[#FF0000]" + attackBossResult.defensePlayer.NickName,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left
            , SpriteText.Alignment_Type.Left, 100, 0);

		ComUICtrl.CreatText(gameObject, new Vector3(textX, textY-textYDis*5), "text", edStr.Inst.GetStr("HUO_DE_JI_FEN") + edStr.Inst.GetStr("MAO_HAO") + "[#00FF00]" + attackBossResult.intergral,
			Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left
			, SpriteText.Alignment_Type.Left, 100, 0);
    }
}
