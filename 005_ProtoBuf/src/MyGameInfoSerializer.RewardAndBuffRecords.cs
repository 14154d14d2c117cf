/*
 * Converts game records (talents, awards, city rewards, skill upgrade rows, buffs, tasks, rank
 * buttons, lineup effects and VIP rows) and several dictionary entry shapes to and from the
 * protobuf wire format by hand, one field number at a time. Each Write overload first rejects any
 * runtime type other than the exact one, then emits only the members that differ from zero or
 * null, and nests child objects and dictionary entries as length-delimited sub-items. Each Read
 * overload loops over field headers, creates its target on the first field it sees, and skips
 * numbers it does not know. Map data travels as repeated entry messages with the key under field 1
 * and the value under field 2, always inside a StartSubItem/EndSubItem pair that must stay
 * balanced. The object-typed _N helpers unbox their argument, or use the type's default when given
 * null, and forward to the matching typed Read overload.
 */
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// The Read/Write routines and _N helpers that the key switches call and no other part held, in
/// the same layout as the other parts (fields from the [ProtoMember] numbers of 003_part).
/// </summary>
public sealed partial class MyGameInfoSerializer : TypeModel
{
    /// <summary>
    /// Rebuilds a TalentType from the current message, filling obj when one is passed in and
    /// creating it otherwise. Numbers 1 to 10 each set one member; any other number is skipped, so
    /// a message carrying extra fields still reads.
    /// </summary>
    private static TalentType Read(TalentType obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or enclosing sub-item, which ends
        // the loop. Fields are applied in arrival order, so a scalar field that appears twice ends
        // up holding its last value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Every case repeats the same lazy creation so the instance exists before its
                // first member is set; NoteObject hands the new instance to the reader at once,
                // before any of its fields are filled.
                case 1: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32(); break;
                case 2: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } obj.MType = source.ReadInt32(); break;
                case 3: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } obj.Type = source.ReadInt32(); break;
                case 4: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } obj.Propety = source.ReadInt32(); break;
                // The string is assigned only when ReadString returns non-null, so a Name already
                // set on a passed-in obj is otherwise left as it was; an empty string is non-null
                // and does replace it.
                case 5: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Name = newValue; }; } break;
                case 6: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Image = newValue; }; } break;
                case 7: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Descr = newValue; }; } break;
                case 8: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } obj.MaxLevel = source.ReadInt32(); break;
                case 9: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } obj.FType = source.ReadInt32(); break;
                case 10: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } obj.TabType = source.ReadInt32(); break;
                // Unknown numbers are skipped according to their wire type instead of failing, but
                // they still force creation, so a message holding only unknown fields yields a new
                // TalentType, not null.
                default: if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        // Covers an empty message: the loop body never runs, and this line still creates and notes
        // an instance, so this overload never returns null.
        if (obj == null) { obj = new TalentType(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes the TalentInfo dictionary as repeated field 1, one length-delimited entry per pair. A
    /// null dictionary and an empty one both write nothing, so either way the reader leaves
    /// TalentInfo null.
    /// </summary>
    private static void Write(TalentInfo_M obj, ProtoWriter dest)
    {
        // Only the exact type passes; a subclass instance makes ThrowUnexpectedSubtype throw
        // before any byte of this object is written.
        if (obj.GetType() != typeof(TalentInfo_M))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TalentInfo_M), obj.GetType());
        }
        if (obj.TalentInfo != null)
        {
            // Entries go out in the dictionary's enumeration order, each as its own field 1
            // sub-message whose key and value are written by the KeyValuePair<int, TalentOrgInfo>
            // overload.
            foreach (System.Collections.Generic.KeyValuePair<int, TalentOrgInfo> pair in obj.TalentInfo)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // The WireType.String header marks a length-delimited item; StartSubItem opens it
                // and EndSubItem closes it once the pair's bytes are known. The token must be
                // returned to EndSubItem exactly once, after the pair, or the enclosing lengths
                // come out wrong.
                SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                Write(pair, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Reads TalentInfo_M by adding every field 1 entry to TalentInfo. The dictionary is created
    /// only when the first entry arrives, and entries already present on a passed-in obj are kept.
    /// </summary>
    private static TalentInfo_M Read(TalentInfo_M obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // The inner do/while takes a run of adjacent field 1 headers in one pass: each
                // entry is bracketed by StartSubItem/EndSubItem, decoded as a pair and added
                // through ICollection.Add, which throws if the key is already present.
                // TryReadFieldHeader advances only when the next header has the same number.
                // Example: three adjacent entries with keys 1, 2 and 3 are read in one visit here;
                // a fourth entry after some other field re-enters this case and joins the same
                // dictionary.
                case 1: if (obj == null) { obj = new TalentInfo_M(); ProtoReader.NoteObject(obj, source); } if (obj.TalentInfo == null) { obj.TalentInfo = new System.Collections.Generic.Dictionary<int, TalentOrgInfo>(); } { int fieldNumber = source.FieldNumber; do { SubItemToken token = ProtoReader.StartSubItem(source); System.Collections.Generic.KeyValuePair<int, TalentOrgInfo> pair = Read(default(System.Collections.Generic.KeyValuePair<int, TalentOrgInfo>), source); ProtoReader.EndSubItem(token, source); ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, TalentOrgInfo>>)obj.TalentInfo).Add(pair); } while (source.TryReadFieldHeader(fieldNumber)); } break;
                // A message with no field 1 still returns a TalentInfo_M, but its TalentInfo stays
                // null rather than empty.
                default: if (obj == null) { obj = new TalentInfo_M(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new TalentInfo_M(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes the three int members as varints under numbers 1 to 3, leaving out each one that is
    /// zero. Example: ID 5, AwardType 0, Value 3 emits only fields 1 and 3, and the reader then
    /// leaves AwardType as the target already had it.
    /// </summary>
    private static void Write(BattleAward obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(BattleAward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BattleAward), obj.GetType());
        }
        // A Variant header with WriteInt32 sends the value without zigzag encoding, so a negative
        // number takes ten bytes on the wire; zero is the only value that is never sent.
        if (obj.ID != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.ID, dest); }
        if (obj.AwardType != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.AwardType, dest); }
        if (obj.Value != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Value, dest); }
    }

    /// <summary>
    /// Mirrors the writer: 1 sets ID, 2 AwardType, 3 Value, and any field absent from the bytes
    /// leaves that member untouched.
    /// </summary>
    private static BattleAward Read(BattleAward obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new BattleAward(); ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32(); break;
                case 2: if (obj == null) { obj = new BattleAward(); ProtoReader.NoteObject(obj, source); } obj.AwardType = source.ReadInt32(); break;
                case 3: if (obj == null) { obj = new BattleAward(); ProtoReader.NoteObject(obj, source); } obj.Value = source.ReadInt32(); break;
                default: if (obj == null) { obj = new BattleAward(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        // A zero-length award message, which the writer produces when all three members are zero,
        // still comes back as a non-null BattleAward.
        if (obj == null) { obj = new BattleAward(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes ID and the three Add values as varints and Name as a length-prefixed string. A null
    /// Name is left out while an empty one is written, so on reading the first keeps the target's
    /// Name and the second sets it to an empty string.
    /// </summary>
    private static void Write(FightCityReward obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(FightCityReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FightCityReward), obj.GetType());
        }
        if (obj.ID != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.ID, dest); }
        if (obj.Name != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(obj.Name, dest); }
        if (obj.AddATN != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.AddATN, dest); }
        if (obj.AddDEF != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.AddDEF, dest); }
        if (obj.AddAHP != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.AddAHP, dest); }
    }

    /// <summary>
    /// Field numbers match the writer one for one: 1 ID, 2 Name, 3 AddATN, 4 AddDEF, 5 AddAHP.
    /// </summary>
    private static FightCityReward Read(FightCityReward obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new FightCityReward(); ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32(); break;
                case 2: if (obj == null) { obj = new FightCityReward(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Name = newValue; }; } break;
                case 3: if (obj == null) { obj = new FightCityReward(); ProtoReader.NoteObject(obj, source); } obj.AddATN = source.ReadInt32(); break;
                case 4: if (obj == null) { obj = new FightCityReward(); ProtoReader.NoteObject(obj, source); } obj.AddDEF = source.ReadInt32(); break;
                case 5: if (obj == null) { obj = new FightCityReward(); ProtoReader.NoteObject(obj, source); } obj.AddAHP = source.ReadInt32(); break;
                default: if (obj == null) { obj = new FightCityReward(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new FightCityReward(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes one upgrade row as up to four varints, Level, Probably, NeedGold and NeedYuanBao
    /// under 1 to 4. A row with all four at zero becomes an empty sub-message, which the reader
    /// still turns into a non-null object.
    /// </summary>
    private static void Write(SkillUpgradedataInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SkillUpgradedataInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SkillUpgradedataInfo), obj.GetType());
        }
        if (obj.Level != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Level, dest); }
        if (obj.Probably != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Probably, dest); }
        if (obj.NeedGold != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.NeedGold, dest); }
        if (obj.NeedYuanBao != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.NeedYuanBao, dest); }
    }

    /// <summary>
    /// Creates the row on the first field header or, for an empty message, after the loop; each
    /// known number overwrites one int member.
    /// </summary>
    private static SkillUpgradedataInfo Read(SkillUpgradedataInfo obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new SkillUpgradedataInfo(); ProtoReader.NoteObject(obj, source); } obj.Level = source.ReadInt32(); break;
                case 2: if (obj == null) { obj = new SkillUpgradedataInfo(); ProtoReader.NoteObject(obj, source); } obj.Probably = source.ReadInt32(); break;
                case 3: if (obj == null) { obj = new SkillUpgradedataInfo(); ProtoReader.NoteObject(obj, source); } obj.NeedGold = source.ReadInt32(); break;
                case 4: if (obj == null) { obj = new SkillUpgradedataInfo(); ProtoReader.NoteObject(obj, source); } obj.NeedYuanBao = source.ReadInt32(); break;
                default: if (obj == null) { obj = new SkillUpgradedataInfo(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new SkillUpgradedataInfo(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes six members: ID 1, Name 2 as a string, then Attr, Toast, Type and Time as varints 3
    /// to 6. Compared with StreakBuffItem, the extra Toast and Type fields move Time from 4 to 6,
    /// so bytes written here and read as a StreakBuffItem would put Toast's value into Time.
    /// </summary>
    private static void Write(ToastBuffItem obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(ToastBuffItem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ToastBuffItem), obj.GetType());
        }
        if (obj.ID != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.ID, dest); }
        if (obj.Name != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(obj.Name, dest); }
        if (obj.Attr != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Attr, dest); }
        if (obj.Toast != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Toast, dest); }
        if (obj.Type != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Type, dest); }
        if (obj.Time != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Time, dest); }
    }

    /// <summary>
    /// Numbers 1 to 6 map to the same members as in the writer; only number 2 is read as a string.
    /// </summary>
    private static ToastBuffItem Read(ToastBuffItem obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new ToastBuffItem(); ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32(); break;
                case 2: if (obj == null) { obj = new ToastBuffItem(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Name = newValue; }; } break;
                case 3: if (obj == null) { obj = new ToastBuffItem(); ProtoReader.NoteObject(obj, source); } obj.Attr = source.ReadInt32(); break;
                case 4: if (obj == null) { obj = new ToastBuffItem(); ProtoReader.NoteObject(obj, source); } obj.Toast = source.ReadInt32(); break;
                case 5: if (obj == null) { obj = new ToastBuffItem(); ProtoReader.NoteObject(obj, source); } obj.Type = source.ReadInt32(); break;
                case 6: if (obj == null) { obj = new ToastBuffItem(); ProtoReader.NoteObject(obj, source); } obj.Time = source.ReadInt32(); break;
                default: if (obj == null) { obj = new ToastBuffItem(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new ToastBuffItem(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes a task record whose two strings sit at 1 (Name) and 4 (Image), between the varints
    /// Number 2, RewardID 3, Type 5 and Difficulty 6; null strings and zero ints are skipped.
    /// </summary>
    private static void Write(cTask obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(cTask))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(cTask), obj.GetType());
        }
        if (obj.Name != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(obj.Name, dest); }
        if (obj.Number != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Number, dest); }
        if (obj.RewardID != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.RewardID, dest); }
        if (obj.Image != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); ProtoWriter.WriteString(obj.Image, dest); }
        if (obj.Type != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Type, dest); }
        if (obj.Difficulty != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Difficulty, dest); }
    }

    /// <summary>
    /// Because the strings are at 1 and 4, a header with one of those numbers must carry
    /// length-delimited data; the other known numbers are read as varint ints.
    /// </summary>
    private static cTask Read(cTask obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new cTask(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Name = newValue; }; } break;
                case 2: if (obj == null) { obj = new cTask(); ProtoReader.NoteObject(obj, source); } obj.Number = source.ReadInt32(); break;
                case 3: if (obj == null) { obj = new cTask(); ProtoReader.NoteObject(obj, source); } obj.RewardID = source.ReadInt32(); break;
                case 4: if (obj == null) { obj = new cTask(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Image = newValue; }; } break;
                case 5: if (obj == null) { obj = new cTask(); ProtoReader.NoteObject(obj, source); } obj.Type = source.ReadInt32(); break;
                case 6: if (obj == null) { obj = new cTask(); ProtoReader.NoteObject(obj, source); } obj.Difficulty = source.ReadInt32(); break;
                default: if (obj == null) { obj = new cTask(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new cTask(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes three varints: Season as 1, Type as 2, Time as 3, each omitted when zero.
    /// </summary>
    private static void Write(BossRankButtonInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(BossRankButtonInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BossRankButtonInfo), obj.GetType());
        }
        if (obj.Season != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Season, dest); }
        if (obj.Type != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Type, dest); }
        if (obj.Time != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Time, dest); }
    }

    /// <summary>
    /// Reads Season, Type and Time back from 1 to 3 and skips any other number.
    /// </summary>
    private static BossRankButtonInfo Read(BossRankButtonInfo obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new BossRankButtonInfo(); ProtoReader.NoteObject(obj, source); } obj.Season = source.ReadInt32(); break;
                case 2: if (obj == null) { obj = new BossRankButtonInfo(); ProtoReader.NoteObject(obj, source); } obj.Type = source.ReadInt32(); break;
                case 3: if (obj == null) { obj = new BossRankButtonInfo(); ProtoReader.NoteObject(obj, source); } obj.Time = source.ReadInt32(); break;
                default: if (obj == null) { obj = new BossRankButtonInfo(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new BossRankButtonInfo(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes a lineup effect whose three enum members are turned into wire numbers through
    /// explicit switches rather than casts, so the numbers sent depend only on these cases. A value
    /// with no case reaches ThrowEnumException, which throws after that field's header has already
    /// been written.
    /// </summary>
    private static void Write(LineupEffectInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(LineupEffectInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LineupEffectInfo), obj.GetType());
        }
        if (obj.ID != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.ID, dest); }
        // The guard compares with the enum's zero value, not a named member; a value that passes
        // is then mapped, e.g. Type_zhuji goes out as 4 and Type_hofan as 2.
        if (obj.Type != (LineupEffectTyep)0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch (obj.Type)
            {
                case LineupEffectTyep.Type_shuxing: ProtoWriter.WriteInt32(1, dest); break;
                case LineupEffectTyep.Type_hofan: ProtoWriter.WriteInt32(2, dest); break;
                case LineupEffectTyep.Type_tebie_hide: ProtoWriter.WriteInt32(3, dest); break;
                case LineupEffectTyep.Type_zhuji: ProtoWriter.WriteInt32(4, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj.Type); break;
            }
        }
        // Site is translated the same way, e.g. SiteTyep_Talent is written as 1 and
        // SiteTyep_Combat as 3.
        if (obj.Site != (SiteTyep)0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            switch (obj.Site)
            {
                case SiteTyep.SiteTyep_ZhenYing: ProtoWriter.WriteInt32(0, dest); break;
                case SiteTyep.SiteTyep_Talent: ProtoWriter.WriteInt32(1, dest); break;
                case SiteTyep.SiteTyep_Skill: ProtoWriter.WriteInt32(2, dest); break;
                case SiteTyep.SiteTyep_Combat: ProtoWriter.WriteInt32(3, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj.Site); break;
            }
        }
        if (obj.Num != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Num, dest); }
        if (obj.Params != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, dest); ProtoWriter.WriteString(obj.Params, dest); }
        // Target has a single listed member, SITE_TARGET_TALENT, written as 0; any other value
        // that reaches this switch throws.
        if (obj.Target != (TargetTyep)0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            switch (obj.Target)
            {
                case TargetTyep.SITE_TARGET_TALENT: ProtoWriter.WriteInt32(0, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj.Target); break;
            }
        }
        // ATN, DEF and AHP follow as plain varints 7 to 9, and the strings Descr and Name close
        // the message as 10 and 11.
        if (obj.ATN != 0) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.ATN, dest); }
        if (obj.DEF != 0) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.DEF, dest); }
        if (obj.AHP != 0) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.AHP, dest); }
        if (obj.Descr != null) { ProtoWriter.WriteFieldHeader(10, WireType.String, dest); ProtoWriter.WriteString(obj.Descr, dest); }
        if (obj.Name != null) { ProtoWriter.WriteFieldHeader(11, WireType.String, dest); ProtoWriter.WriteString(obj.Name, dest); }
    }

    /// <summary>
    /// Enum fields 2, 3 and 6 go through the enum Read overloads, which take the member's current
    /// value and return the decoded one; all other numbers map straight to members as in the
    /// writer.
    /// </summary>
    private static LineupEffectInfo Read(LineupEffectInfo obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32(); break;
                // The enum overload's result replaces obj.Type outright; the current value is only
                // its starting point.
                case 2: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } obj.Type = Read(obj.Type, source); break;
                case 3: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } obj.Site = Read(obj.Site, source); break;
                case 4: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } obj.Num = source.ReadInt32(); break;
                case 5: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Params = newValue; }; } break;
                case 6: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } obj.Target = Read(obj.Target, source); break;
                case 7: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } obj.ATN = source.ReadInt32(); break;
                case 8: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } obj.DEF = source.ReadInt32(); break;
                case 9: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } obj.AHP = source.ReadInt32(); break;
                case 10: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Descr = newValue; }; } break;
                case 11: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Name = newValue; }; } break;
                default: if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new LineupEffectInfo(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes four fields, ID 1, Name 2 as a string, Attr 3 and Time 4, each skipped at zero or
    /// null.
    /// </summary>
    private static void Write(StreakBuffItem obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(StreakBuffItem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(StreakBuffItem), obj.GetType());
        }
        if (obj.ID != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.ID, dest); }
        if (obj.Name != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(obj.Name, dest); }
        if (obj.Attr != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Attr, dest); }
        if (obj.Time != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Time, dest); }
    }

    /// <summary>
    /// Same layout as the writer; an unknown number is skipped, and a message without any of 1 to 4
    /// still yields an instance.
    /// </summary>
    private static StreakBuffItem Read(StreakBuffItem obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (obj == null) { obj = new StreakBuffItem(); ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32(); break;
                case 2: if (obj == null) { obj = new StreakBuffItem(); ProtoReader.NoteObject(obj, source); } { string newValue = source.ReadString(); if (newValue != null) { obj.Name = newValue; }; } break;
                case 3: if (obj == null) { obj = new StreakBuffItem(); ProtoReader.NoteObject(obj, source); } obj.Attr = source.ReadInt32(); break;
                case 4: if (obj == null) { obj = new StreakBuffItem(); ProtoReader.NoteObject(obj, source); } obj.Time = source.ReadInt32(); break;
                default: if (obj == null) { obj = new StreakBuffItem(); ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
            }
        }
        if (obj == null) { obj = new StreakBuffItem(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes one VIP row: nineteen int members as varints, HorseSpeed and TiaozhanCdTimeAddend as
    /// Fixed32 floats, and Bonus as the only string at 22. Each member equal to zero or null is
    /// skipped, so a row with only Level and Rmb set costs just fields 1 and 3.
    /// </summary>
    private static void Write(VipInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(VipInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(VipInfo), obj.GetType());
        }
        if (obj.Level != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Level, dest); }
        if (obj.Class != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Class, dest); }
        if (obj.Rmb != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.Rmb, dest); }
        if (obj.IsShowVIP != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.IsShowVIP, dest); }
        // Floats use a Fixed32 header with WriteSingle, so each takes four bytes whatever its
        // size; the != 0f test also drops negative zero, and NaN, which is never equal to 0f, is
        // written.
        if (obj.HorseSpeed != 0f) { ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest); ProtoWriter.WriteSingle(obj.HorseSpeed, dest); }
        if (obj.TiliMaxAddend != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.TiliMaxAddend, dest); }
        if (obj.JunlingMaxAddend != 0) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.JunlingMaxAddend, dest); }
        if (obj.TaofaMaxAddend != 0) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.TaofaMaxAddend, dest); }
        if (obj.TiaozhanMaxAddend != 0) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.TiaozhanMaxAddend, dest); }
        if (obj.WujiangMaxAddend != 0) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.WujiangMaxAddend, dest); }
        if (obj.HaoyouMaxAddend != 0) { ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.HaoyouMaxAddend, dest); }
        if (obj.TiliHuifuMaxAddend != 0) { ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.TiliHuifuMaxAddend, dest); }
        if (obj.JunlingHuifuMaxAddend != 0) { ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.JunlingHuifuMaxAddend, dest); }
        if (obj.TaofaHuifuMaxAddend != 0) { ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.TaofaHuifuMaxAddend, dest); }
        if (obj.TiaozhanHuifuMaxAddend != 0) { ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.TiaozhanHuifuMaxAddend, dest); }
        if (obj.TiaozhanCdTimeAddend != 0f) { ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest); ProtoWriter.WriteSingle(obj.TiaozhanCdTimeAddend, dest); }
        // EnableYijianJingjiu, EnableDalaba and EnableRuchiRuzui are int members and travel as
        // varints like the counts, so any non-zero value is sent unchanged.
        if (obj.EnableYijianJingjiu != 0) { ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.EnableYijianJingjiu, dest); }
        if (obj.YuanbaoForYijianJingjiu != 0) { ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.YuanbaoForYijianJingjiu, dest); }
        if (obj.EnableDalaba != 0) { ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.EnableDalaba, dest); }
        if (obj.EnableRuchiRuzui != 0) { ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.EnableRuchiRuzui, dest); }
        if (obj.WujiangLanweiAddend != 0) { ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.WujiangLanweiAddend, dest); }
        // Bonus is the last field; a null Bonus is omitted, while an empty string is written as a
        // zero-length value.
        if (obj.Bonus != null) { ProtoWriter.WriteFieldHeader(22, WireType.String, dest); ProtoWriter.WriteString(obj.Bonus, dest); }
    }

    /// <summary>
    /// Writes one outer map entry: the key always goes out as field 1, even when it is 0, since
    /// nothing here tests it, and each inner float pair becomes its own field 2 sub-message. A null
    /// or empty inner dictionary leaves only the key, so it reads back as a pair whose value is
    /// null.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, float>> item, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item.Key, dest);
        System.Collections.Generic.Dictionary<int, float> valueTmp = item.Value;
        if (valueTmp != null)
        {
            foreach (System.Collections.Generic.KeyValuePair<int, float> pair in valueTmp)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // Each inner pair gets its own length-delimited bracket; the token from
                // StartSubItem must be closed before the next pair begins.
                SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                Write(pair, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Starts from the incoming pair, so a default pair begins with key 0 and a null dictionary.
    /// Field 1 replaces the key, and field 2 entries are added to the inner dictionary, created
    /// only when the first one arrives. Example: key 7 followed by entries (1, 0.5) and (2, 1.5)
    /// gives 7 mapped to {1: 0.5, 2: 1.5}.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, float>> Read(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, float>> item, ProtoReader source)
    {
        int key = item.Key;
        System.Collections.Generic.Dictionary<int, float> value = item.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: key = source.ReadInt32(); break;
                // Adjacent field 2 headers are consumed in one pass as in the TalentInfo_M reader;
                // a repeated inner key makes Add throw and abandons the whole read.
                case 2: if (value == null) { value = new System.Collections.Generic.Dictionary<int, float>(); } { int fieldNumber = source.FieldNumber; do { SubItemToken token = ProtoReader.StartSubItem(source); System.Collections.Generic.KeyValuePair<int, float> pair = Read(default(System.Collections.Generic.KeyValuePair<int, float>), source); ProtoReader.EndSubItem(token, source); ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, float>>)value).Add(pair); } while (source.TryReadFieldHeader(fieldNumber)); } break;
                // Unlike the class readers there is nothing to create here; an unknown number is
                // only skipped.
                default: source.SkipField(); break;
            }
        }
        // KeyValuePair cannot be changed in place, so the result is a new pair built from the
        // locals; if the incoming pair already held a dictionary, the new entries were added to
        // that same instance.
        return new System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, float>>(key, value);
    }

    /// <summary>
    /// Same shape as the float-map entry writer except for the key: a string key is written only
    /// when non-null, so a null key reads back as the reader's starting key, while an empty string
    /// is sent and read back as empty.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.Dictionary<int, int>> item, ProtoWriter dest)
    {
        if (item.Key != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(item.Key, dest); }
        System.Collections.Generic.Dictionary<int, int> valueTmp = item.Value;
        if (valueTmp != null)
        {
            foreach (System.Collections.Generic.KeyValuePair<int, int> pair in valueTmp)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                Write(pair, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Starts from the incoming key and dictionary, a null key and no dictionary for a default
    /// pair, and fills them from fields 1 and 2.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.Dictionary<int, int>> Read(System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.Dictionary<int, int>> item, ProtoReader source)
    {
        string key = item.Key;
        System.Collections.Generic.Dictionary<int, int> value = item.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // A key header replaces the key with whatever string it carries, including an
                // empty one.
                case 1: key = source.ReadString(); break;
                case 2: if (value == null) { value = new System.Collections.Generic.Dictionary<int, int>(); } { int fieldNumber = source.FieldNumber; do { SubItemToken token = ProtoReader.StartSubItem(source); System.Collections.Generic.KeyValuePair<int, int> pair = Read(default(System.Collections.Generic.KeyValuePair<int, int>), source); ProtoReader.EndSubItem(token, source); ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, int>>)value).Add(pair); } while (source.TryReadFieldHeader(fieldNumber)); } break;
                default: source.SkipField(); break;
            }
        }
        return new System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.Dictionary<int, int>>(key, value);
    }

    /// <summary>
    /// Here the value is a single object, not a dictionary, so field 2 appears at most once and is
    /// written by the BossSeasionReward overload; StartSubItem receives the object itself rather
    /// than null. A null value leaves only the key.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, BossSeasionReward> item, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item.Key, dest);
        BossSeasionReward valueTmp = item.Value;
        if (valueTmp != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(valueTmp, dest);
            Write(valueTmp, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Reads one int-keyed BossSeasionReward entry, starting from the incoming pair's key and
    /// value.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, BossSeasionReward> Read(System.Collections.Generic.KeyValuePair<int, BossSeasionReward> item, ProtoReader source)
    {
        int key = item.Key;
        BossSeasionReward value = item.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: key = source.ReadInt32(); break;
                // The current value is handed to the BossSeasionReward reader and only a non-null
                // result replaces it; if field 2 never appears the pair's value stays as it came
                // in, null for a default pair.
                case 2: { SubItemToken token = ProtoReader.StartSubItem(source); BossSeasionReward newValue = Read(value, source); ProtoReader.EndSubItem(token, source); if (newValue != null) { value = newValue; }; } break;
                default: source.SkipField(); break;
            }
        }
        return new System.Collections.Generic.KeyValuePair<int, BossSeasionReward>(key, value);
    }

    /// <summary>
    /// Writes an entry of a map of maps: field 1 the int key, then one field 2 sub-message per
    /// inner OneStageInfo pair, each encoded by that pair's Write overload.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, OneStageInfo>> item, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item.Key, dest);
        System.Collections.Generic.Dictionary<int, OneStageInfo> valueTmp = item.Value;
        if (valueTmp != null)
        {
            foreach (System.Collections.Generic.KeyValuePair<int, OneStageInfo> pair in valueTmp)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                Write(pair, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Rebuilds the inner Dictionary&lt;int, OneStageInfo&gt; the same way as the float version:
    /// the dictionary is created on the first field 2, adjacent entries are read in one run, and a
    /// repeated inner key throws.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, OneStageInfo>> Read(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, OneStageInfo>> item, ProtoReader source)
    {
        int key = item.Key;
        System.Collections.Generic.Dictionary<int, OneStageInfo> value = item.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: key = source.ReadInt32(); break;
                case 2: if (value == null) { value = new System.Collections.Generic.Dictionary<int, OneStageInfo>(); } { int fieldNumber = source.FieldNumber; do { SubItemToken token = ProtoReader.StartSubItem(source); System.Collections.Generic.KeyValuePair<int, OneStageInfo> pair = Read(default(System.Collections.Generic.KeyValuePair<int, OneStageInfo>), source); ProtoReader.EndSubItem(token, source); ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, OneStageInfo>>)value).Add(pair); } while (source.TryReadFieldHeader(fieldNumber)); } break;
                default: source.SkipField(); break;
            }
        }
        return new System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, OneStageInfo>>(key, value);
    }

    /// <summary>
    /// Object-typed entry point for a KeyValuePair&lt;int, BigCrossing&gt;: a non-null argument
    /// must be a boxed pair of exactly that type or the unboxing cast throws InvalidCastException,
    /// and null is replaced with the default pair, key 0 and no value. The decoded pair comes back
    /// boxed as object.
    /// </summary>
    internal static object _8(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, BigCrossing>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, BigCrossing>), source); }
    }

    /// <summary>
    /// Same unbox-or-default pattern for KeyValuePair&lt;int, OneAreaInfo&gt;; since the pair is a
    /// struct, the caller gets a new boxed pair, not the box it passed in.
    /// </summary>
    internal static object _9(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, OneAreaInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, OneAreaInfo>), source); }
    }

    internal static object _10(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, OneAreaCityInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, OneAreaCityInfo>), source); }
    }

    /// <summary>
    /// Boxed form for OneItemInfo entries; the null branch lets a caller pass null instead of a
    /// boxed default pair.
    /// </summary>
    internal static object _11(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, OneItemInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, OneItemInfo>), source); }
    }

    internal static object _12(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, CardArmInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, CardArmInfo>), source); }
    }

    internal static object _13(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, PhotoInfo_m>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, PhotoInfo_m>), source); }
    }

    internal static object _14(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, activity>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, activity>), source); }
    }

    internal static object _15(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, bagReward>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, bagReward>), source); }
    }

    /// <summary>
    /// For int-to-int entries the default pair starts the reader from key 0 and value 0.
    /// </summary>
    internal static object _16(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, int>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, int>), source); }
    }

    /// <summary>
    /// Wraps the reader for KeyValuePair&lt;int, TalentType&gt;, whose value type is the class read
    /// at the top of this file.
    /// </summary>
    internal static object _17(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, TalentType>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, TalentType>), source); }
    }

    /// <summary>
    /// Wraps the reader for int-keyed TalentInfo_M entries, the type whose own dictionary is read
    /// above.
    /// </summary>
    internal static object _18(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, TalentInfo_M>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, TalentInfo_M>), source); }
    }

    internal static object _19(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, BattleAward>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, BattleAward>), source); }
    }

    internal static object _20(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, FightCityReward>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, FightCityReward>), source); }
    }

    internal static object _21(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, SkillUpgradedataInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, SkillUpgradedataInfo>), source); }
    }

    internal static object _22(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, ToastBuffItem>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, ToastBuffItem>), source); }
    }

    internal static object _23(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, cTask>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, cTask>), source); }
    }

    /// <summary>
    /// The cast must name the full nested type KeyValuePair&lt;int, Dictionary&lt;int,
    /// BossSeasionReward&gt;&gt;; a boxed pair with any other generic arguments fails to unbox.
    /// </summary>
    internal static object _25(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, BossSeasionReward>>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, BossSeasionReward>>), source); }
    }

    /// <summary>
    /// Wraps the reader for int-keyed LineupEffectInfo entries, whose enum fields are decoded by
    /// the enum overloads that _79 to _81 also reach.
    /// </summary>
    internal static object _27(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, LineupEffectInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, LineupEffectInfo>), source); }
    }

    internal static object _28(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, int>>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, int>>), source); }
    }

    /// <summary>
    /// Three levels deep: the entry's value is itself a map whose values are Dictionary&lt;int,
    /// OneStageInfo&gt;, the shape whose single entry is read by the overload that _67 wraps.
    /// </summary>
    internal static object _29(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, OneStageInfo>>>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, OneStageInfo>>>), source); }
    }

    /// <summary>
    /// For int-to-string entries a null argument starts from key 0 and a null string.
    /// </summary>
    internal static object _30(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, string>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, string>), source); }
    }

    internal static object _31(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, StreakBuffItem>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, StreakBuffItem>), source); }
    }

    internal static object _32(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, VipInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, VipInfo>), source); }
    }

    internal static object _33(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, BossDayReward>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, BossDayReward>), source); }
    }

    internal static object _34(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, NoviceInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, NoviceInfo>), source); }
    }

    internal static object _36(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, NoviceGift>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, NoviceGift>), source); }
    }

    /// <summary>
    /// With string keys and values the default pair has both parts null.
    /// </summary>
    internal static object _38(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<string, string>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<string, string>), source); }
    }

    internal static object _39(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, TipInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, TipInfo>), source); }
    }

    /// <summary>
    /// Boxed form of the float-map entry reader above; from a null argument the result's dictionary
    /// stays null unless a field 2 entry was read.
    /// </summary>
    internal static object _63(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, float>>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, float>>), source); }
    }

    /// <summary>
    /// Boxed form of the string-keyed reader above; from a null argument the key stays null if
    /// field 1 never appears.
    /// </summary>
    internal static object _64(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.Dictionary<int, int>>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.Dictionary<int, int>>), source); }
    }

    /// <summary>
    /// Boxed form of the BossSeasionReward entry reader above, so the rule that only a non-null
    /// decoded value replaces the current one applies here too.
    /// </summary>
    internal static object _65(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, BossSeasionReward>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, BossSeasionReward>), source); }
    }

    /// <summary>
    /// Boxed form of the OneStageInfo map-entry reader above.
    /// </summary>
    internal static object _67(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, OneStageInfo>>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, OneStageInfo>>), source); }
    }

    /// <summary>
    /// Enum counterpart of the pair helpers: a non-null argument must be a boxed ZhenYingType, null
    /// becomes the enum's zero value, and the decoded enum is returned boxed.
    /// </summary>
    internal static object _74(object value, ProtoReader source)
    {
        if (value != null) { return Read((ZhenYingType)value, source); }
        else { return Read(default(ZhenYingType), source); }
    }

    internal static object _75(object value, ProtoReader source)
    {
        if (value != null) { return Read((ItemType)value, source); }
        else { return Read(default(ItemType), source); }
    }

    internal static object _76(object value, ProtoReader source)
    {
        if (value != null) { return Read((CardArmType)value, source); }
        else { return Read(default(CardArmType), source); }
    }

    /// <summary>
    /// Wraps the reader for KeyValuePair&lt;int, TalentOrgInfo&gt;, the pair type that TalentInfo_M
    /// stores in its dictionary.
    /// </summary>
    internal static object _77(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, TalentOrgInfo>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, TalentOrgInfo>), source); }
    }

    /// <summary>
    /// Wraps the reader for the inner int-to-float pairs that make up the float-map entries above.
    /// </summary>
    internal static object _78(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, float>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, float>), source); }
    }

    /// <summary>
    /// This and the next two helpers wrap the enum readers that LineupEffectInfo's fields 2, 3 and
    /// 6 use, each unboxing its own enum type.
    /// </summary>
    internal static object _79(object value, ProtoReader source)
    {
        if (value != null) { return Read((LineupEffectTyep)value, source); }
        else { return Read(default(LineupEffectTyep), source); }
    }

    internal static object _80(object value, ProtoReader source)
    {
        if (value != null) { return Read((SiteTyep)value, source); }
        else { return Read(default(SiteTyep), source); }
    }

    internal static object _81(object value, ProtoReader source)
    {
        if (value != null) { return Read((TargetTyep)value, source); }
        else { return Read(default(TargetTyep), source); }
    }

    /// <summary>
    /// Wraps the reader for int-keyed NoviceReward entries, using the same unbox-or-default rule as
    /// the other pair helpers.
    /// </summary>
    internal static object _82(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, NoviceReward>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, NoviceReward>), source); }
    }

    internal static object _83(object value, ProtoReader source)
    {
        if (value != null) { return Read((System.Collections.Generic.KeyValuePair<int, NoviceCondition>)value, source); }
        else { return Read(default(System.Collections.Generic.KeyValuePair<int, NoviceCondition>), source); }
    }
}
