/*
 * Data for the battle challenge screen: opponents and arena messages, each keyed by an int, plus
 * the reward bag ID.
 */
using System.Collections.Generic;
using UnityEngine;
// 对战的玩家列表数据

public class BattlePlayerListInfo
{
    //定义对战的玩家基本信息结构
    public class PlayerInfo_m
    {
        public int ID;

        public string NickName;

        /// <summary>
        /// List rows show this value plus one.
        /// </summary>
        public int Level;

        /// <summary>
        /// List rows also use this to scale the streak bonus, at 10% per win.
        /// </summary>
        public int AStreak;

        public int ArenaRank;

        public int MainCardID;

        public int Soul;

        public int Fstreak;

        public int Intergral;

        public int Vip;
    }

    //定义对战奖励数据结构
    public class ArenaMsg_m
    {
        public string Name;

        public string Result;

        public int Rank;

        public string Time;

        public int UID;

        public int Rank2;
    }

    //以下为客户端挑战界面获取数据
    public Dictionary<int, PlayerInfo_m> PlayerInfo;//对战的玩家基本信息

    public Dictionary<int, ArenaMsg_m> ArenaMsg;//对战奖励数据结构

    //奖励BagID
    public int BagRewardId;
}
