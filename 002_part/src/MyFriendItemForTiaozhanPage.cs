/*
 * A list proxy and its row view for picking a friend on the challenge page. The proxy holds the
 * FriendInfo and the choose callback. CreateItem binds the proxy to a view that is either supplied
 * or newly created, and OnPrepareItem binds them again when the list prepares the item. The view's
 * button passes its proxy to OnChooseAction.
 */
using UnityEngine;
using System;

public class MyFriendItemForTiaozhanPage : UIListObjectProxy
{
    public FriendInfo friendInfo
    {
        get { return m_friendInfo; }
    }
    private FriendInfo m_friendInfo;
    public static MyFriendItemForTiaozhanPage CreateItem(FriendInfo friendInfo, Action<MyFriendItemForTiaozhanPage> OnChooseAction, ref IUIListObject imp)
    {
        MyFriendItemForTiaozhanPage ret = new MyFriendItemForTiaozhanPage();
        ret.m_friendInfo = friendInfo;
        ret.OnChooseAction = OnChooseAction;
        // When no view is passed in, a new one is created and written back through ref, so the
        // caller can keep it.
        if (imp == null)
        {
            var i = ComUICtrl.CreateComponent<MyFriendItemForTiaozhanPageImp>(null, Vector3.zero);
            i.ApplySetting(ret);
            imp = i;
        }

        ret.SetImplement(imp);
        return ret;
    }

    public bool choosed;
    public Action<MyFriendItemForTiaozhanPage> OnChooseAction;
    public void setChoose(bool b)
    {
        // The view's setChoose has an empty body, so only the choosed flag changes.
        choosed = b;
        ((MyFriendItemForTiaozhanPageImp)m_UIListObjImp).setChoose(b);
    }

    protected override void OnPrepareItem()
    {
        ((MyFriendItemForTiaozhanPageImp)m_UIListObjImp).ApplySetting(this);
    }
}

public class MyFriendItemForTiaozhanPageImp : MyFriendItemBase
{
    private MyFriendItemForTiaozhanPage m_itemInfo;

    public void ApplySetting(MyFriendItemForTiaozhanPage mfi)
    {
        m_itemInfo = mfi;
        // Before the view has started, binding only stores the proxy.
        if (m_started)
        {
            updateCtrls();
        }
    }

    protected override IItemFriendInfo friendInfoBase
    {
        get { return m_itemInfo.friendInfo; }
    }

    TexButton chooseBtn = null;

    protected override void Awake()
    {
        base.Awake();
        chooseBtn = CreateRightButton(edStr.Inst.GetStr("YAO_QING"), null);
    }

    public override void updateCtrls()
    {
        base.updateCtrls();

        // The callback is rebuilt on each refresh, so it always reports the proxy that is bound at
        // that moment.
        chooseBtn.ButtonCallBack = () =>
        {
            m_itemInfo.OnChooseAction(m_itemInfo);
        };
    }

    public void setChoose(bool b)
    {
    }
}
