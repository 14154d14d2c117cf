/*
 * Builds one row of the formation-effect list: a background, a centred title, a condition line and
 * an effect line. Awake creates the empty text objects and the background, and Start2 fills them
 * from GameDataMng.GameInfo.LineupEffect, so SetData has to be called between creation and Start2.
 * The achievement state passed to SetData decides the text colour, whether the effect is revealed,
 * and which status marker is placed at the right edge.
 */
using UnityEngine;

public class BingFaXiaoGuoItem : UIListItemContainer
{
    /// <summary>
    /// Key into GameDataMng.GameInfo.LineupEffect; every lookup in SetText uses it.
    /// </summary>
    int BingFaId;
    bingFaZhuangTaiType daChengZhuangTai;

    SpriteText biaoTiText;
    SpriteText tiaoJianText;
    SpriteText xiaoGuoText;
    protected override void Awake()
    {
        base.Awake();
        CreateText();
        CreateBg();
    }

    public override void Start2()
    {
        base.Start2();
        SetText();
    }

    /// <summary>
    /// Only stores the values; nothing is drawn until Start2 calls SetText.
    /// </summary>
    public void SetData(int bingFaId ,bingFaZhuangTaiType daChengZhuangTai)
    {
        this.BingFaId = bingFaId;
        this.daChengZhuangTai = daChengZhuangTai;
    }

    /// <summary>
    /// The condition text is anchored upper-left and the effect text lower-left, both starting at x
    /// = -47, so they grow away from each other inside the row.
    /// </summary>
    void CreateText()
    { 
        biaoTiText = ComUICtrl.CreatText(gameObject, new Vector3(0, 13.1f, -1f),
            "BiaoTi", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center);

        tiaoJianText = ComUICtrl.CreatText(gameObject, new Vector3(-47, 6.373444f, -1f),
            "BiaoTi", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 88, -1f);

        xiaoGuoText = ComUICtrl.CreatText(gameObject, new Vector3(-47, -10.5f, -1f),
            "BiaoTi", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left, 83, 0f);
    }

    void CreateBg()
    {
        Goblin.CreateSimple(transform, new Vector3(0, 0, 0f),
            "BingFaXiaoGuo/BingFaXiaoGuoItemBg", null);
    }

    /// <summary>
    /// The effect summary lists only stats above zero. For example, ATN 10, DEF 0 and AHP 5 give
    /// the attack label "+10%  " followed by the health label "+5%  ", with the defence part left
    /// out.
    /// </summary>
    void SetText()
    {
        biaoTiText.Text = GameDataMng.GameInfo.LineupEffect[BingFaId].Name;
        string temp = string.Empty;
        if (GameDataMng.GameInfo.LineupEffect[BingFaId].ATN > 0)
        {
            temp += edStr.Inst.GetStr("QUAN_JUN_GONG_JI") + "+" +
                GameDataMng.GameInfo.LineupEffect[BingFaId].ATN + "%  ";
        }
        if (GameDataMng.GameInfo.LineupEffect[BingFaId].DEF > 0)
        {
            temp += edStr.Inst.GetStr("QUAN_JUN_FANG_YU") + "+" +
                GameDataMng.GameInfo.LineupEffect[BingFaId].DEF + "%  ";
        }
        if (GameDataMng.GameInfo.LineupEffect[BingFaId].AHP > 0)
        {
            temp += edStr.Inst.GetStr("QUAN_JUN_SEHNG_MING_LI") + "+" +
                GameDataMng.GameInfo.LineupEffect[BingFaId].AHP + "%  ";
        }
        
        // A state that matches no case leaves both lines empty and places no marker.
        switch (daChengZhuangTai)
        {
            case bingFaZhuangTaiType.YiDaCheng :
                tiaoJianText.Text = edStr.Inst.GetStr("TIAO_JIAN") + ":" + GameDataMng.GameInfo.LineupEffect[BingFaId].Descr;
                xiaoGuoText.Text = edStr.Inst.GetStr("XIAO_GUO") + ":" + temp;
                Goblin goblin_1 = Goblin.CreateSimple(transform, new Vector3(45.5f, -1.65f, -5f), "BingFaXiaoGuo/dacheng");
                    break;
            // Previously achieved rows still show the real effect, but in gray, with the same
            // marker as unachieved rows.
            case bingFaZhuangTaiType.CengJingDaCheng:
                tiaoJianText.Text = edStr.Inst.GetStr("TIAO_JIAN") + ":" +
                    edStr.Inst.GetStr("COMMON_GRAY") + GameDataMng.GameInfo.LineupEffect[BingFaId].Descr;
                xiaoGuoText.Text = edStr.Inst.GetStr("XIAO_GUO") + ":" +
                    edStr.Inst.GetStr("COMMON_GRAY") + temp;
                Goblin goblin_2 = Goblin.CreateSimple(transform, new Vector3(45.5f, -1.65f, -5f), "BingFaXiaoGuo/weidacheng");
                break;
            // Unachieved rows hide the effect behind a placeholder of question marks.
            case bingFaZhuangTaiType.WeiDaCheng:
                tiaoJianText.Text = edStr.Inst.GetStr("TIAO_JIAN") + ":" +
                    edStr.Inst.GetStr("COMMON_GRAY") + GameDataMng.GameInfo.LineupEffect[BingFaId].Descr;
                xiaoGuoText.Text = edStr.Inst.GetStr("XIAO_GUO") + ":" +
                    edStr.Inst.GetStr("COMMON_GRAY") + "? ? ? ? ?";
                Goblin goblin_3 = Goblin.CreateSimple(transform, new Vector3(45.5f, -1.65f, -5f), "BingFaXiaoGuo/weidacheng");
                break;
        }
    }
}
