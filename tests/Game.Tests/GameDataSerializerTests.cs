/*
 * Round-trips GameInfo through MyGameInfoSerializer. It checks that plain fields, dictionaries,
 * nested dictionaries, enums, floats and strings come back equal. It also checks that an enum
 * value with no wire number is refused when written, with protobuf-net's ProtoException.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

public class GameDataSerializerTests
{
    // Written and read back as SerializeGameData.serialize/deserialize do it.
    static GameInfo RoundTrip(GameInfo info)
    {
        // After writing, the stream sits at its end. A fresh stream over ToArray starts reading at
        // byte 0 and holds exactly the written bytes.
        MemoryStream memStream = new MemoryStream();
        MyGameInfoSerializer serializer = new MyGameInfoSerializer();
        serializer.Serialize(memStream, info);
        memStream = new MemoryStream(memStream.ToArray());
        // The result is cast with as, so a read that returns another type gives null and the
        // asserts fail on it.
        return serializer.Deserialize(memStream, null, typeof(GameInfo)) as GameInfo;
    }

    [Fact]
    public void GameInfoTablesComeBackEqual()
    {
        GameInfo info = new GameInfo();
        info.Version = "1.0.3";
        info.EnergyReply = 300;
        // Each card sets only some of its fields; the rest travel with their default values.
        info.CardAllInfo = new Dictionary<int, CardOrgAttr> {
            { 1001, new CardOrgAttr { ID = 1001, Name = "GuanYu", Grade = 5, AttackAll = 820, ZhengYing = ZhenYingType.shu } },
            { 1002, new CardOrgAttr { ID = 1002, Name = "CaoCao", Grade = 6, HPAll = 1500, ZhengYing = ZhenYingType.wei } },
        };
        // VipInfoList is indexed, not assigned, so a new GameInfo must already hold that
        // dictionary.
        info.VipInfoList[1] = new VipInfo { Level = 1, Rmb = 10, HorseSpeed = 1.5f, Bonus = "1.1" };
        info.VipInfoList[2] = new VipInfo { Level = 2, Rmb = 50, TiaozhanCdTimeAddend = 0.25f };
        info.DailyTask = new Dictionary<int, cTask> { { 7, new cTask { Name = "Win", Number = 3, RewardID = 11, Type = 2 } } };
        info.LineupEffect = new Dictionary<int, LineupEffectInfo> {
            { 3, new LineupEffectInfo { ID = 3, Type = LineupEffectTyep.ShuXing, Site = SiteTyep.Hou, Num = 2, ATN = 40, Name = "Rear" } },
        };
        // AdditionCard nests one dictionary in another: card 1001 maps key 1 to 0.5.
        info.BossSeasonData = new OneBossSeason { Season = 4, Rank1 = new BossRankButtonInfo { Season = 4, Type = 1, Time = 60 },
            AdditionCard = new Dictionary<int, Dictionary<int, float>> { { 1001, new Dictionary<int, float> { { 1, 0.5f } } } } };

        GameInfo back = RoundTrip(info);

        Assert.Equal("1.0.3", back.Version);
        Assert.Equal(300, back.EnergyReply);
        Assert.Equal(2, back.CardAllInfo.Count);
        Assert.Equal("GuanYu", back.CardAllInfo[1001].Name);
        Assert.Equal(820, back.CardAllInfo[1001].AttackAll);
        Assert.Equal(ZhenYingType.shu, back.CardAllInfo[1001].ZhengYing);
        Assert.Equal(ZhenYingType.wei, back.CardAllInfo[1002].ZhengYing);
        Assert.Equal(1500, back.CardAllInfo[1002].HPAll);
        // Sequence equality also checks order, so the keys must come back as 1, then 2.
        Assert.Equal(new[] { 1, 2 }, back.VipInfoList.Keys);
        Assert.Equal(1.5f, back.VipInfoList[1].HorseSpeed);
        Assert.Equal("1.1", back.VipInfoList[1].Bonus);
        Assert.Equal(0.25f, back.VipInfoList[2].TiaozhanCdTimeAddend);
        Assert.Equal(50, back.VipInfoList[2].Rmb);
        Assert.Equal("Win", back.DailyTask[7].Name);
        Assert.Equal(11, back.DailyTask[7].RewardID);
        Assert.Equal(LineupEffectTyep.ShuXing, back.LineupEffect[3].Type);
        Assert.Equal(SiteTyep.Hou, back.LineupEffect[3].Site);
        Assert.Equal(40, back.LineupEffect[3].ATN);
        Assert.Equal(60, back.BossSeasonData.Rank1.Time);
        Assert.Equal(0.5f, back.BossSeasonData.AdditionCard[1001][1]);
    }

    [Fact]
    public void EnumValueWithoutWireNumberIsRefused()
    {
        GameInfo info = new GameInfo();
        // Value 9 has no wire number in ZhenYingType's mapping, so Serialize itself throws and
        // nothing is read back.
        info.CardAllInfo = new Dictionary<int, CardOrgAttr> { { 1, new CardOrgAttr { ID = 1, ZhengYing = (ZhenYingType)9 } } };
        Assert.Throws<ProtoBuf.ProtoException>(() => new MyGameInfoSerializer().Serialize(new MemoryStream(), info));
    }
}
