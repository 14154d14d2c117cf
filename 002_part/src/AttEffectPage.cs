/*
 * Builds a help page around the player's first main card. Start creates, in one pass, a card info
 * panel, four captioned labels, four red-tinted frames and five Help images. It then hands control
 * to the new-player guide, whose callback fires a main-menu button. CreateBack builds a mirrored
 * pair of one image.
 */
using UnityEngine;

class AttEffectPage:PageBase
{
    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();
        // mainCards holds indexes into UserInfo.cards, so entry 0 must exist and be a valid index
        // there; the info panel is drawn for that card.
        int cardOriginIndex = MainMenuMeths.mainCards[0];
        MyPanelBase.CreatePanel<CardInfoPur>(transform, new Vector3(22.5431f, -13.9f)).init(GameDataMng.UserInfo.cards[cardOriginIndex], true);
        // Each label takes its text from edStr by key, so the wording changes with the string
        // table and not here; only position and style are set in code.
        ComUICtrl.CreatText(gameObject, new Vector3(-39f, -14.2f), "a1", edStr.Inst.GetStr("Card_Info3"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        ComUICtrl.CreatText(gameObject, new Vector3(-42, 54.5f), "a2", edStr.Inst.GetStr("Card_Info1"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        ComUICtrl.CreatText(gameObject, new Vector3(-38.3f, 19.2f, 0f), "a3", edStr.Inst.GetStr("Card_Info2"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        ComUICtrl.CreatText(gameObject, new Vector3(-27.5f, -67f), "a4", edStr.Inst.GetStr("Card_Info4"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

        // The four frames share the kuang sprite and differ only in Rect size and position, and
        // SetCellColor tints cell 0,0 of each one red. Frames sit at z 0 or -1 and the Help images
        // at -1.5, which keeps them on separate depth layers.
        Goblin a1 = Goblin.CreateSimple(transform, gbd_comm.kuang, new Rect(-50f, -50f, 80, 80), "AAAA5");
        a1.transform.localPosition = new Vector3(-6.82f, 64.38f);
        a1.SetCellColor(Color.red, 0, 0);
        Goblin a2 = Goblin.CreateSimple(transform, gbd_comm.kuang, new Rect(-50f, -50f, 200, 50), "AAAA6");
        a2.transform.localPosition = new Vector3(-6.55f, 2.16f, -1f);
        a2.SetCellColor(Color.red, 0, 0);
        Goblin a3 = Goblin.CreateSimple(transform, gbd_comm.kuang, new Rect(-50f, -50f, 340, 40), "AAAA7");
        a3.transform.localPosition = new Vector3(-6.3f, -12.1f, -1f);
        a3.SetCellColor(Color.red, 0, 0);
        Goblin a4 = Goblin.CreateSimple(transform, gbd_comm.kuang, new Rect(-50f, -50f, 340, 80), "AAAA8");
        a4.transform.localPosition = new Vector3(-6.3f, -30f, -1f);
        a4.SetCellColor(Color.red, 0, 0);

        Goblin.CreateSimple(transform, new Vector3(-25, 62.7f, -1.5f), "Help/jiantou1", null, GBE_Anchor.Middle_Center);
        Goblin.CreateSimple(transform, new Vector3(-24.5f, 14.3f, -1.5f), "Help/jiantou2", null, GBE_Anchor.Middle_Center);
        Goblin.CreateSimple(transform, new Vector3(-25, -10.34f, -1.5f), "Help/jiantou3", null, GBE_Anchor.Middle_Center);
        Goblin.CreateSimple(transform, new Vector3(-25.7f, -48.47f, -1.5f), "Help/jiantou4", null, GBE_Anchor.Middle_Center);
        Goblin.CreateSimple(transform, new Vector3(-2, 88.5f, -1f), "Help/shuoming2", null, GBE_Anchor.Middle_Center);

        ImageButton back = ComUICtrl.CreateBlink(gameObject, null, -90, -100);
        // When the WuJiang_ShuXing guide step applies, its completion delegate fires the callback
        // of element 5 of zhuYeBtnArr, so that array must hold at least six buttons.
        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.WuJiang_ShuXing, null, delegate
        {
            ((AutoSpriteControlBase)MainMenuMeths.Inst.zhuYeBtnArr[5]).ButtonCallBack();
        });
    }

    /// <summary>
    /// Creates a holder object at pos and puts two copies of the image at path inside it, one
    /// anchored left and one anchored right. The right copy is turned 180 degrees about z so the
    /// pair mirrors each other. Returns the holder.
    /// </summary>
    private GameObject CreateBack(string path,Vector3 pos)
    {
        GameObject back = ComUICtrl.CreateObj(gameObject, pos, path, false);
        Goblin.CreateSimple(back.transform, new Vector3(0f, 0f), path, null, GBE_Anchor.Left_Center);
        Goblin b2 = Goblin.CreateSimple(back.transform, new Vector3(0f, 0f), path, null, GBE_Anchor.Right_Center);
        b2.transform.Rotate(0, 0, 180);
       return back;
    }
}
