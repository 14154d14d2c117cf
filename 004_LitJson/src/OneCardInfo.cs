/*
 * Models one card the player owns. It keeps per-copy data (identifiers, owner, experience, use
 * status, skill, equipment slots and bonus points) and forwards fixed data to a prototype record,
 * found each time by looking up OrgCardID in GameDataMng.GameInfo.CardAllInfo. Level is derived
 * from Exp, and attack, defence and HP are interpolated from the prototype's level-0 and full
 * values over MaxLevel, plus the per-copy bonus fields ATN, DEF and AHP. OrgCardID must be set to
 * a key present in CardAllInfo before any prototype-backed property is read. onAdd separately
 * combines the player's talent levels from GameDataMng.UserInfo into a bonus value.
 */
using System;

/// <summary>
/// 玩家自己拥有的游戏卡实体，在对象池中
/// </summary>
public class OneCardInfo
{
    public int ComN;
    /// <summary>废弃了！不能用</summary>
    [Obsolete("不再使用")]
    public bool CanCombination = true;
    public static int NoCardID = 0;
    #region 游戏数据

    #region 动态数据
    /// <summary>
    /// Instance ID of this owned copy; onAdd compares it with GameDataMng.UserInfo.mainCards to
    /// decide whether the main-card talent applies.
    /// </summary>
    private int id = 0;
    /// <summary>
    /// 唯一标识
    /// </summary>
    public int ID
    {
        get { return id; }
        set { this.id = value; }
    }
    //原始的卡牌id
    private int cardOrgID = 0;
    /// <summary>
    /// 卡牌的原始标识，全局唯一
    /// </summary>
    public int OrgCardID
    {
        get { return this.cardOrgID; }
        set { this.cardOrgID = value;}
    }

    //拥有者的id
    private int ownerUserID = 0;
    /// <summary>
    /// 拥有者的id
    /// </summary>
    public int OwnerUserID
    {
        get { return this.ownerUserID; }
        set { this.ownerUserID = value; }
    }
    //经验值
    private int exp = 0;
    /// <summary>
    /// 经验值
    /// </summary>
    public int Exp
    {
        get { return this.exp; }
        set { this.exp = value; }
    }
    //使用状态
    public enum CardUseStatues
    {
        /// <summary>
        /// 丢弃的
        /// </summary>
        discard=-1, 
        /// <summary>
        /// 备选的
        /// </summary>
        own=0, 
        /// <summary>
        /// 主将
        /// </summary>
        zhuJiang=1
    };
    /// <summary>
    /// New cards start as own (a reserve card), neither discarded nor the main card.
    /// </summary>
    private CardUseStatues statues = CardUseStatues.own;
    /// <summary>
    /// 使用状态
    /// </summary>
    public CardUseStatues UseStatus
    {
        get { return this.statues; }
        set { this.statues = value; }
    }

    /// <summary>
    /// 兵魂值，是直接累加进去的
    /// </summary>
    public int Soul
    {
        // Soul comes from the prototype, so every copy of the same original card reports the same
        // value.
        get { return OrgAttr.Soul; }
    }
    #endregion

    #region 透明此卡的原型的数据
    /// <summary>
    /// 名字
    /// </summary>
    public string Name
    {
        get { return this.OrgAttr.Name; }
    }
    /// <summary>
    /// 底图名字
    /// </summary>
    public string Image
    {
        get { return this.OrgAttr.Image; }
    }
    /// <summary>
    /// 等级
    /// </summary>
    public int Grade
    {
        get { return OrgAttr.Grade; }
    }
    /// <summary>
    /// 战斗力，基础的(无用)
    /// </summary>
    [Obsolete("没有用到")]
    public int BP
    {
        get { return OrgAttr.BP; }
    }
    /// <summary>
    /// 价格
    /// </summary>
    public int Price
    {
        get { return this.OrgAttr.Price; }
    }

    /// <summary>
    /// 正营
    /// </summary>
    public ZhenYingType ZhengYing
    {
        get { return OrgAttr.ZhengYing; }
    }

    /// <summary>
    /// 是否是武将卡
    /// </summary>
    public int IsSpecialCard
    { get { return OrgAttr.IsSpecialCard; } }

    /// <summary>
    /// 最大的等级
    /// </summary>
    public int MaxLevel
    { get { return OrgAttr.MaxLevel; } }

    /// <summary>
    /// 原始技能
    /// </summary>
    public int OrgSkill
    {
        get { return OrgAttr.OrgSkill; }
    }
    /// <summary>
    /// 强化的经验系数(无用)
    /// </summary>
    [Obsolete("没有用到")]
    public int StrengthenExpCoefficient
    {
        get { return OrgAttr.StrengthenExpCoefficient; }
    }

    /// <summary>
    /// 装备卡的武器类型id
    /// </summary>
    public int ArmsID
    {
        get { return OrgAttr.ArmsID; }
    }
    private int skill = 0;
    /// <summary>
    /// 技能
    /// </summary>
    public int Skill
    {
        get { return this.skill; }
        set { this.skill = value; }
    }
    //装备槽
    private int equip1 = 0;
    private int equip2 = 0;
    /// <summary>
    /// 装备卡的指针
    /// </summary>
    public int Equip1
    {
        get { return this.equip1; }
        set { this.equip1 = value; }
    }
    /// <summary>
    /// 装备卡的指针
    /// </summary>
    public int Equip2
    {
        get { return this.equip2; }
        set { this.equip2 = value; }
    }
    #endregion

    /// <summary>
    /// 原始卡牌
    /// </summary>
    public CardOrgAttr OrgAttr
    {
        // Nothing is cached here, so each prototype-backed property repeats this lookup. Changing
        // OrgCardID immediately changes every forwarded value.
        get { return GameDataMng.GameInfo.CardAllInfo[this.OrgCardID]; }
    }
    /// <summary>
    /// 当前的等级，每100点经验，升1级
    /// </summary>
    public int Level
    {
        // Integer division drops the remainder, so Exp 250 gives level 2 and Exp 99 gives level 0.
        get { return this.Exp / 100; }
    }
    /// <summary>
    /// 每级，攻防血的成长值
    /// </summary>
    public int AttackGrowUp
    {
        // The difference is an int, then divided as a float and truncated by the cast. For
        // example, AttackLevel0 100, AttackAll 305 and MaxLevel 10 give 20.5, which becomes 20.
        // Because the division is in float, a MaxLevel of 0 does not throw DivideByZeroException.
        get { return (int)((OrgAttr.AttackAll - OrgAttr.AttackLevel0) / ((float)this.MaxLevel)); }
    }
    /// <summary>
    /// 基础攻击值
    /// </summary>
    public int AddAttack
    {
        // Linear interpolation plus ATN, truncated once at the end. For example, AttackLevel0 100,
        // AttackAll 300, MaxLevel 10, Level 2 and ATN 5 give 100 + 20 * 2 + 5 = 145. Attack and
        // AttackAndAdd evaluate the same expression, so a change to one formula has to be copied
        // into the other two.
        get { return (int)(OrgAttr.AttackLevel0 + (float)(OrgAttr.AttackAll - OrgAttr.AttackLevel0) / ((float)MaxLevel) * Level + ATN); }
    }
    /// <summary>
    /// 战场上实际攻击值
    /// </summary>
    public int Attack
    {
        get { return (int)(OrgAttr.AttackLevel0 + (float)(OrgAttr.AttackAll - OrgAttr.AttackLevel0) / ((float)MaxLevel) * Level + ATN); }
    }
    public int AttackAndAdd
    {
        get { return (int)(OrgAttr.AttackLevel0 + (float)(OrgAttr.AttackAll - OrgAttr.AttackLevel0) / ((float)MaxLevel) * Level + ATN); }
    }
    //已经上阵携带的加成点
    public int ATN = 0;
    public string GetAddAttack()
    {
        int n = AddAttack;
        if (n > 0)
        {
            return "";
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Returns the value for talentID at the player's current level of that talent, or 0 if the
    /// player lacks the talent or its level is 0 or below. If this card's ID is in mainCards, the
    /// value of talent 2 is also added the same way.
    /// </summary>
    private float onAdd(int talentID)
    {
        float ret = 0;
        // The key and level checks keep the lookup from happening for talents the player has not
        // learned. The player's level is the index into TalentInfo.
        if (GameDataMng.UserInfo.Talents.ContainsKey(talentID))
        {
            if (GameDataMng.UserInfo.Talents[talentID] > 0)
            {
                int level = GameDataMng.UserInfo.Talents[talentID];
                ret = GameDataMng.GameInfo.TalentDetail[talentID].TalentInfo[level].Value;
            }
        }
        //主将卡还有相应的加成
        if (GameDataMng.UserInfo.mainCards.Contains(this.ID))
        {
            float temp = 0;
            // Talent 2 is used only when this card is a main card. If talentID is itself 2 for a
            // main card, its value is counted twice. For example, with a level-3 value of 1.5, the
            // result is 3.
            if (GameDataMng.UserInfo.Talents.ContainsKey(2))
            {
                if (GameDataMng.UserInfo.Talents[2] > 0)
                {
                    int level = GameDataMng.UserInfo.Talents[2];
                    temp = GameDataMng.GameInfo.TalentDetail[2].TalentInfo[level].Value;
                }
            }
            // temp stays 0 when talent 2 is absent or its level is 0 or below, so ret is unchanged
            // in that case.
            ret += temp;
        }
        return ret;
    }

    /// <summary>
    /// 每级，防御的成长值
    /// </summary>
    public int DefenceGrowUp
    {
        // Same truncating float division as AttackGrowUp, applied to DefenceAll and DefenceLevel0.
        get { return (int)((OrgAttr.DefenceAll - OrgAttr.DefenceLevel0) / ((float)MaxLevel)); }
    }
    /// <summary>
    /// 基础防御力
    /// </summary>
    public int AddDefence
    {
        // Same interpolation as AddAttack, with DEF as the bonus. Defence and DefenceAndAdd repeat
        // this expression. For example, DefenceLevel0 50, DefenceAll 150, MaxLevel 10, Level 3 and
        // DEF 0 give 50 + 10 * 3 = 80.
        get { return (int)(OrgAttr.DefenceLevel0 + (float)(OrgAttr.DefenceAll - OrgAttr.DefenceLevel0) / ((float)MaxLevel) * Level + DEF); }
    }
    /// <summary>
    /// 防御力
    /// </summary>
    public int Defence
    {
        get { return (int)(OrgAttr.DefenceLevel0 + (float)(OrgAttr.DefenceAll - OrgAttr.DefenceLevel0) / ((float)MaxLevel) * Level + DEF); }
    }
    public int DefenceAndAdd
    {
        get { return (int)(OrgAttr.DefenceLevel0 + (float)(OrgAttr.DefenceAll - OrgAttr.DefenceLevel0) / ((float)MaxLevel) * Level + DEF); }
    }

    //已经上阵携带的加成点
    public int DEF = 0;

    public string GetAddDefence()
    {
        int n = AddDefence;
        if (n > 0)
        {
            return "";
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// 每级，生命值(HP)的成长值
    /// </summary>
    public int HPGrowUp
    {
        get { return (int)((OrgAttr.HPAll - OrgAttr.HPLevel0) / ((float)MaxLevel)); }
    }
    /// <summary>
    /// 基础生命值(HP)
    /// </summary>
    public int AddHP
    {
        // Same interpolation using HPLevel0, HPAll and the AHP bonus. HPAndAdd and HP evaluate the
        // identical expression. For example, HPLevel0 200, HPAll 1200, MaxLevel 20, Level 4 and
        // AHP 10 give 200 + 50 * 4 + 10 = 410.
        get { return (int)(OrgAttr.HPLevel0 + (float)(OrgAttr.HPAll - OrgAttr.HPLevel0) / ((float)MaxLevel) * Level + AHP); }
    }
    public int HPAndAdd
    {
        get { return (int)(OrgAttr.HPLevel0 + (float)(OrgAttr.HPAll - OrgAttr.HPLevel0) / ((float)MaxLevel) * Level + AHP); }
    }
    /// <summary>
    /// 生命值(HP)
    /// </summary>
    public int HP
    {
        get { return (int)(OrgAttr.HPLevel0 + (float)(OrgAttr.HPAll - OrgAttr.HPLevel0) / ((float)MaxLevel) * Level + AHP); }
    }
    //已经上阵携带的加成点
    public int AHP = 0;
    public string GetAddHP()
    {
        int n = AddHP;
        if (n > 0)
        {
            return "";
        }
        else
        {
            return "";
        }
    }
    #endregion
    public static object CreateFromString(String str)
    {
        return null;
    }
}
