/// <summary>
/// One player shown in the friend-invite list.
/// </summary>
public class FriendsInviteInfo
{
    public int UserID;          //邀请人userId
    public int MainCardID;      //邀请人卡牌ID
    public string NickName;     //邀请人昵称
    public int Level;           //邀请人等级
    public int Soul;            //邀请人魂魄值
    public FriendsInviteType IsInvite;    //是否已经邀请过该玩家，玩家不能重复邀请
    public int Vip;             //VIP等级
}
