/*
 * Card item whose title tap opens the detail view of the card's origin card, unless GetZhaoMuUI
 * returns true.
 */
using UnityEngine;

public class NoBtnOrgCardItem : CardListItemBase
{

	// Use this for initialization
    protected override void Awake()
    {
        base.Awake();
    }

	//按照初始化方式加载容器
    public override void updateCtrls()
    {
        base.updateCtrls();
    }
	
	//使卡片不能再标题上显示详细信息
	protected override void OnButtonHeadCallback()
	{
        if (!GetZhaoMuUI())
        {
            MyDebug.Assert(cardInfo!=null,"Assert error!");
		    createCardInfoUI(cardInfo.OrgCardID,CardInfoType.CardOrg);
        }
	}
}
