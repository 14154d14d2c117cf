/*
 * Builds one treasure slot from a state button, an asynchronously loaded image, a name label and a
 * count label, each created by its own setter. SetTreasureTexture creates the button and image
 * that SetTreasureState and SetNoCollider change, so it must run first.
 */
using UnityEngine;

public class TreasurePartControll : MyPanelBase
{
    private StateButton     Btn_TreasurePart;
    private SpriteText      TreasureName;
    private SpriteText      TreasureNum;
    private AsyncTextureSprite TreasureImage;


    public override void Start()
    {
        base.Start();
    }

    public void SetTreasureTexture(string treasureName, int TreasureID, string _imageName, System.Action treasureFightAction = null)
    {
        Btn_TreasurePart = ComUICtrl.CreateStateButton(gameObject, new UnityEngine.Vector3(0, 0, -5f),
        "NewTreasureSelectUI/Treasure_Liang", treasureFightAction, string.Empty);

        // The image path is "Treasure/" followed by the given image name.
        TreasureImage = ComUICtrl.CreateAsyncTextureSprite(gameObject, UnityEngine.Vector3.zero, "Treasure/" + _imageName);
        TreasureImage.transform.localScale = UnityEngine.Vector3.one;
    }

    public void SetTreasureState(bool b_color)
    {
        if(!b_color)
        {
            // Only false changes the image, tinting it black; true leaves it as it is.
            TreasureImage.setColor(Color.black);
        }
    }

    public void SetNoCollider()
    {
        Btn_TreasurePart.controlIsEnabled = false;
    }


    public void SetTreasureName(string _treasureName, Color theColor)
    {
        TreasureName = ComUICtrl.CreatText(gameObject, new Vector3(0, -11f, -5f), "TreasureName", _treasureName,
            Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 20);
        TreasureName.Text = _treasureName;
        // The text is created yellow; theColor then replaces that colour.
        TreasureName.Color = theColor;
    }

    public void SetTreasureNum(int _treasureNum)
    {
        // Each call creates a new text object showing "x " plus the count, so 3 shows as "x 3".
        TreasureNum = ComUICtrl.CreatText(gameObject, new Vector3(6.3f, -7.7f, -7f),
            "TreasureNum", "x " + _treasureNum,
            Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 30);
    }
}
