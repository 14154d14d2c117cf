/*
 * A lightweight list entry that holds one friend's data and callbacks and is rendered by a shared
 * MyFriendItemForHaoYouPageImp. CreateItem reuses the implementation passed by ref or creates one,
 * and writes it back so the caller can reuse it. OnPrepareItem re-applies this entry to its
 * implementation whenever the list prepares it.
 */
using System;
using LitJson;
using UnityEngine;

public class MyFriendItemForHaoYouPage:UIListObjectProxy
{
    private FriendInfo m_friendInfo;
    public System.Action<LitJson.JsonData> LookPlayerInfo;
    public System.Action<LitJson.JsonData> qiecuoCallback;

    public FriendInfo friendInfo { get { return m_friendInfo; } }

    /// <summary>
    /// The look-info and spar callbacks are stored on the entry; the implementation reads them
    /// through m_itemInfo.
    /// </summary>
    public static MyFriendItemForHaoYouPage CreateItem(FriendInfo friendInfo,
                                                    Action updateMyFriendPanel,
                                                    System.Action<LitJson.JsonData> lookPlayerInfo,
                                                    System.Action<LitJson.JsonData> intercCharge,
                                                    System.Action<MyFriendItemTip> CreatMyFrindItemTipWin ,
                                                    ref IUIListObject imp)
    {
        MyFriendItemForHaoYouPage mfi = new MyFriendItemForHaoYouPage();
        
        // 数据相应
        mfi.m_friendInfo = friendInfo;
        mfi.LookPlayerInfo = lookPlayerInfo;
        mfi.qiecuoCallback = intercCharge;
        // A new implementation is created only when imp is null, and the ref parameter hands it
        // back to the caller.
        if(imp == null)
        {
            MyFriendItemForHaoYouPageImp uiImp = ComUICtrl.CreateComponent<MyFriendItemForHaoYouPageImp>(null,Vector3.zero);
            uiImp.ApplySetting(mfi);
            imp = uiImp;
        }
        mfi.SetImplement(imp);
        return mfi;
    }

    /// <summary>
    /// m_UIListObjImp must be a MyFriendItemForHaoYouPageImp, or the cast throws.
    /// </summary>
    protected override void OnPrepareItem()
    {
        ((MyFriendItemForHaoYouPageImp)m_UIListObjImp).ApplySetting(this);
    }
}
