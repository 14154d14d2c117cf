/*
 * Holds a tips text, a dropdown object and button selection delegates.
 */
using UnityEngine;

public class TipsInfoControll : UIListItemContainer
{
	public SpriteText tips;
    public GameObject downList;
	public System.Action<bool> setButtonSelectFuc;
	public System.Func<bool> getButtonSelectFuc;
}
