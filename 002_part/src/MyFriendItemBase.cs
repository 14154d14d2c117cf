/*
 * Base for friend list rows: a subclass supplies one friend-info object, and its fields feed the
 * inherited title, card, level, soul and VIP properties. Awake adds a relationship label, a
 * relationship texture and an intimacy text. updateCtrls caps intimacy at 100, sorts it into a
 * level through UserInfoUtils.getIntimacyType, and then sets the texture and the "value/max" text
 * for that level.
 */
using UnityEngine;
using LitJson;

public abstract class MyFriendItemBase : FriendItemBase
{
    // 抽象属性
    protected abstract IItemFriendInfo friendInfoBase { get; }

    // 重写父类属性
    protected override string Title { get { return friendInfoBase.NickName; } }

    protected override int DrawCardOrgId { get { return friendInfoBase.MainCardID; } }

    /// <summary>
    /// The stored level is shown plus one, so a stored 0 displays as 1.
    /// </summary>
    protected override int Dengji { get { return friendInfoBase.Level + 1; } }

    protected override int BuDui { get { return friendInfoBase.Soul; } }

    protected override int Vip { get { return friendInfoBase.Vip; } }

    // 自定义属性
    private SpriteText qinMiDu;

    private AsyncTextureSprite guanXi;

    #region 重写父类以及基类方法
    protected override void Awake()
    {
        base.Awake();

        ComUICtrl.CreatText(this.gameObject, new Vector3(17.34332f, 0.4631958f, -2f), "GuanXi", edStr.Inst.GetStr("DANG_QIAN_GUAN_XI"),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = scale;

        guanXi = ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(52.79488f, -0.2458191f, -2f));

        qinMiDu = ComUICtrl.CreatText(this.gameObject,
                                                       new Vector3(TEXT_X,TEXT_Y +  Tex_Y_Dis , -5),
                                                       "QinMiDu", string.Empty,
                                                       new Color(0.97f, 0.68f, 0.26f, 1), FontSize.MID,
                                                       SpriteText.Anchor_Pos.Middle_Left);

        qinMiDu.transform.localScale = scale;
    }


    public override void updateCtrls()
    {
        base.updateCtrls();

        // 重写关系。
        var relationInfo = friendInfoBase.Intimacy;
        // Values above 100 are clamped, so 130 is classified and displayed as 100.
        relationInfo = relationInfo > 100 ? 100 : relationInfo;
        IntimacyType tmpType = UserInfoUtils.getIntimacyType(relationInfo);
        // Each level has its own texture and fixed denominator (10, 20, 40, 70, 100). For example,
        // a ShuXi friend with 15 shows "15/20".
        if (tmpType == IntimacyType.RenShi)
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_RenShi");
            qinMiDu.Text = edStr.Inst.GetStr("QIN_MI_DU") + " " + relationInfo + "/" + 10;

        }
        else if (tmpType == IntimacyType.ShuXi)
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_ShuXi");
            qinMiDu.Text = edStr.Inst.GetStr("QIN_MI_DU") + " " + relationInfo + "/" + 20;
        }
        else if (tmpType == IntimacyType.ZhiJi)
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_ZhiJi");
            qinMiDu.Text = edStr.Inst.GetStr("QIN_MI_DU") + " " + relationInfo + "/" + 40;
        }
        else if (tmpType == IntimacyType.JieBai)
        {
            guanXi.setDynamicTexture("CardGroupItem/Friend_JieBai");
            qinMiDu.Text = edStr.Inst.GetStr("QIN_MI_DU") + " " + relationInfo + "/" + 70;
        }
        else
        {
            // Any type not matched above, including whatever getIntimacyType returns for capped
            // values, uses the last texture and "/100".
            guanXi.setDynamicTexture("CardGroupItem/Friend_ShengSiZhiJiao");
            qinMiDu.Text = edStr.Inst.GetStr("QIN_MI_DU") + " " + relationInfo + "/" + 100;
        }
    }
    #endregion
}
