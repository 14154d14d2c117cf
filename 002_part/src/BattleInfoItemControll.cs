/*
 * A list row that shows one battle info message in its text sprite.
 */
using UnityEngine;


public class BattleInfoItemControll : UIListItemContainer
{
    public SpriteText battleInfoItem_Msg;

    public void SetBatttleInfoItemMsg(string _msg)
    {
        battleInfoItem_Msg.Text = _msg;
    }
}
