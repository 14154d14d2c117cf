/// <summary>
/// Plain data record with integer stats, a Name, troop counts whose field notes tie them to winning
/// and losing, and a bagReward; it holds no logic.
/// </summary>
public class UserFuBen
{
    public int Complete;
    public int Event;
    public int ID;
    public string Name;
    public int Consume;
    public int Number;
    public int Arms;
    public int Color;
    public int Level;
    public int MyTroops; //玩家胜利需要兵力(玩家在该章节第一次攻击成功需要消耗的兵力)
    public int EnemyTroops; //玩家失败需要妖兽的兵力(玩家在该章节不成功需要消耗的兵力)
    public int MyTotalTroops;//我胜兵力，0为未攻打成功过（扫荡才有）
    public int EnemyTotalTroops;//我败兵力，0为未攻打败
    public bagReward BagReward;//宝箱奖励
    
}
