/*
 * Serializes and deserializes game data records with protobuf-net, choosing the code path by an
 * integer key. GetKeyImpl turns a CLR type into its position in knownTypes, and Serialize and
 * Deserialize switch on that position to call a type-specific Write or Read overload. Record
 * writers emit each non-default member as a numbered field. A dictionary entry is written as a
 * two-field message whose value is a nested, length-delimited sub-item. Readers loop over field
 * headers until the current message ends, merging into an instance that is passed in or creating
 * one on first use, and struct keys on the read side go through numbered helpers that turn a null
 * boxed value into the type's default.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyGameInfoSerializer : TypeModel
{
    /// <summary>
    /// Lookup table for GetKeyImpl: a type's index here is the key that Serialize and Deserialize
    /// switch on, so the order of entries must match their case labels. For example, TalentOrgInfo
    /// must sit at index 84 and NoviceCondition at 86. Reordering or inserting entries shifts every
    /// later key.
    /// </summary>
    private readonly Type[] knownTypes;

    /// <summary>
    /// Reads one bare varint with no field header of its own and maps wire numbers 0 to 3 onto the
    /// four SiteTyep members in that order. Any other number, such as 4 or -1, goes to
    /// ThrowEnumException.
    /// </summary>
    private static SiteTyep Read(SiteTyep value, ProtoReader source)
    {
        // Gives result a definite value on every path, including the default branch, which calls
        // ThrowEnumException instead of assigning.
        SiteTyep result = default(SiteTyep);
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 0: result = SiteTyep.SiteTyep_ZhenYing; break;
            case 1: result = SiteTyep.SiteTyep_Talent; break;
            case 2: result = SiteTyep.SiteTyep_Skill; break;
            case 3: result = SiteTyep.SiteTyep_Combat; break;
            default: source.ThrowEnumException(typeof(SiteTyep), wireValue); break;
        }
        return result;
    }

    /// <summary>
    /// Emits its own header as field 1 with varint wire type, then the value. Only
    /// SITE_TARGET_TALENT has a wire number, 0; any other TargetTyep value is passed to
    /// ThrowEnumException after the header has already been written.
    /// </summary>
    private static void Write(TargetTyep obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj)
        {
            case TargetTyep.SITE_TARGET_TALENT: ProtoWriter.WriteInt32(0, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, obj); break;
        }
    }

    /// <summary>
    /// Reads one varint at the current position. 0 becomes SITE_TARGET_TALENT, and any other number
    /// is rejected through ThrowEnumException.
    /// </summary>
    private static TargetTyep Read(TargetTyep value, ProtoReader source)
    {
        TargetTyep result = default(TargetTyep);
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 0: result = TargetTyep.SITE_TARGET_TALENT; break;
            default: source.ThrowEnumException(typeof(TargetTyep), wireValue); break;
        }
        return result;
    }

    /// <summary>
    /// Encodes one dictionary entry as a small message. The key is field 1 as a varint and is
    /// written even when it is 0. The value is field 2 and is written only when it is not null, so
    /// the entry (3, null) produces just the key field.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, NoviceReward> item, ProtoWriter destination)
    {
        int keyTmp = item.Key;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, destination);
        ProtoWriter.WriteInt32(keyTmp, destination);
        NoviceReward valueTmp = item.Value;
        if (valueTmp != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, destination);
            // StartSubItem and EndSubItem bracket the nested write so the writer can emit a length
            // prefix for the field 2 payload. The token must reach the matching EndSubItem after
            // Write(NoviceReward) returns, or the enclosing message is left open.
            SubItemToken token = ProtoWriter.StartSubItem(valueTmp, destination);
            Write(valueTmp, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
    }

    /// <summary>
    /// Rebuilds the entry from whichever fields appear, starting from the incoming pair so that an
    /// absent field keeps its old key or value. A default pair starts as key 0 with a null value.
    /// KeyValuePair cannot be changed in place, so a new pair is built after the loop.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, NoviceReward> Read(System.Collections.Generic.KeyValuePair<int, NoviceReward> item, ProtoReader source)
    {
        System.Collections.Generic.KeyValuePair<int, NoviceReward> result;
        int key = item.Key;
        NoviceReward value = item.Value;
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or input, which ends the
        // loop. If field 1 appears twice, the later key overwrites the earlier one.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: key = source.ReadInt32(); break;
                // Field 2 is read within its own sub-item scope. The current value is passed in so
                // that Read(NoviceReward) merges into it, or creates a new instance when it is
                // null, and the result replaces the value only when it is not null.
                case 2: { NoviceReward defaultValue = value; SubItemToken token = ProtoReader.StartSubItem(source); NoviceReward newValue = Read(defaultValue, source); ProtoReader.EndSubItem(token, source); if (newValue != null) { value = newValue; }; } break;
                // Unknown field numbers are skipped rather than rejected, so entries carrying
                // extra fields still read.
                default: source.SkipField(); break;
            }
        }
        result = new System.Collections.Generic.KeyValuePair<int, NoviceReward>(key, value);
        return result;
    }

    /// <summary>
    /// Uses the same entry layout as the NoviceReward pair: the key is always written as field 1,
    /// and the value is written as nested field 2 only when it is not null.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, NoviceCondition> item, ProtoWriter destination)
    {
        int keyTmp = item.Key;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, destination);
        ProtoWriter.WriteInt32(keyTmp, destination);
        NoviceCondition valueTmp = item.Value;
        if (valueTmp != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, destination);
            SubItemToken token = ProtoWriter.StartSubItem(valueTmp, destination);
            Write(valueTmp, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
    }

    /// <summary>
    /// Mirrors the NoviceReward pair reader. It starts from the incoming key and value, merges
    /// field 2 through Read(NoviceCondition), skips other fields and returns a new pair.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, NoviceCondition> Read(System.Collections.Generic.KeyValuePair<int, NoviceCondition> item, ProtoReader source)
    {
        System.Collections.Generic.KeyValuePair<int, NoviceCondition> result;
        int key = item.Key;
        NoviceCondition value = item.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: key = source.ReadInt32(); break;
                // The token from StartSubItem limits the nested read to the declared length of
                // field 2, and EndSubItem has to follow to move the reader past that payload
                // before the next header is read.
                case 2: { NoviceCondition defaultValue = value; SubItemToken token = ProtoReader.StartSubItem(source); NoviceCondition newValue = Read(defaultValue, source); ProtoReader.EndSubItem(token, source); if (newValue != null) { value = newValue; }; } break;
                default: source.SkipField(); break;
            }
        }
        result = new System.Collections.Generic.KeyValuePair<int, NoviceCondition>(key, value);
        return result;
    }

    /// <summary>
    /// Writes the ten members as fields 1 to 10 in field-number order and omits each one that
    /// equals zero. A reader merging into an existing object keeps that member's current value, so
    /// if the target already has NGold = 50, a serialized NGold of 0 leaves it at 50.
    /// </summary>
    private static void Write(TalentOrgInfo obj, ProtoWriter dest)
    {
        // Requires the exact type: a subclass instance is rejected through ThrowUnexpectedSubtype,
        // since only the members declared on TalentOrgInfo are written below.
        if (obj.GetType() != typeof(TalentOrgInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TalentOrgInfo), obj.GetType());
        }
        float Value = obj.Value;
        // Value is written as a 4-byte Fixed32 float rather than a varint. 0f and -0f compare
        // equal here, so both are omitted, while NaN compares unequal to zero and is written.
        if (Value != 0f)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(Value, dest);
        }
        int NLevel = obj.NLevel;
        if (NLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NLevel, dest);
        }
        int NExploit = obj.NExploit;
        if (NExploit != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NExploit, dest);
        }
        int NCond1 = obj.NCond1;
        if (NCond1 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NCond1, dest);
        }
        int NCond1Lv = obj.NCond1Lv;
        if (NCond1Lv != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NCond1Lv, dest);
        }
        int NCond2 = obj.NCond2;
        if (NCond2 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NCond2, dest);
        }
        int NCond2Lv = obj.NCond2Lv;
        if (NCond2Lv != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NCond2Lv, dest);
        }
        int NGold = obj.NGold;
        if (NGold != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NGold, dest);
        }
        int NItem = obj.NItem;
        if (NItem != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NItem, dest);
        }
        int NRank = obj.NRank;
        if (NRank != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(NRank, dest);
        }
    }

    /// <summary>
    /// Applies each field it finds to obj, creating a TalentOrgInfo at the first field when null
    /// was passed in. Members with no field in the data keep their current values, and a later
    /// duplicate field overwrites an earlier one.
    /// </summary>
    private static TalentOrgInfo Read(TalentOrgInfo obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Every case repeats the null check because any field may arrive first. NoteObject
                // registers the new instance with the reader right after it is constructed.
                case 1: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.Value = source.ReadSingle(); break;
                case 2: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NLevel = source.ReadInt32(); break;
                case 3: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NExploit = source.ReadInt32(); break;
                case 4: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NCond1 = source.ReadInt32(); break;
                case 5: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NCond1Lv = source.ReadInt32(); break;
                case 6: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NCond2 = source.ReadInt32(); break;
                case 7: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NCond2Lv = source.ReadInt32(); break;
                case 8: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NGold = source.ReadInt32(); break;
                case 9: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NItem = source.ReadInt32(); break;
                case 10: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } obj.NRank = source.ReadInt32(); break;
                // Unknown fields still force creation before SkipField, so a message that holds
                // only unrecognised fields yields an object rather than null.
                default: if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        // An empty message never enters the loop body, so this guarantees a non-null result. For
        // example, a zero-length payload read with obj null returns a fresh TalentOrgInfo with
        // constructor defaults.
        if (obj == null) { obj = new TalentOrgInfo(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes CardID and ShowType as varint fields 1 and 5 when they are non-zero, and Attack,
    /// Defense and HP as string fields 2 to 4 when they are not null. An empty string is still
    /// written, because only null is skipped.
    /// </summary>
    private static void Write(NoviceReward obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NoviceReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NoviceReward), obj.GetType());
        }
        int CardID = obj.CardID;
        if (CardID != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(CardID, dest);
        }
        string Attack = obj.Attack;
        if (Attack != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(Attack, dest);
        }
        string Defense = obj.Defense;
        if (Defense != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(Defense, dest);
        }
        string HP = obj.HP;
        if (HP != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(HP, dest);
        }
        int showType = obj.ShowType;
        if (showType != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(showType, dest);
        }
    }

    /// <summary>
    /// Uses the same create-on-first-field and merge pattern as the TalentOrgInfo reader, with
    /// fields 2 to 4 read as strings. It never returns null, which the pair reader above relies on
    /// when it replaces an entry's value.
    /// </summary>
    private static NoviceReward Read(NoviceReward obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new NoviceReward(); ProtoReader.NoteObject(obj, source); } obj.CardID = source.ReadInt32(); break;
                // A null result from ReadString leaves Attack unchanged instead of clearing it.
                // Fields 3 and 4 handle Defense and HP the same way.
                case 2: if (obj == null) { obj = new NoviceReward(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Attack = newValue; }; } break;
                case 3: if (obj == null) { obj = new NoviceReward(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Defense = newValue; }; } break;
                case 4: if (obj == null) { obj = new NoviceReward(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.HP = newValue; }; } break;
                case 5: if (obj == null) { obj = new NoviceReward(); ProtoReader.NoteObject(obj, source); } obj.ShowType = source.ReadInt32(); break;
                default: if (obj == null) { obj = new NoviceReward(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new NoviceReward(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes Name as string field 1 when it is not null, and Type and Params as varint fields 2
    /// and 3 when they are non-zero. The same exact-type check as the other record writers runs
    /// first.
    /// </summary>
    private static void Write(NoviceCondition obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NoviceCondition))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NoviceCondition), obj.GetType());
        }
        string Name = obj.Name;
        if (Name != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(Name, dest);
        }
        int Type = obj.Type;
        if (Type != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Type, dest);
        }
        int Params = obj.Params;
        if (Params != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Params, dest);
        }
    }

    /// <summary>
    /// Reads fields 1 to 3 into obj and creates the object at the first field it sees. Name keeps
    /// its current value when ReadString yields null, unrecognised field numbers are skipped, and
    /// an empty message still returns a new instance.
    /// </summary>
    private static NoviceCondition Read(NoviceCondition obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new NoviceCondition(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Name = newValue; }; } break;
                case 2: if (obj == null) { obj = new NoviceCondition(); ProtoReader.NoteObject(obj, source); } obj.Type = source.ReadInt32(); break;
                case 3: if (obj == null) { obj = new NoviceCondition(); ProtoReader.NoteObject(obj, source); } obj.Params = source.ReadInt32(); break;
                default: if (obj == null) { obj = new NoviceCondition(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new NoviceCondition(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Returns the type's index in knownTypes, matched by exact Type equality, so a subclass or a
    /// constructed generic type that is not listed gets -1.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        return System.Array.IndexOf(knownTypes, type);
    }

    /// <summary>
    /// Passes value to the Write overload for the type at index key in knownTypes. Boxed
    /// KeyValuePair and enum values are unboxed by the cast, which throws InvalidCastException when
    /// value is not that exact type. A key with no case, including -1, writes nothing.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        switch (key)
        {
            case 0: Write((GameInfo)value, dest); break;
            case 1: Write((System.Collections.Generic.KeyValuePair<int, UserLevelExpMax_t>)value, dest); break;
            case 2: Write((System.Collections.Generic.KeyValuePair<int, OneStageInfo>)value, dest); break;
            case 3: Write((System.Collections.Generic.KeyValuePair<int, OneTreasureScrap>)value, dest); break;
            case 4: Write((System.Collections.Generic.KeyValuePair<int, OneBoss>)value, dest); break;
            case 5: Write((System.Collections.Generic.KeyValuePair<int, OneSkillInfo>)value, dest); break;
            case 6: Write((System.Collections.Generic.KeyValuePair<int, CardOrgAttr>)value, dest); break;
            case 7: Write((System.Collections.Generic.KeyValuePair<int, EquipOrgAttr>)value, dest); break;
            case 8: Write((System.Collections.Generic.KeyValuePair<int, BigCrossing>)value, dest); break;
            case 9: Write((System.Collections.Generic.KeyValuePair<int, OneAreaInfo>)value, dest); break;
            case 10: Write((System.Collections.Generic.KeyValuePair<int, OneAreaCityInfo>)value, dest); break;
            case 11: Write((System.Collections.Generic.KeyValuePair<int, OneItemInfo>)value, dest); break;
            case 12: Write((System.Collections.Generic.KeyValuePair<int, CardArmInfo>)value, dest); break;
            case 13: Write((System.Collections.Generic.KeyValuePair<int, PhotoInfo_m>)value, dest); break;
            case 14: Write((System.Collections.Generic.KeyValuePair<int, activity>)value, dest); break;
            case 15: Write((System.Collections.Generic.KeyValuePair<int, bagReward>)value, dest); break;
            case 16: Write((System.Collections.Generic.KeyValuePair<int, int>)value, dest); break;
            case 17: Write((System.Collections.Generic.KeyValuePair<int, TalentType>)value, dest); break;
            case 18: Write((System.Collections.Generic.KeyValuePair<int, TalentInfo_M>)value, dest); break;
            case 19: Write((System.Collections.Generic.KeyValuePair<int, BattleAward>)value, dest); break;
            case 20: Write((System.Collections.Generic.KeyValuePair<int, FightCityReward>)value, dest); break;
            case 21: Write((System.Collections.Generic.KeyValuePair<int, SkillUpgradedataInfo>)value, dest); break;
            case 22: Write((System.Collections.Generic.KeyValuePair<int, ToastBuffItem>)value, dest); break;
            case 23: Write((System.Collections.Generic.KeyValuePair<int, cTask>)value, dest); break;
            // Plain record types such as OneBossSeason and BossSeasionReward sit among the pair
            // keys, so keys are not grouped by kind; only the knownTypes order decides them.
            case 24: Write((OneBossSeason)value, dest); break;
            case 25: Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, BossSeasionReward>>)value, dest); break;
            case 26: Write((BossSeasionReward)value, dest); break;
            case 27: Write((System.Collections.Generic.KeyValuePair<int, LineupEffectInfo>)value, dest); break;
            case 28: Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, int>>)value, dest); break;
            case 29: Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, OneStageInfo>>>)value, dest); break;
            case 30: Write((System.Collections.Generic.KeyValuePair<int, string>)value, dest); break;
            case 31: Write((System.Collections.Generic.KeyValuePair<int, StreakBuffItem>)value, dest); break;
            case 32: Write((System.Collections.Generic.KeyValuePair<int, VipInfo>)value, dest); break;
            case 33: Write((System.Collections.Generic.KeyValuePair<int, BossDayReward>)value, dest); break;
            case 34: Write((System.Collections.Generic.KeyValuePair<int, NoviceInfo>)value, dest); break;
            case 35: Write((JingYingData)value, dest); break;
            case 36: Write((System.Collections.Generic.KeyValuePair<int, NoviceGift>)value, dest); break;
            case 37: Write((XunlianDazheInfo)value, dest); break;
            case 38: Write((System.Collections.Generic.KeyValuePair<string, string>)value, dest); break;
            case 39: Write((System.Collections.Generic.KeyValuePair<int, TipInfo>)value, dest); break;
            case 40: Write((UserLevelExpMax_t)value, dest); break;
            case 41: Write((OneStageInfo)value, dest); break;
            case 42: Write((OneTreasureScrap)value, dest); break;
            case 43: Write((OneBoss)value, dest); break;
            case 44: Write((OneSkillInfo)value, dest); break;
            case 45: Write((CardOrgAttr)value, dest); break;
            case 46: Write((EquipOrgAttr)value, dest); break;
            case 47: Write((BigCrossing)value, dest); break;
            case 48: Write((OneAreaInfo)value, dest); break;
            case 49: Write((OneAreaCityInfo)value, dest); break;
            case 50: Write((OneItemInfo)value, dest); break;
            case 51: Write((CardArmInfo)value, dest); break;
            case 52: Write((PhotoInfo_m)value, dest); break;
            case 53: Write((activity)value, dest); break;
            case 54: Write((bagReward)value, dest); break;
            case 55: Write((TalentType)value, dest); break;
            case 56: Write((TalentInfo_M)value, dest); break;
            case 57: Write((BattleAward)value, dest); break;
            case 58: Write((FightCityReward)value, dest); break;
            case 59: Write((SkillUpgradedataInfo)value, dest); break;
            case 60: Write((ToastBuffItem)value, dest); break;
            case 61: Write((cTask)value, dest); break;
            case 62: Write((BossRankButtonInfo)value, dest); break;
            case 63: Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, float>>)value, dest); break;
            case 64: Write((System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.Dictionary<int, int>>)value, dest); break;
            case 65: Write((System.Collections.Generic.KeyValuePair<int, BossSeasionReward>)value, dest); break;
            case 66: Write((LineupEffectInfo)value, dest); break;
            case 67: Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, OneStageInfo>>)value, dest); break;
            case 68: Write((StreakBuffItem)value, dest); break;
            case 69: Write((VipInfo)value, dest); break;
            case 70: Write((BossDayReward)value, dest); break;
            case 71: Write((NoviceInfo)value, dest); break;
            case 72: Write((NoviceGift)value, dest); break;
            case 73: Write((TipInfo)value, dest); break;
            case 74: Write((ZhenYingType)value, dest); break;
            case 75: Write((ItemType)value, dest); break;
            case 76: Write((CardArmType)value, dest); break;
            case 77: Write((System.Collections.Generic.KeyValuePair<int, TalentOrgInfo>)value, dest); break;
            case 78: Write((System.Collections.Generic.KeyValuePair<int, float>)value, dest); break;
            case 79: Write((LineupEffectTyep)value, dest); break;
            case 80: Write((SiteTyep)value, dest); break;
            case 81: Write((TargetTyep)value, dest); break;
            // Keys 81 to 86 reach the TargetTyep, pair and record writers defined above, in the
            // same order as their knownTypes entries.
            case 82: Write((System.Collections.Generic.KeyValuePair<int, NoviceReward>)value, dest); break;
            case 83: Write((System.Collections.Generic.KeyValuePair<int, NoviceCondition>)value, dest); break;
            case 84: Write((TalentOrgInfo)value, dest); break;
            case 85: Write((NoviceReward)value, dest); break;
            case 86: Write((NoviceCondition)value, dest); break;
            default: break;
        }
    }

    /// <summary>
    /// Passes key to the matching reader and returns its result boxed as object, with value being
    /// the instance to merge into or null. Class keys are cast directly, since casting null to a
    /// class yields null. Struct and enum keys go through the numbered helpers, because unboxing
    /// null would throw NullReferenceException. An unknown key returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        switch (key)
        {
            case 0: return Read((GameInfo)value, source);
            case 1: return _1(value, source);
            case 2: return _2(value, source);
            case 3: return _3(value, source);
            case 4: return _4(value, source);
            case 5: return _5(value, source);
            case 6: return _6(value, source);
            case 7: return _7(value, source);
            case 8: return _8(value, source);
            case 9: return _9(value, source);
            case 10: return _10(value, source);
            case 11: return _11(value, source);
            case 12: return _12(value, source);
            case 13: return _13(value, source);
            case 14: return _14(value, source);
            case 15: return _15(value, source);
            case 16: return _16(value, source);
            case 17: return _17(value, source);
            case 18: return _18(value, source);
            case 19: return _19(value, source);
            case 20: return _20(value, source);
            case 21: return _21(value, source);
            case 22: return _22(value, source);
            case 23: return _23(value, source);
            case 24: return Read((OneBossSeason)value, source);
            case 25: return _25(value, source);
            case 26: return Read((BossSeasionReward)value, source);
            case 27: return _27(value, source);
            case 28: return _28(value, source);
            case 29: return _29(value, source);
            case 30: return _30(value, source);
            case 31: return _31(value, source);
            case 32: return _32(value, source);
            case 33: return _33(value, source);
            case 34: return _34(value, source);
            case 35: return Read((JingYingData)value, source);
            case 36: return _36(value, source);
            case 37: return Read((XunlianDazheInfo)value, source);
            case 38: return _38(value, source);
            case 39: return _39(value, source);
            case 40: return Read((UserLevelExpMax_t)value, source);
            case 41: return Read((OneStageInfo)value, source);
            case 42: return Read((OneTreasureScrap)value, source);
            case 43: return Read((OneBoss)value, source);
            case 44: return Read((OneSkillInfo)value, source);
            case 45: return Read((CardOrgAttr)value, source);
            case 46: return Read((EquipOrgAttr)value, source);
            case 47: return Read((BigCrossing)value, source);
            case 48: return Read((OneAreaInfo)value, source);
            case 49: return Read((OneAreaCityInfo)value, source);
            case 50: return Read((OneItemInfo)value, source);
            case 51: return Read((CardArmInfo)value, source);
            case 52: return Read((PhotoInfo_m)value, source);
            case 53: return Read((activity)value, source);
            case 54: return Read((bagReward)value, source);
            case 55: return Read((TalentType)value, source);
            case 56: return Read((TalentInfo_M)value, source);
            case 57: return Read((BattleAward)value, source);
            case 58: return Read((FightCityReward)value, source);
            case 59: return Read((SkillUpgradedataInfo)value, source);
            case 60: return Read((ToastBuffItem)value, source);
            case 61: return Read((cTask)value, source);
            case 62: return Read((BossRankButtonInfo)value, source);
            case 63: return _63(value, source);
            case 64: return _64(value, source);
            case 65: return _65(value, source);
            case 66: return Read((LineupEffectInfo)value, source);
            case 67: return _67(value, source);
            case 68: return Read((StreakBuffItem)value, source);
            case 69: return Read((VipInfo)value, source);
            case 70: return Read((BossDayReward)value, source);
            case 71: return Read((NoviceInfo)value, source);
            case 72: return Read((NoviceGift)value, source);
            case 73: return Read((TipInfo)value, source);
            case 74: return _74(value, source);
            case 75: return _75(value, source);
            case 76: return _76(value, source);
            case 77: return _77(value, source);
            case 78: return _78(value, source);
            case 79: return _79(value, source);
            case 80: return _80(value, source);
            case 81: return _81(value, source);
            case 82: return _82(value, source);
            case 83: return _83(value, source);
            // Keys 84 to 86 pass value through a plain cast, so a null value reaches the reader as
            // null and the reader creates the instance itself.
            case 84: return Read((TalentOrgInfo)value, source);
            case 85: return Read((NoviceReward)value, source);
            case 86: return Read((NoviceCondition)value, source);
            default: return null;
        }
    }

    /// <summary>
    /// Unboxes value into a KeyValuePair when it is present, and otherwise starts from
    /// default(KeyValuePair), which has key 0 and a null value. The pair that Read returns is boxed
    /// again on return.
    /// </summary>
    internal static object _1(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, UserLevelExpMax_t>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, UserLevelExpMax_t>), source); }
    }

    /// <summary>
    /// Handles OneStageInfo entries with the same null-to-default rule as _1.
    /// </summary>
    internal static object _2(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, OneStageInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, OneStageInfo>), source); }
    }

    /// <summary>
    /// Handles OneTreasureScrap entries. A non-null value of any other boxed type fails at the
    /// unboxing cast.
    /// </summary>
    internal static object _3(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, OneTreasureScrap>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, OneTreasureScrap>), source); }
    }

    /// <summary>
    /// Handles OneBoss entries. The key starts at 0 when value is null and stays 0 unless field 1
    /// is present.
    /// </summary>
    internal static object _4(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, OneBoss>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, OneBoss>), source); }
    }

    /// <summary>
    /// Handles OneSkillInfo entries. Read then merges field 2 into the entry's existing value, if
    /// there is one.
    /// </summary>
    internal static object _5(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, OneSkillInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, OneSkillInfo>), source); }
    }

    /// <summary>
    /// Handles CardOrgAttr entries with the same unbox-or-default step before reading.
    /// </summary>
    internal static object _6(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, CardOrgAttr>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, CardOrgAttr>), source); }
    }

    /// <summary>
    /// Handles EquipOrgAttr entries. Like _1 to _6, it differs only in the value type it unboxes
    /// and passes to Read.
    /// </summary>
    internal static object _7(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, EquipOrgAttr>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, EquipOrgAttr>), source); }
    }
}
