using UnityEngine;

/// <summary>
///加载阵营，名字，等级，卡牌的容器
/// </summary>
public class NoBtnCardItem : CardListItemBase
{
	//使卡片不能再标题上显示详细信息
	protected override void OnButtonHeadCallback()
	{
		
	}
}
