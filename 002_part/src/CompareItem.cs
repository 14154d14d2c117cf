/*
 * Builds one card row for a comparison scroll list: a framed head portrait, a name line, a quality
 * label followed by one star per grade, a level line and a soul line. SetData must run before
 * Start2, because Start2 reads the stored card's CID, Level and type data to build every element.
 */
using UnityEngine;

class CompareItem : UIListItemContainer
{
    /// <summary>
    /// Card whose CID selects the card type data and whose Level is shown; null until SetData is
    /// called.
    /// </summary>
    BattleCardInfo cardInfo;
    /// <summary>
    /// Text column origin, in local units, shared by all four text lines.
    /// </summary>
    float x_Start=-3.48279f;
    float y_Start=12.72457f;
    float x_Distance=5;
    /// <summary>
    /// Vertical step between text lines: line k sits at y_Start - k * y_Distance, so with 8 the
    /// lines fall at 12.72, 4.72, -3.28 and -11.28.
    /// </summary>
    float y_Distance=8;
    float z = -1;
    public CompareItem()
    {
    }
    public void SetData(BattleCardInfo cardInfo)
    {
        this.cardInfo = cardInfo;
    }
    public override void Start2()
    {
        base.Start2();
        OneCardInfo cardType = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardInfo.CID]);

        Goblin goblin = Goblin.Create(transform, cardType.Name, new Vector3(-16.75922f,0,z), gbd_comm.lv_kuang_0);
        goblin.SetCellTexture("CardHead/" + cardType.Image, 0, 0);
        goblin.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[cardType.ArmsID].Image, 6, 0);
        goblin.SetCellColor(Color.clear, 7, 0);
        goblin.transform.localScale=new Vector3(0.7f,0.7f,1);

        ComUICtrl.CreatText(gameObject, new Vector3(x_Start, y_Start, z), "Name", ZhenYing.getColorName(cardType.ZhengYing) + " " + edStr.Inst.GetStr("COMMON_WHITE") + cardType.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);
        SpriteText cardType_Quality_Text=ComUICtrl.CreatText(gameObject, new Vector3(x_Start, y_Start - y_Distance, z), "Quality", edStr.Inst.GetStr("PIN_ZHI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);
        // Stars start 3 units past the label's right edge and advance by x_Distance each; for a
        // label 10 wide and Grade 3 they sit at x_Start + 13, + 18 and + 23.
        float x_Start2 = x_Start + cardType_Quality_Text.boundary.x+3;
        for (int n = 0; n < cardType.Grade; n++)
        {
            Goblin.CreateSimple(transform, new Vector3(x_Start2, y_Start - y_Distance, z), "comm/Star", new Rect?(), GBE_Anchor.MiddleCenter);
            x_Start2 += x_Distance;
        }
        // Level is shown plus one, so a stored Level of 0 reads as 1.
        ComUICtrl.CreatText(gameObject, new Vector3(x_Start, y_Start - y_Distance*2, z), "Level", edStr.Inst.GetStr("DENG_JI") + edStr.Inst.GetStr("MAO_HAO") + (cardInfo.Level+1), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(x_Start, y_Start - y_Distance * 3, -1), "Soul", edStr.Inst.GetStr("WEI_WANG") + edStr.Inst.GetStr("MAO_HAO") + cardType.Soul, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);
    }
}
