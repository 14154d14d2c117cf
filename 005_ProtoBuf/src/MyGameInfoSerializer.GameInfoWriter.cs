using ProtoBuf;
using ProtoBuf.Meta;
  using System;
  using System.Collections.Generic;

#if !NO_RUNTIME
	public sealed partial class MyGameInfoSerializer : TypeModel
    {
		private static void Write(global::GameInfo instance, ProtoWriter dest)
		{
			if (!global::System.Object.ReferenceEquals(((object)instance).GetType(), typeof(GameInfo))) TypeModel.ThrowUnexpectedSubtype(typeof(GameInfo), ((object)instance).GetType());
			{
				System.Collections.Generic.Dictionary<int, UserLevelExpMax_t> _input_one_0 = instance.UserLevelExpMax; if (_input_one_0 != null)
				{
					SubItemToken _token_one_0;
					foreach (global::System.Collections.Generic.KeyValuePair<int, UserLevelExpMax_t> one in _input_one_0)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
						_token_one_0 = ProtoWriter.StartSubItem(null, dest);
						Write(one, dest);
						ProtoWriter.EndSubItem(_token_one_0, dest);
					}
				}
			}
			{ // MapInfo
				System.Collections.Generic.Dictionary<int, OneStageInfo> _input = instance.MapInfoList; 
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, OneStageInfo> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, OneTreasureScrap> one = instance.TreasureScrap; if (one != null)
				{
					SubItemToken _token_one;
					foreach (KeyValuePair<int, OneTreasureScrap> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, OneBoss> one = instance.ZhaoHuanBoss; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (KeyValuePair<int, OneBoss> _one in one)
                    {
                        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                        _token_one = ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{ // card_skill
				System.Collections.Generic.Dictionary<int, OneSkillInfo> _input = instance.CardSkill; 
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, OneSkillInfo> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			{ // card
				System.Collections.Generic.Dictionary<int, CardOrgAttr> _input = instance.CardAllInfo; 
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, CardOrgAttr> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, EquipOrgAttr> one = instance.CardEquip; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, EquipOrgAttr> _one in one)
					{
						ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
						_token_one = ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, BigCrossing> one = instance.BigCrossing; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, BigCrossing> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{ // AreaInfo
				System.Collections.Generic.Dictionary<int, OneAreaInfo> _input = instance.AreaInfo;
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, OneAreaInfo> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			{ // AreaCity
				System.Collections.Generic.Dictionary<int, OneAreaCityInfo> _input = instance.AreaCityInfo; 
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, OneAreaCityInfo> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, OneItemInfo> one = instance.Item; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, OneItemInfo> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, CardArmInfo> one = instance.CardArm; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, CardArmInfo> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, PhotoInfo_m> one = instance.Iiiustrations; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, PhotoInfo_m> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, activity> one = instance.Activity; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, activity> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, bagReward> one = instance.BagReward; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, bagReward> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, int> one = instance.LearnSkill; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, int> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, TalentType> one = instance.Talent; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, TalentType> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, TalentInfo_M> one = instance.TalentDetail; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, TalentInfo_M> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, BattleAward> one = instance.ArenaPrizePool; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, BattleAward> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, FightCityReward> one = instance.Official; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, FightCityReward> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, int> one = instance.SkillUpgrade_item; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, int> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, SkillUpgradedataInfo> one = instance.SkillUpgrade_data; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, SkillUpgradedataInfo> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{ // toastBuff
				System.Collections.Generic.Dictionary<int, ToastBuffItem> _input = instance.ToastBuff; 
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, ToastBuffItem> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			if (((int)instance.EnergyReply) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.EnergyReply, dest);
            }
			if (((int)instance.BpReply) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.BpReply, dest);
            }
			if (((int)instance.AttackNumReply) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.AttackNumReply, dest);
            }
			{
				System.Collections.Generic.Dictionary<int, cTask> one = instance.DailyTask; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, cTask> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			if (((int)instance.TaskDailyYuanbao) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.TaskDailyYuanbao, dest);
            }
			if (((int)instance.AwardLiQuan) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(30, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.AwardLiQuan, dest);
            }
			if (((int)instance.TalentLindao) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.TalentLindao, dest);
            }
			if (((int)instance.TalentFangHu) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.TalentFangHu, dest);
            }
			if (instance.Activity6 != 0) /* double */
            {
                /* double */
                ProtoWriter.WriteFieldHeader(33, WireType.Fixed64, dest);
                /* double */
                ProtoWriter.WriteDouble(instance.Activity6, dest);
            }
			{
				System.Collections.Generic.Dictionary<int, int> one = instance.ActivityOpen; if (one != null)
				{
					SubItemToken _token_one;
					foreach (KeyValuePair<int, int> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			if (((int)instance.OpenFighting) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(36, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.OpenFighting, dest);
            }
			if (instance.StrengthenN != 0) /* float */
            {
                /* float */
                ProtoWriter.WriteFieldHeader(37, WireType.Fixed32, dest);
                /* float */
                ProtoWriter.WriteSingle(instance.StrengthenN, dest);
            }
			if (instance.StrengthenGold != 0) /* float */
            {
                /* float */
                ProtoWriter.WriteFieldHeader(38, WireType.Fixed32, dest);
                /* float */
                ProtoWriter.WriteSingle(instance.StrengthenGold, dest);
            }
			if (((int)instance.CombinationGold) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.CombinationGold, dest);
            }
			if (((int)instance.PumpingIntimacy) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(40, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.PumpingIntimacy, dest);
            }
			if (((int)instance.PumpingYuanBao_50) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(41, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.PumpingYuanBao_50, dest);
            }
			if (((int)instance.PumpingWuHun_50) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(42, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.PumpingWuHun_50, dest);
            }
			if (((int)instance.PumpingYuanBao_300) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(43, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.PumpingYuanBao_300, dest);
            }
			if (((int)instance.PumpingWuHun_300) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(44, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.PumpingWuHun_300, dest);
            }
			if (((int)instance.PumpingTen) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(45, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.PumpingTen, dest);
            }
			if (((int)instance.PumpingShowFirstID) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(46, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.PumpingShowFirstID, dest);
            }
			if (((int)instance.PumpingShowLastID) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(47, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.PumpingShowLastID, dest);
            }
			if (((int)instance.ArenaLevel) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(48, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.ArenaLevel, dest);
            }
			if (((int)instance.ArenaYuanBao) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(49, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.ArenaYuanBao, dest);
            }
			if (((int)instance.ComNMax) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.ComNMax, dest);
            }
			if (((int)instance.ComSys) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.ComSys, dest);
            }
			if (((int)instance.ComLowSys) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.ComLowSys, dest);
            }
			if (((int)instance.ComHighSys) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(53, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.ComHighSys, dest);
            }
			if (((int)instance.AddSkillUpProTalentID) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(54, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.AddSkillUpProTalentID, dest);
			}
			if (((int)instance.ReduceJunLingTimeTalentID) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(55, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.ReduceJunLingTimeTalentID, dest);
			}
			if (((int)instance.ReduceTiLiTimeTalentID) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.ReduceTiLiTimeTalentID, dest);
			}
			if (((int)instance.chanllengFriendInvite) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(57, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.chanllengFriendInvite, dest);
			}
			if (((int)instance.chanllengeAttactNumUsed) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(58, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.chanllengeAttactNumUsed, dest);
			}
			if (((int)instance.TalentCaolian) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(59, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.TalentCaolian, dest);
			}
			if (((int)instance.CoolingCost) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(60, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.CoolingCost, dest);
			}
			if (((int)instance.ComposeAttrAdd) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(61, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.ComposeAttrAdd, dest);
			}
			if (((int)instance.PumpingMaxNum) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(62, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.PumpingMaxNum, dest);
			}
			if (instance.BossSeasonData != null) /* OneBossSeason */
			{
			    /* OneBossSeason */
			    ProtoWriter.WriteFieldHeader(63, WireType.String, dest);
			    /* OneBossSeason */
			    global::ProtoBuf.SubItemToken token57 = ProtoWriter.StartSubItem(instance.BossSeasonData, dest);
				Write(instance.BossSeasonData, dest);
			    ProtoWriter.EndSubItem(token57, dest);
			}
			{
				System.Collections.Generic.Dictionary<int, Dictionary<int, global::BossSeasionReward>> one = instance.BossRankReward; if (one != null)
				{
					SubItemToken _token_one;
					foreach (KeyValuePair<int, Dictionary<int, global::BossSeasionReward>> _one in one)
					{
						ProtoWriter.WriteFieldHeader(64, WireType.String, dest);
						_token_one = ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, Dictionary<int, global::BossSeasionReward>> one = instance.BossIntergralReward; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, Dictionary<int, global::BossSeasionReward>> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			if (instance.BossAssignRankReward != null) /* global::BossSeasionReward */
            {
                /* global::BossSeasionReward */
                ProtoWriter.WriteFieldHeader(66, WireType.String, dest);
                /* global::BossSeasionReward */
                global::ProtoBuf.SubItemToken token60 = ProtoWriter.StartSubItem(instance.BossAssignRankReward, dest);
				Write(instance.BossAssignRankReward, dest);
			    ProtoWriter.EndSubItem(token60, dest);
			}
			{
				System.Collections.Generic.Dictionary<int, int> one = instance.qq; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, int> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, int> one = instance.CardUnlock; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, int> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{ // LineupEffect
				System.Collections.Generic.Dictionary<int, LineupEffectInfo> _input = instance.LineupEffect;
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, LineupEffectInfo> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(69, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			{ // LineupEffectCard
				System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> _input = instance.LineupEffectCard;
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, int>> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			if (((int)instance.CardSkillMaxLevel) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(71, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.CardSkillMaxLevel, dest);
			}
			if (((int)instance.Notice) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(72, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.Notice, dest);
			}
			if (((int)instance.OpenXunLianLevel) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(73, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.OpenXunLianLevel, dest);
			}
			if (instance.Version != null)
			{
				ProtoWriter.WriteFieldHeader(99, WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString((instance.Version), dest);
			}
			{ // AllMapInfo
				System.Collections.Generic.Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>> _input = instance.AllMapInfo;
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, string> one = instance.CardID2ImageName; if (one != null)
				{
					SubItemToken _token_one;
					foreach (KeyValuePair<int, string> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, int> one = instance.LiuHunDanShuLiang; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, int> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, string> one = instance.DownloadUrls; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, string> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{ // JinengShengjiGailv
				System.Collections.Generic.Dictionary<int, int> _input = instance.JinengShengjiGailv; 
				if (_input != null)
				{
					global::ProtoBuf.SubItemToken _st_;
					foreach (global::System.Collections.Generic.KeyValuePair<int, int> item in _input)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(105, global::ProtoBuf.WireType.String, dest);
						_st_ = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(item, dest); //注意和单个的区别
						ProtoBuf.ProtoWriter.EndSubItem(_st_, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, StreakBuffItem> one = instance.StreakBuff; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, StreakBuffItem> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(106, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, VipInfo> one = instance.VipInfoList; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (global::System.Collections.Generic.KeyValuePair<int, VipInfo> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(107, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, BossDayReward> one = instance.BossDayRankReward; if (one != null)
				{
					SubItemToken _token_one;
					foreach (KeyValuePair<int, BossDayReward> _one in one)
					{
						ProtoWriter.WriteFieldHeader(108, WireType.String, dest);
						_token_one = ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, NoviceInfo> one = instance.TaskNovice; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (KeyValuePair<int, NoviceInfo> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(200, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			if (instance.Fuben != null)
            {
                ProtoWriter.WriteFieldHeader(201, WireType.String, dest);
                global::ProtoBuf.SubItemToken token72 = ProtoWriter.StartSubItem(instance.Fuben, dest);
				Write(instance.Fuben, dest);
			    ProtoWriter.EndSubItem(token72, dest);
			}
			if (((int)instance.PerfectCrossRecovery) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(202, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.PerfectCrossRecovery, dest);
			}
			if (((int)instance.TaskMaxNum) != 0) /* int */
		    {
		        /* int */
		        ProtoWriter.WriteFieldHeader(203, WireType.Variant, dest);
		        /* int */
		        ProtoWriter.WriteInt32(instance.TaskMaxNum, dest);
		    }
			{
				System.Collections.Generic.Dictionary<int, NoviceGift> one = instance.NovicePacks; if (one != null)
                {
                    SubItemToken _token_one;
                    foreach (KeyValuePair<int, NoviceGift> _one in one)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(204, global::ProtoBuf.WireType.String, dest);
                        _token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(_one, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
                    }
                }
            }
			{
				System.Collections.Generic.Dictionary<int, string> one = instance.NoticeTips; if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, string> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(205, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			if (((int)instance.BossGroupLevel) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(206, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.BossGroupLevel, dest);
			}
			if (instance.XunlianDazheInfo != null)
            {
                ProtoWriter.WriteFieldHeader(300, WireType.String, dest);
                global::ProtoBuf.SubItemToken token72 = ProtoWriter.StartSubItem(instance.XunlianDazheInfo, dest);
				Write(instance.XunlianDazheInfo, dest);
			    ProtoWriter.EndSubItem(token72, dest);
			}
			{
				System.Collections.Generic.Dictionary<string, string> one = instance.ZhaomuDesc; if (one != null)
				{
					SubItemToken _token_one;
					foreach (KeyValuePair<string, string> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(301, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			{
				System.Collections.Generic.Dictionary<int, TipInfo> one = instance.TipInfoList;if (one != null)
				{
					SubItemToken _token_one;
					foreach (global::System.Collections.Generic.KeyValuePair<int, TipInfo> _one in one)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(302, global::ProtoBuf.WireType.String, dest);
						_token_one = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
						Write(_one, dest);
						ProtoBuf.ProtoWriter.EndSubItem(_token_one, dest);
					}
				}
			}
			if(instance.TaofaHuifuMax != 0)
			{
				ProtoWriter.WriteFieldHeader(303, WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((instance.TaofaHuifuMax), dest);
			}
			if(instance.TiaozhanHuifuMax != 0)
			{
				ProtoWriter.WriteFieldHeader(304, WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((instance.TiaozhanHuifuMax), dest);
			}
			if (((int)instance.FightNumReply) != 0) /* int */
            {
                /* int */
                ProtoWriter.WriteFieldHeader(307, WireType.Variant, dest);
                /* int */
                ProtoWriter.WriteInt32(instance.FightNumReply, dest);
            }
			if (((int)instance.OpenChibizhizhan) != 0) /* int */
			{
			    /* int */
			    ProtoWriter.WriteFieldHeader(400, WireType.Variant, dest);
			    /* int */
			    ProtoWriter.WriteInt32(instance.OpenChibizhizhan, dest);
			}
		}
	}
#endif
