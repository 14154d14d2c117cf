/*
 * Abstract friend-list row that adds two caption/value text pairs to the card-and-user list item
 * base. Awake builds both captions and the two empty value texts once. updateCtrls then writes the
 * subclass-supplied Dengji and BuDui numbers into them and adds the VIP marker. Level is
 * overridden to null and StarNum to 0.
 */
using UnityEngine;

public abstract class FriendItemBase:CardAndUserListItemBase
{
    protected override string Level
    {
        get { return null; }
    }

    protected override int StarNum
    {
        get { return 0; }
    }

    private SpriteText dengJi;
    protected abstract int Dengji { get; }

    private SpriteText weiWang;

    protected abstract int BuDui { get; }

    protected override void Awake()
    {
        base.Awake();
        // The caption sits at TEXT_X and its value Name_Value_Dis further right. The second pair
        // repeats that layout shifted right by Tex_X_Dis.
        ComUICtrl.CreatText(this.gameObject, new Vector3(CardAndUserListItemBase.TEXT_X, CardAndUserListItemBase.TEXT_Y,CardAndUserListItemBase.TEXT_Z), "DengJi", edStr.Inst.GetStr("DENG_JI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100).transform.localScale=scale;
        dengJi = ComUICtrl.CreatText(this.gameObject, new Vector3(CardAndUserListItemBase.TEXT_X + CardAndUserListItemBase.Name_Value_Dis, CardAndUserListItemBase.TEXT_Y, CardAndUserListItemBase.TEXT_Z), "DengJi", "", Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        dengJi.transform.localScale = scale;
        ComUICtrl.CreatText(this.gameObject, new Vector3(CardAndUserListItemBase.TEXT_X +Tex_X_Dis, CardAndUserListItemBase.TEXT_Y, CardAndUserListItemBase.TEXT_Z), "WeiWang", edStr.Inst.GetStr("WEI_WANG"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100).transform.localScale=scale;
        weiWang = ComUICtrl.CreatText(this.gameObject, new Vector3(CardAndUserListItemBase.TEXT_X +Tex_X_Dis +CardAndUserListItemBase.Name_Value_Dis, CardAndUserListItemBase.TEXT_Y, CardAndUserListItemBase.TEXT_Z), "WeiWang", "", Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        weiWang.transform.localScale = scale;
    }

    public override void updateCtrls()
    {
        // The value texts are created in Awake, so this must not run before Awake.
        base.updateCtrls();
        dengJi.Text = Dengji.ToString();
        // The weiWang text shows BuDui, not a separate value.
        weiWang.Text = BuDui.ToString();
        createVipMarker();
    }
}
