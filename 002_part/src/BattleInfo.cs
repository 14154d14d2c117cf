/*
 * Holds all the data for one battle: each side's cards keyed by int, both players, the winner,
 * rewards and score values, per-round records, and skill trigger counts. Lookups search the attack
 * cards first, then the defense cards, by card ID. Both log builders turn a round or the result
 * into display text, using localized format strings from edStr and the card names from
 * GameDataMng.
 */
using System.Collections.Generic;
using System.Text;
public class BattleInfo
{
    //新增：英雄数据
    public Dictionary<int, BattleCardInfo> attackCards;
    public Dictionary<int, BattleCardInfo> defenseCards;

    //攻击方与防守方的信息
    public BattleUserInfo attackPlayer;
    public BattleUserInfo defensePlayer;

    public int hongBao;

    //胜利方的ID
    public int winID;

    //陷阱ID   0是嘲讽  1是沉默  2是自爆
    public int Ambush;

    //战斗结算奖励物品
    public Reward reward;

    //新加 连胜奖励
    public bagReward StreakReward; 
    
    //当前的积分情况
    public int intergral;

    //碾压可能产生的额外积分奖励
    public int IntergralReward; 

    //危城奖励产出
    public bagReward RewardMsg;

    //排行榜奖励ID
    public int PrizeID;

    public int harm;//破城伤害值
    public int HarmSorce;//获取的破城分数总共
    public int TimeSorce;//获取的通关时间分数总共
    public int HarmSorceIntergral;//获取的破城分数总和   仅用于展示
    public int TimeSorceIntergral;//获取的通关时间分数总和  仅用于展示

    /// <summary>
    /// 本回合的战斗数据
    /// </summary>
    public Dictionary<int, BattleRoundInfo> round;

    /// <summary>
    /// 技能触发情况字典
    /// <para>所有格式为从1开始的常规计数</para>
    /// </summary>
    public Dictionary<int, int> SkillTigger;

    /// <summary>
    /// True when the winner is the attacking player; any other winID counts as a loss.
    /// </summary>
    public bool IsWin()
    {
        return winID == attackPlayer.UserID;
    }

    /// <summary>
    /// Runs a linear search over the attack cards, then the defense cards, matching
    /// BattleCardInfo.ID and not the dictionary key. It returns null when no card has that ID.
    /// </summary>
    public BattleCardInfo getBattleCardInfo(int cardID)
    {
        foreach (var item in attackCards)
        {
            if(item.Value.ID == cardID)
            {
                return item.Value;
            }
        }
        foreach (var item in defenseCards)
        {
            if (item.Value.ID == cardID)
            {
                return item.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据信息获取对应的信息
    /// </summary>
    /// <param name="cardID"></param>
    /// <returns></returns>
    public BattleUserInfo getFightUserInfo(int cardID)
    {
        foreach (var item in attackCards)
        {
            if (item.Value.ID == cardID)
            {
                return attackPlayer;
            }
        }
        return defensePlayer;
    }

    /// <summary>
    /// Builds one round's log line. It then wraps the line so that each visible line holds at most
    /// lineMaxLen characters, and every wrapped line after the first is indented by five spaces.
    /// </summary>
    public string getFightRoundInfoLog(int roundIdx, int lineMaxLen)
    {
        //初始化颜色设置
        string attackColor = "[#FFFF00FF]";
        string defenseColor = "[#00FF00FF]";
        string normalColor = "[#FFFFFFFF]";
        string redColor = "[#FF0000FF]";

        // A roundIdx missing from round throws KeyNotFoundException.
        BattleRoundInfo temp_round = round[roundIdx];

        BattleUserInfo attackInfo = getFightUserInfo(temp_round.AID);
        BattleUserInfo defenseInfo = getFightUserInfo(temp_round.defenseID);

        // Each player's name is colored by side, and any '[' in a nickname becomes '{', so a name
        // cannot open a tag that the wrapping loop would skip over uncounted.
        string log = string.Format(
            edStr.Inst.GetStr("FIGHT_PROCESS_INFO"),
            redColor + roundIdx + normalColor,
            (attackInfo == attackPlayer ? attackColor : defenseColor) + attackInfo.NickName.Replace('[', '{') + normalColor,
            GameDataMng.GameInfo.CardAllInfo[getBattleCardInfo(temp_round.AID).CID].Name,
            (defenseInfo == attackPlayer ? attackColor : defenseColor) + defenseInfo.NickName.Replace('[', '{') + normalColor,
            GameDataMng.GameInfo.CardAllInfo[getBattleCardInfo(temp_round.defenseID).CID].Name,
            redColor + temp_round.harm + normalColor)
        ;

        StringBuilder lineBuilder = new StringBuilder(log.Length);

        int lineCharCnt = 0;
        for(int charIdx = 0; charIdx < log.Length; charIdx++)
        {
            // "[" 代表的是忽略计数的字符串代码起始 忽略文字格式控制造成的远游问题
            if(log[charIdx] == '[')
            {
                do
                {
                    lineBuilder.Append(log[charIdx]);
                    charIdx++;
                }
                while (log[charIdx] != ']');
                lineBuilder.Append(log[charIdx]);
            }
            else if (log[charIdx] == '\n' || lineCharCnt >= lineMaxLen )
            {
                // When the line is full, charIdx steps back, so the current character is written
                // again after the break. For example, with lineMaxLen 3, "abcd" becomes "abc", a
                // break, then "d".
                if (lineCharCnt >= lineMaxLen)
                {
                    charIdx -= 1;
                }
                // An existing newline is replaced by this break plus indent and is not copied on
                // its own.
                lineBuilder.Append("\n     ");
                lineCharCnt = 0;
            }
            else
            {
                lineBuilder.Append(log[charIdx]);
                lineCharCnt++;
            }
        }
        return lineBuilder.ToString();
    }

    public string getFightResultLog()
    {
        string resultStr = edStr.Inst.GetStr("FIGHT_FINISHED");

        // Any winID other than the attacker's UserID names the defender as the winner.
        if (winID == attackPlayer.UserID)
        {
            resultStr = resultStr + attackPlayer.NickName;
        }
        else
        {
            resultStr = resultStr + defensePlayer.NickName;
        }

        resultStr = resultStr + edStr.Inst.GetStr("FIGHT_WIN");

        return resultStr;
    }

    /// <summary>
    /// Player identity read by IsWin and the log methods: UserID is compared with winID, and
    /// NickName is printed.
    /// </summary>
    public class BattleUserInfo
    {
        public int UserID;
        public string NickName;
        public int Level;
    }

    public class Reward
    {
        //战勋碎片数量
        public int AddTreasureScrap;

        //获得战勋碎片
        public bool TreasureScrap;

        //通关的城
        public int AddCity;

        //通关的城
        public bool City;

        //获得的金币数量
        public int AddGold;

        //是否被copy
        public bool Gold;

        //获得的经验数量
        public int AddExp;

        //是否被copy
        public bool Exp;

        //获得的军功数量
        public int AddExploit;

        //是否被copy
        public bool Exploit;

        //获得的声望数量
        public int AddPrestige;

        //是否被copy
        public bool Prestige;

        //获得的体力
        public int AddEnergy;

        //获得的点阅读数量
        public int AddIntimacy;
    }
}
