/*
 * Holds the friend data, a look-up callback and a selection flag for one entry of a proxied list.
 * CreateProxyItem builds a HaoYouGuanLiListItem only when impl is null, and hands it back through
 * ref so later proxies can reuse it. OnPrepareItem rebinds the row to this proxy.
 */
using System;
using LitJson;

public class HaoYouGuanLiListItemProxy : UIListObjectProxy
{
    FriendInfo friendInfo;

    public FriendInfo FriendInfo
    {
        get { return friendInfo; }
    }

    public static HaoYouGuanLiListItemProxy CreateProxyItem(FriendInfo friendInfo, Action<JsonData> lookFriendInfo, ref IUIListObject impl)
    {
        HaoYouGuanLiListItemProxy proxy = new HaoYouGuanLiListItemProxy();
        proxy.friendInfo = friendInfo;
		proxy.lookFriendInfo = lookFriendInfo;
        if (impl == null)
        {
            HaoYouGuanLiListItem listItem = ComUICtrl.CreateComponent<HaoYouGuanLiListItem>(null, UnityEngine.Vector3.zero);
            listItem.ApplySetting(proxy);
            impl = listItem;
        }
        proxy.SetImplement(impl);
        return proxy;
    }

    protected override void OnPrepareItem()
    {
        (m_UIListObjImp as HaoYouGuanLiListItem).ApplySetting(this);
    }
	
    public System.Action<JsonData> lookFriendInfo;
    /// <summary>
    /// The row reads and writes this flag when it refreshes and when it is toggled.
    /// </summary>
    public bool IsSelected;
}
