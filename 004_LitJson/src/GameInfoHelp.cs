/*
 * Queries over GameDataMng.GameInfo and GameDataMng.UserInfo: card records built from definitions,
 * treasure scrap and boss lists, stage lookups through the nested AllMapInfo index,
 * talent-adjusted recovery times, a time-windowed discount, random tips filtered by level and stat
 * tests, and the first VIP level that enables a feature. Most methods index the shared
 * dictionaries directly, so both objects must be loaded. Map lookups also need updateGameInfo to
 * have built AllMapInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public static class GameInfoHelp {
    
    /// <summary>
    /// ID is set to -1 and only OrgCardID and Skill come from the definition; every other field
    /// keeps OneCardInfo's defaults.
    /// </summary>
    static public OneCardInfo getOneCardInfo(CardOrgAttr orgCard)
    {
        OneCardInfo card = new OneCardInfo ();
        
        card.ID = -1;
        card.OrgCardID = orgCard.ID;
        card.Skill = orgCard.OrgSkill;
        
        return card;
    }
    
    static public OneCardInfo getMaxLevelOneCardInfo(CardOrgAttr orgCard) {
        OneCardInfo card = getOneCardInfo (orgCard);
        // Exp is MaxLevel*100 of the new card; for example, MaxLevel 60 gives Exp 6000.
        card.Exp = card.MaxLevel * 100;
        return card;
    }
    
    /// <summary>
    /// IDs of TreasureScrap entries whose TID equals bossID, sorted ascending; empty when none
    /// match.
    /// </summary>
    static public List<int> getTreasureScrap(int bossID)
    {
        List<int> move = new List<int> ();
        foreach (var treasureScrap in GameDataMng.GameInfo.TreasureScrap) 
        {
            if(treasureScrap.Value.TID == bossID)
                move.Add(treasureScrap.Value.ID);
        }
        move.Sort ();
        return move;
    }

    /// <summary>
    /// Each ZhaoHuanBoss TID for which the user holds at least one matching scrap as a
    /// treasureScrap key, listed once, in boss iteration order.
    /// </summary>
    static public List<int> getTreasurePhotoIDList()
    {
        List<int> result = new List<int>();
        foreach (var zhaoHuanBoss in GameDataMng.GameInfo.ZhaoHuanBoss) 
        {
            List<int> treasureScrapIDList = GameInfoHelp.getTreasureScrap(zhaoHuanBoss.Value.TID);
            foreach (int treasureScrapID in treasureScrapIDList)
            {
                foreach(var userTreasureScrap in GameDataMng.UserInfo.treasureScrap)
                {
                    if(treasureScrapID==userTreasureScrap.Key)
                    {
                        if(!result.Contains(zhaoHuanBoss.Value.TID))
                        {
                            result.Add (zhaoHuanBoss.Value.TID);
                        }
                    }
                }
            }
        }
        return result;
    }
    
    /// <summary>
    /// Rewards in the user's BossGroup whose Intergral is at least the user's BossIntergral.
    /// Example: at BossIntergral 500, rewards at 500 and 800 are kept and one at 300 is skipped.
    /// </summary>
    static public List<BossSeasionReward> GetUpperIntergrals()
    {
        List<BossSeasionReward> result = new List<BossSeasionReward> ();
        BossSeasionReward tmp;
        foreach (var oneGroup in GameDataMng.GameInfo.BossIntergralReward) 
        {
            if (oneGroup.Key != GameDataMng.UserInfo.BossGroup)
                continue;
            foreach(var oneReward in oneGroup.Value)
            {
                tmp = oneReward.Value;
                if((tmp.Intergral>=GameDataMng.UserInfo.BossIntergral) == false)
                    continue;
                result.Add(tmp);
            }
        }
        return result;
    }
    
    /// <summary>
    /// Scans every stage in AllMapInfo and keeps those whose BigMapID matches; an unknown ID gives
    /// an empty list.
    /// </summary>
    static public List<OneStageInfo> GetBigMapAllStages(int bigMapID)
    {
        List<OneStageInfo> result = new List<OneStageInfo> ();
        foreach (var onePair in GameDataMng.GameInfo.AllMapInfo) {
            foreach(var oneDic in onePair.Value)
            {
                foreach(var oneStage in oneDic.Value)
                {
                    if(oneStage.Value.BigMapID==bigMapID)
                    {
                        result.Add(oneStage.Value);
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same full scan, matching each stage's MapID.
    /// </summary>
    static public List<OneStageInfo> GetMidMapAllStages(int MidMapID)
    {
        List<OneStageInfo> result = new List<OneStageInfo> ();
        foreach (var onePair in GameDataMng.GameInfo.AllMapInfo) {
            foreach(var oneDic in onePair.Value)
            {
                foreach(var oneStage in oneDic.Value)
                {
                    if(oneStage.Value.MapID==MidMapID)
                    {
                        result.Add(oneStage.Value);
                    }
                }
            }
        }
        return result;
    }
    
    
    /// <summary>
    /// Matches the stage's ID field, not StageID, and returns the first hit's BigMapID; 0 means no
    /// match.
    /// </summary>
    static public int GetBigMapIDFromStage(int stageID)
    {
        foreach (var onePair in GameDataMng.GameInfo.AllMapInfo) {
            foreach(var oneDic in onePair.Value)
            {
                foreach(var oneStage in oneDic.Value)
                {
                    if(oneStage.Value.ID==stageID)
                    {
                        return oneStage.Value.BigMapID;
                    }
                }
            }
        }
        return 0;
    }


    /// <summary>
    /// Returns the ID of the first stage whose TroveType3 is 2 and whose Trove3 equals the scrap
    /// ID, or 0 if none does; dictionary order decides between several matches.
    /// </summary>
    static public int GetTreasureScrapBeingSmallStageID(int treasureScrapID)
    {
        foreach(var oneBigMap in GameDataMng.GameInfo.AllMapInfo)
        {
            foreach(var oneMidMap in oneBigMap.Value)
            {
                foreach(var oneStage in oneMidMap.Value)
                {
                    if(oneStage.Value.TroveType3==2 && oneStage.Value.Trove3==treasureScrapID)
                    {
                        return oneStage.Value.ID;
                    }
                }

            }
        }
        return 0;
    }

    /// <summary>
    /// IDs of areas whose RewardID is positive.
    /// </summary>
    static public List<int> GetAllAreasWithReward()
    {
        List<int> result = new List<int> ();
        foreach (var oneArea in GameDataMng.GameInfo.AreaInfo) 
        {
            if(oneArea.Value.RewardID>0)
            {
                result.Add(oneArea.Value.ID);
            }
        }
        return result;
    }


    /// <summary>
    /// An unknown bagRewardID throws KeyNotFoundException from the indexer.
    /// </summary>
    static public List<bagRewardGet> GetBagReward(int bagRewardID)
    {
        bagReward tmp = GameDataMng.GameInfo.BagReward [bagRewardID];
        return tmp.GetBagReward ();
    }

    /// <summary>
    /// Reads the Value for the user's level of the talent named by AddSkillUpProTalentID and
    /// returns it as a rounded whole percent, or 0 without the talent. Example: 0.125 becomes 12.5,
    /// which Math.Round takes to 12 because it rounds halves to even.
    /// </summary>
    static public int TalentAddSkillSucPro()
    {
        double addSucPro = 0;
        int talentID = GameDataMng.GameInfo.AddSkillUpProTalentID;
        if (GameDataMng.UserInfo.Talents.ContainsKey (talentID)) 
        {
            addSucPro = GameDataMng.GameInfo.TalentDetail [talentID].TalentInfo [GameDataMng.UserInfo.Talents [talentID]].Value;
        }
        addSucPro = Math.Round (addSucPro * 100);
        return (int)addSucPro;
    }
    
    /// <summary>
    /// Fraction cut from recovery time by the user's level of the ReduceJunLingTimeTalentID talent;
    /// 0 when UserInfo, its Talents or that talent is missing.
    /// </summary>
    static public float TalentReduceJunLingTime()
    {
        float sucPro = 0;
        int talentID = GameDataMng.GameInfo.ReduceJunLingTimeTalentID;
        if (GameDataMng.UserInfo != null && GameDataMng.UserInfo.Talents!=null) 
        {
            if (GameDataMng.UserInfo.Talents.ContainsKey (talentID)) 
            {
                sucPro = (float)GameDataMng.GameInfo.TalentDetail [talentID].TalentInfo [GameDataMng.UserInfo.Talents [talentID]].Value;
            }
        }
        return sucPro;
    }
    
    /// <summary>
    /// Base reply time scaled by the reduction; for example, AttackNumReply 600 with 0.2 gives 480.
    /// </summary>
    static public float getOneAttackNumReplyTime()
    {
        return GameDataMng.GameInfo.AttackNumReply*(1-TalentReduceJunLingTime());
    }
    /// <summary>
    /// FightNum uses the same talent reduction as AttackNum.
    /// </summary>
    static public float getOneFightNumReplyTime()
    {
        return GameDataMng.GameInfo.FightNumReply*(1-TalentReduceJunLingTime());
    }
    
    /// <summary>
    /// Same lookup as TalentReduceJunLingTime, keyed by ReduceTiLiTimeTalentID.
    /// </summary>
    static public float TalentReduceTiLiTime()
    {
        float sucPro = 0;
        int talentID = GameDataMng.GameInfo.ReduceTiLiTimeTalentID;
        if (GameDataMng.UserInfo != null && GameDataMng.UserInfo.Talents!=null) 
        {
            if (GameDataMng.UserInfo.Talents.ContainsKey (talentID)) 
            {
                sucPro = (float)GameDataMng.GameInfo.TalentDetail [talentID].TalentInfo [GameDataMng.UserInfo.Talents [talentID]].Value;
            }
        }
        return sucPro;
    }
    
    static public float getOneEnergyReplyTime()
    {
        return GameDataMng.GameInfo.EnergyReply * (1 - TalentReduceTiLiTime ());
    }

    /// <summary>
    /// Checks five related definition IDs spaced 200 apart. The remainder orgID % 1000 picks which
    /// 200-wide band orgID sits in, and the base is orgID shifted down to the first band. Example:
    /// orgID 1450 has remainder 450, so the base is 1050 and IDs 1050, 1250, 1450, 1650 and 1850
    /// are checked. A remainder of 0 matches no band and leaves the base at 0.
    /// </summary>
    static public List<int> GetRelatedCardID(int orgID)
    {
        List<int> ids = new List<int> ();
        int sub = orgID % 1000;
        int[] relate = new int[5];
        int[] relateCardIds = new int[5];
        if (sub > 0 && sub <= 200) {
            relate [0] = orgID;
        } else if (sub > 200 && sub <= 400) {
            relate[0] = orgID - 200;
        } else if (sub > 400 && sub <= 600) {
            relate[0] = orgID - 400;
        } else if (sub > 600 && sub <= 800) {
            relate[0] = orgID - 600;
        } else if (sub > 800 && sub <= 1000) {
            relate[0] = orgID - 800;
        }
        for (int i = 0; i < relate.Length; i++) 
        {
            relate [i] = relate[0] + 200 * i;
            // Adds the ID, not the key, of every owned card with a non-zero ID whose OrgCardID
            // matches, so one band can contribute several IDs.
            foreach (var card in GameDataMng.UserInfo.cards) {
                if (card.Value.OrgCardID == relate [i] && card.Value.ID!=0) {
                    relateCardIds [i] = card.Value.ID;
                    ids.Add (relateCardIds[i]);
                }
            }
        }
        return ids;
    }

    /// <summary>
    /// Seconds until energy is full: the wait for the next point, EnergyNextUpdateTimer, plus one
    /// reply time for each further missing point. Example: EnergyMax 100, Energy 97, next point in
    /// 40 s and reply 300 s give 40 + 300*2 = 640; at or above max it returns 0.
    /// </summary>
    static public int getTiliRecoverTime()
    {
        int num = GameDataMng.UserInfo.EnergyMax - GameDataMng.UserInfo.Energy;
        int seconds = 0;
        if (num <= 0)
            return 0;
        seconds += GameDataMng.UserInfo.EnergyNextUpdateTimer;
        seconds += (int)(getOneEnergyReplyTime () * (num-1));
        return seconds;
    }
    /// <summary>
    /// Same sum for AttackNum, using the attack reply time.
    /// </summary>
    static public int getJunlingRecoverTime()
    {
        int num = GameDataMng.UserInfo.AttackNumMax - GameDataMng.UserInfo.AttackNum;
        int seconds = 0;
        if (num <= 0)
            return 0;
        seconds += GameDataMng.UserInfo.AttackNumNextUpdateTimer;
        seconds += (int)(getOneAttackNumReplyTime () * (num-1));
        return seconds;
    }
    
    /// <summary>
    /// True when CurrentTime lies in StartDate..EndDate and its offset into the day, counted from
    /// StartDate rather than midnight, lies in either inclusive window. Example: StartDate 1000 and
    /// current 88000 give 87000 % 86400 = 600. A time before StartDate gives a negative offset, but
    /// the date check returns false first.
    /// </summary>
    static public bool isXunlianDazhe()
    {
        int current = GameDataMng.UserInfo.CurrentTime;
        XunlianDazheInfo info = GameDataMng.GameInfo.XunlianDazheInfo;
        
        if (info == null)
            return false;
        
        int today = (current - info.StartDate) % 86400;
        
        if (current < info.StartDate || current > info.EndDate)
        {
            return false;
        }
        else if (today >= info.StartTime1 && today <= info.EndTime1)
        {
            return true;
        }
        else if (today >= info.StartTime2 && today <= info.EndTime2)
        {
            return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// The configured Discount while active, otherwise 1.
    /// </summary>
    static public double getXunlianDazhe()
    {
        if (isXunlianDazhe ()) 
        {
            return GameDataMng.GameInfo.XunlianDazheInfo.Discount;
        }
        return 1;
    }
    
    /// <summary>
    /// Picks a random tip among those canShowTip accepts. With no candidate, Next(0) returns 0 and
    /// indexing the empty list throws. That exception and any other is caught, the candidates and
    /// index are logged, and a TipInfo with an empty Tip is returned.
    /// </summary>
    static public TipInfo getTipInfo()
    {
        TipInfo result;
        List<TipInfo> m_listInfos = new List<TipInfo> ();
        int findIndex = 0;
        try
        {
            foreach (var pair in GameDataMng.GameInfo.TipInfoList)
            {
                TipInfo tmp = pair.Value;
                
                if(canShowTip(tmp) == false)
                    continue;
                
                m_listInfos.Add(tmp);
            }
            Random rand = new Random();
            findIndex = rand.Next(m_listInfos.Count);
            result = m_listInfos[findIndex];
        }
        catch (Exception)
        {
            foreach(var item in m_listInfos)
            {
                MyDebug.Log(item.Tip);
            }
            MyDebug.Log(findIndex);
            result = new TipInfo();
            result.Tip = string.Empty;
        }
        return result;
    }
    
    /// <summary>
    /// Accepts a tip when the user's Level is within LevelMin..LevelMax inclusive and the stat
    /// picked by ShuxingLeixing passes the Yunsuanfu comparison with Yunsuanzhi.
    /// </summary>
    private static bool canShowTip(TipInfo tipInfo)
    {
        UserInfo userInfo = GameDataMng.UserInfo;
        
        if (userInfo.Level < tipInfo.LevelMin)
            return false;
        if (userInfo.Level > tipInfo.LevelMax)
            return false;
        
        int shuxingzhi = getShuxingzhi(tipInfo.ShuxingLeixing);
        int yunsuanzhi = tipInfo.Yunsuanzhi;
        if (manzuTishiTiaojian(shuxingzhi, tipInfo.Yunsuanfu, yunsuanzhi) == false)
            return false;
        
        return true;
    }
    
    //条件类型：0无条件、1等于、2大于、3大于等于、4小于、5小于等于、6不等于
    private static bool manzuTishiTiaojian(int shuxingzhi, int yunsuanfu, int yunsuanzhi)
    {
        // Stays false for an operator code outside 0 to 6, so such a tip is never shown. Example:
        // code 3 with stat 5 and threshold 5 passes.
        bool mZhantyz = false;
        switch (yunsuanfu)
        {
        case 0://条件类型：无条件
            mZhantyz = true;
            break;
        case 1://条件类型：等于
            mZhantyz = (shuxingzhi == yunsuanzhi);
            break;
        case 2://条件类型：大于
            mZhantyz = (shuxingzhi > yunsuanzhi);
            break;
        case 3://条件类型：大于等于
            mZhantyz = (shuxingzhi >= yunsuanzhi);
            break;
        case 4://条件类型：小于
            mZhantyz = (shuxingzhi < yunsuanzhi);
            break;
        case 5://条件类型：小于等于
            mZhantyz = (shuxingzhi <= yunsuanzhi);
            break;
        case 6://条件类型：不等于
            mZhantyz = (shuxingzhi != yunsuanzhi);
            break;
        }
        return mZhantyz;
    }
    
    /// <summary>
    /// Reads the current value a tip condition compares; an unknown code logs and yields 0.
    /// </summary>
    public static int getShuxingzhi(int shuxingLeixing)
    {
        int resultInt = 0;
        switch (shuxingLeixing)
        {
        case 1://等级类型：体力
            resultInt = GameDataMng.UserInfo.Energy;
            break;
        case 2://等级类型：拥有将领数量
            resultInt = GameDataMng.UserInfo.ownCards.Count;
            break;
        case 3://等级类型：攻击令
            resultInt = GameDataMng.UserInfo.FightNum;
            break;
        case 4://等级类型：BP
            resultInt = GameDataMng.UserInfo.BP;
            break;
        case 5://等级类型：元宝
            resultInt = GameDataMng.UserInfo.YuanBao;
            break;
        case 6://等级类型：铜币
            resultInt = GameDataMng.UserInfo.Gold;
            break;
        case 7://等级类型：讨伐令
            resultInt = GameDataMng.UserInfo.ToastAdd;
            break;
        case 8://等级类型：boss
            // Reduced to 0 or 1: 0 only when getBossStatus casts to 0.
            resultInt = (int)GameDataMng.UserInfo.bossData.getBossStatus() == 0 ? 0 : 1;
            break;
        case 9://等级类型：抽卡
            // Counts ready draws, from 0 to 3; each timer is truncated to int before the test
            // against 0.
            if ((int)GameDataMng.UserInfo.PIntimacyCTime <= 0 && GameDataMng.UserInfo.PIntimacyNum < GameDataMng.GameInfo.PumpingMaxNum)
            {
                //友情抽卡有免费机会
                resultInt += 1;
            }
            if ((int)GameDataMng.UserInfo.PYuanBao50CTime <= 0)
            {
                //五十元宝抽卡有免费机会
                resultInt += 1;
            }
            if ((int)GameDataMng.UserInfo.PYuanBao200CTime <= 0)
            {
                //两百元宝抽卡有免费机会
                resultInt += 1;
            }
            break;
        case 10://等级类型：等级
            resultInt = GameDataMng.UserInfo.Level + 1;
            break;
        case 11://等级类型：军令
            resultInt = GameDataMng.UserInfo.AttackNum;
            break;
        case 12://等级类型：悬赏
            // Tasks left; negative if taskNum exceeds TaskMaxNum.
            resultInt = GameDataMng.GameInfo.TaskMaxNum - GameDataMng.UserInfo.taskNum;
            break;
        case 13://等级类型：新手抽卡
            // Counts cards whose Grade is 0.
            foreach (var pair in GameDataMng.UserInfo.cards)
            {
                if (pair.Value.Grade == 0)
                    resultInt += 1;
            }
            break;
        case 14:
            // TryGetValue leaves 0 when key 401 is absent.
            GameDataMng.UserInfo.userItem.TryGetValue(401, out resultInt);
            break;
        case 15:
            resultInt = GameDataMng.UserInfo.Level + 1;
            break;
        default://error
            MyDebug.Log("No such case : "+shuxingLeixing);
            break;
        }
        return resultInt;
    }
    
    /// <summary>
    /// Index of the first VipInfoList entry with EnableDalaba 1; 0 both when entry 0 qualifies and
    /// when none does.
    /// </summary>
    public static int getDalabaVipLevel() {
        int ret = 0;
        int count = GameDataMng.GameInfo.VipInfoList.Count;
        for (int i = 0; i < count; ++i) {
            if (GameDataMng.GameInfo.VipInfoList[i].EnableDalaba == 1) {
                ret = i;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Same first-match search on EnableYijianJingjiu, with the same meaning of 0.
    /// </summary>
    public static int getYijianJingjiuVipLevel() {
        int ret = 0;
        int count = GameDataMng.GameInfo.VipInfoList.Count;
        for (int i = 0; i < count; ++i) {
            if (GameDataMng.GameInfo.VipInfoList[i].EnableYijianJingjiu == 1) {
                ret = i;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Same search on EnableRuchiRuzui.
    /// </summary>
    public static int getRuchiRuzuiVipLevel() {
        int ret = 0;
        int count = GameDataMng.GameInfo.VipInfoList.Count;
        for (int i = 0; i < count; ++i) {
            if (GameDataMng.GameInfo.VipInfoList[i].EnableRuchiRuzui == 1) {
                ret = i;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// First entry whose WujiangLanweiAddend equals lanwei, or 0.
    /// </summary>
    public static int getWujiangLanweiVipLevel(int lanwei) {
        int ret = 0;
        int count = GameDataMng.GameInfo.VipInfoList.Count;
        for (int i = 0; i < count; ++i) {
            if (GameDataMng.GameInfo.VipInfoList[i].WujiangLanweiAddend == lanwei) {
                ret = i;
                break;
            }
        }
        return ret;
    }
}
