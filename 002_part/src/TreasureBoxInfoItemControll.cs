/*
 * Shows one treasure box tier as a list item: Start2 loads six localized descriptions, and
 * SetTreasureInfo maps a TreasureType to an image under ChallengeBattleUIInfo and the matching
 * description. SetTreasureTexture creates the async texture sprite on its first call and reuses it
 * after, and creates the description text once as a child of that sprite. Start2 must run before
 * SetTreasureInfo, or the description array is still null.
 */
using UnityEngine;

public class TreasureBoxInfoItemControll : UIListItemContainer
{
    SpriteText treasureBox_Declare;
    string[] TREASUREBOXINFO;
    /// <summary>
    /// Declaration order matches the description indices 0 to 5, and each member's name is also its
    /// image name.
    /// </summary>
    public enum TreasureType
    {
        GOLD,
        SILVER,
        PURPLE,
        BLUE,
        GREEN,
        WHITE
    }

    /// <summary>
    /// Lists every TreasureType in declared order.
    /// </summary>
    public TreasureType[] trassureBoxType = new TreasureType[]
    {
        TreasureType.GOLD,
        TreasureType.SILVER,
        TreasureType.PURPLE,
        TreasureType.BLUE,
        TreasureType.GREEN,
        TreasureType.WHITE,
    };

    private TreasureType treasureType;
    private AsyncTextureSprite mTreasureTex;

    public override void Start2()
    {
        base.Start2();
        TREASUREBOXINFO = new string[6]{
            edStr.Inst.GetStr("TREASUREBOXINFO_1"),
            edStr.Inst.GetStr("TREASUREBOXINFO_2"),
            edStr.Inst.GetStr("TREASUREBOXINFO_3"),
            edStr.Inst.GetStr("TREASUREBOXINFO_4"),
            edStr.Inst.GetStr("TREASUREBOXINFO_5"),
            edStr.Inst.GetStr("TREASUREBOXINFO_6")
        };
    }

    /// <summary>
    /// The texture is set before the text because SetTreasureTexture is what creates
    /// treasureBox_Declare on the first call.
    /// </summary>
    public void SetTreasureInfo(TreasureType treasureType)
    {
        switch (treasureType)
        {
            case TreasureType.GOLD:
                SetTreasureTexture("GOLD");
                treasureBox_Declare.Text = TREASUREBOXINFO[0];
                break;
            case TreasureType.SILVER:
                SetTreasureTexture("SILVER");
                treasureBox_Declare.Text = TREASUREBOXINFO[1];
                break;
            case TreasureType.PURPLE:
                SetTreasureTexture("PURPLE");
                treasureBox_Declare.Text = TREASUREBOXINFO[2];
                break;
            case TreasureType.BLUE:
                SetTreasureTexture("BLUE");
                treasureBox_Declare.Text = TREASUREBOXINFO[3];
                break;
            case TreasureType.GREEN:
                SetTreasureTexture("GREEN");
                treasureBox_Declare.Text = TREASUREBOXINFO[4];

                break;
            case TreasureType.WHITE:
                SetTreasureTexture("WHITE");
                treasureBox_Declare.Text = TREASUREBOXINFO[5];
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Creates the sprite at (-5, 0, -1) on the first call and later only swaps its texture,
    /// passing a null rect both times.
    /// </summary>
    public void SetTreasureTexture(string imageName)
    {
        string path = "ChallengeBattleUIInfo/" + imageName;
        if (mTreasureTex == null)
        {
            Rect? rect = null;
            mTreasureTex = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(this.gameObject, new Vector3(-5.0f,0.0f,-1.0f),path,rect);
        }
        else
        {
            Rect? rect = null;
            mTreasureTex.setDynamicTexture(path,rect);
        }

        // Created once and parented to the texture sprite, so it moves with the image.
        if (treasureBox_Declare == null)
            treasureBox_Declare = ComUICtrl.CreatText(mTreasureTex.gameObject, new Vector3(-15, 6, -5), "treasureBox_Declare", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }

}
