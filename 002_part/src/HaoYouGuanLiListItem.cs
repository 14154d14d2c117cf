/// <summary>
/// Friend-management row bound to a HaoYouGuanLiListItemProxy. ApplySetting swaps in a proxy and
/// refreshes at once if the row has started. Friend info and the star count, which is the main
/// card's grade, are read from the proxy. The select button toggles proxy.IsSelected and mirrors it
/// on the button. Tapping the head fetches the friend's info and passes it to the proxy's
/// lookFriendInfo.
/// </summary>
public class HaoYouGuanLiListItem : MyFriendItemBase
{
    protected override IItemFriendInfo friendInfoBase
    {
        get
        {
            return proxy.FriendInfo;
        }
    }

    protected override int StarNum
    {
        get
        {
            return GameDataMng.GameInfo.CardAllInfo[this.proxy.FriendInfo.MainCardID].Grade;
        }
    }
	
    public void ApplySetting(HaoYouGuanLiListItemProxy proxy)
    {
        this.proxy = proxy;
        if (m_started)
        {
            updateCtrls();
        }
    }


    private StateButton btnSelect;

    protected override void Awake()
    {
        base.Awake();
        btnSelect = CreateSelectButton(() => 
            {
                this.proxy.IsSelected = !this.proxy.IsSelected;
                this.btnSelect.SetButtonState(this.proxy.IsSelected ? IState.SELECTED : IState.NORMAL, 0);
            });
    }
	
    public override void updateCtrls()
    {
        base.updateCtrls();
        createVipMarker();
        this.btnSelect.SetButtonState(this.proxy.IsSelected ? IState.SELECTED : IState.NORMAL, 0);
    }

    protected override void OnButtonHeadCallback()
    {
        WebRequestHelper.GetFriendInfo(this.proxy.FriendInfo.FriendID, this.proxy.lookFriendInfo);
    }

    HaoYouGuanLiListItemProxy proxy;
}
