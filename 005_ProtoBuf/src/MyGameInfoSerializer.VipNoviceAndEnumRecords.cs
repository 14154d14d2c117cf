/*
 * Reads and writes protobuf-net wire data for several game records, for key/value entries of their
 * dictionaries, and for a handful of enums, as static overloads on a TypeModel subclass. Each
 * record Read loops over field headers until the current message or sub-item ends. It creates the
 * target object only when the first field arrives, registers it with NoteObject, skips unknown
 * field numbers, and creates an empty instance if no field came at all. The record writers shown
 * reject subclasses, omit zero numbers and null references, and nest child messages and dictionary
 * entries between StartSubItem and EndSubItem. Enum writers and readers translate each member to
 * an explicit wire number and throw on anything unmapped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

    public sealed partial class MyGameInfoSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Merges fields into the given VipInfo, or into a new one when the caller passes null, and
        /// returns a non-null instance; a field that does not appear keeps whatever value the
        /// instance already had.
        /// </summary>
        private static VipInfo Read(VipInfo info, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns zero at the end of the current message or sub-item, which is
            // what ends this loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Creation waits for the first field so that an instance passed in is filled in
                // place; the new object is registered with the reader before any of its fields are
                // set.
                if (info == null) { VipInfo created = new VipInfo(); ProtoReader.NoteObject(created, reader); info = created; }
                switch (field)
                {
                    case 1: info.Level = reader.ReadInt32(); break;
                    case 2: info.Class = reader.ReadInt32(); break;
                    case 3: info.Rmb = reader.ReadInt32(); break;
                    case 4: info.IsShowVIP = reader.ReadInt32(); break;
                    // Fields 5 and 16 are read as single-precision floats, while every other
                    // numeric field here is read as a 32-bit integer.
                    case 5: info.HorseSpeed = reader.ReadSingle(); break;
                    case 6: info.TiliMaxAddend = reader.ReadInt32(); break;
                    case 7: info.JunlingMaxAddend = reader.ReadInt32(); break;
                    case 8: info.TaofaMaxAddend = reader.ReadInt32(); break;
                    case 9: info.TiaozhanMaxAddend = reader.ReadInt32(); break;
                    case 10: info.WujiangMaxAddend = reader.ReadInt32(); break;
                    case 11: info.HaoyouMaxAddend = reader.ReadInt32(); break;
                    case 12: info.TiliHuifuMaxAddend = reader.ReadInt32(); break;
                    case 13: info.JunlingHuifuMaxAddend = reader.ReadInt32(); break;
                    case 14: info.TaofaHuifuMaxAddend = reader.ReadInt32(); break;
                    case 15: info.TiaozhanHuifuMaxAddend = reader.ReadInt32(); break;
                    case 16: info.TiaozhanCdTimeAddend = reader.ReadSingle(); break;
                    case 17: info.EnableYijianJingjiu = reader.ReadInt32(); break;
                    case 18: info.YuanbaoForYijianJingjiu = reader.ReadInt32(); break;
                    case 19: info.EnableDalaba = reader.ReadInt32(); break;
                    case 20: info.EnableRuchiRuzui = reader.ReadInt32(); break;
                    case 21: info.WujiangLanweiAddend = reader.ReadInt32(); break;
                    case 22:
                        {
                            VipInfo target = info;
                            string bonus = reader.ReadString();
                            // A null string leaves the existing Bonus untouched rather than
                            // clearing it.
                            if (bonus == null) break;
                            target.Bonus = bonus;
                            break;
                        }
                    // Unknown field numbers are skipped, so a message carrying extra fields still
                    // reads without error.
                    default: reader.SkipField(); break;
                }
            }
            // A message with no fields, such as an empty sub-item, still yields a fresh VipInfo,
            // so callers never receive null.
            if (info == null) { VipInfo created = new VipInfo(); ProtoReader.NoteObject(created, reader); info = created; }
            return info;
        }

        /// <summary>
        /// Writes the three integer fields of a BossDayReward, leaving out any field whose value is
        /// zero.
        /// </summary>
        private static void Write(BossDayReward reward, ProtoWriter writer)
        {
            Type actual = reward.GetType();
            // Only exact BossDayReward instances are accepted, because only its own three fields
            // are emitted here; a derived object would throw.
            if (actual != typeof(BossDayReward)) ThrowUnexpectedSubtype(typeof(BossDayReward), actual);
            int type = reward.Type;
            // Example: Type 2, Rank 0 and RewardID 7 produce fields 1 and 3 only, and a reader
            // leaves Rank at whatever value its target already holds.
            if (type != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(type, writer); }
            int rank = reward.Rank;
            if (rank != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(rank, writer); }
            int rewardId = reward.RewardID;
            if (rewardId != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(rewardId, writer); }
        }

        /// <summary>
        /// Fills a BossDayReward from fields 1 to 3, creating it on the first field or on an empty
        /// message, and skips any other field number.
        /// </summary>
        private static BossDayReward Read(BossDayReward reward, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (reward == null) { reward = new BossDayReward(); ProtoReader.NoteObject(reward, reader); }
                switch (field)
                {
                    case 1: reward.Type = reader.ReadInt32(); break;
                    case 2: reward.Rank = reader.ReadInt32(); break;
                    case 3: reward.RewardID = reader.ReadInt32(); break;
                    default: reader.SkipField(); break;
                }
            }
            if (reward == null) { reward = new BossDayReward(); ProtoReader.NoteObject(reward, reader); }
            return reward;
        }

        /// <summary>
        /// Each dictionary entry becomes its own length-delimited occurrence of field 1 (Reward) or
        /// field 2 (Novice), holding the key and value written by the matching KeyValuePair
        /// overload.
        /// </summary>
        private static void Write(NoviceInfo info, ProtoWriter writer)
        {
            Type actual = info.GetType();
            if (actual != typeof(NoviceInfo)) ThrowUnexpectedSubtype(typeof(NoviceInfo), actual);
            SubItemToken token;
            Dictionary<int, NoviceReward> rewards = info.Reward;
            // A null dictionary writes nothing, and an empty one writes nothing either, so a
            // reader cannot tell the two apart.
            if (rewards != null)
            {
                foreach (KeyValuePair<int, NoviceReward> pair in rewards)
                {
                    // The order is fixed: header first, then StartSubItem, then the entry body,
                    // then EndSubItem with the same token to close the entry.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(null, writer);
                    Write(pair, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            Dictionary<int, NoviceCondition> conditions = info.Novice;
            if (conditions != null)
            {
                foreach (KeyValuePair<int, NoviceCondition> pair in conditions)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(null, writer);
                    Write(pair, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        /// <summary>
        /// Rebuilds the Reward and Novice dictionaries from repeated entry sub-messages, adding
        /// into dictionaries that already exist on the target instance.
        /// </summary>
        private static NoviceInfo Read(NoviceInfo info, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (info == null) { info = new NoviceInfo(); ProtoReader.NoteObject(info, reader); }
                switch (field)
                {
                    case 1:
                        {
                            NoviceInfo target = info;
                            Dictionary<int, NoviceReward> existing = target.Reward;
                            // An existing dictionary is reused so that entries merge into it; a
                            // new one is made only when the property is null.
                            Dictionary<int, NoviceReward> rewards = existing ?? new Dictionary<int, NoviceReward>();
                            // The current field number is kept so that the loop below can consume
                            // a run of consecutive entries for the same field.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Each entry starts from a default pair, so an entry with no key
                                // gets key 0 and one with no value gets null; the ICollection Add
                                // that follows throws if the key is already present, including
                                // keys the dictionary held before reading began.
                                KeyValuePair<int, NoviceReward> pair = Read(default(KeyValuePair<int, NoviceReward>), reader);
                                ProtoReader.EndSubItem(token, reader);
                                ((ICollection<KeyValuePair<int, NoviceReward>>)rewards).Add(pair);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            // The property is set only when a new dictionary was created; a reused
                            // one has already been filled in place.
                            if (!ReferenceEquals(existing, rewards)) target.Reward = rewards;
                            break;
                        }
                    case 2:
                        {
                            NoviceInfo target = info;
                            Dictionary<int, NoviceCondition> existing = target.Novice;
                            Dictionary<int, NoviceCondition> conditions = existing ?? new Dictionary<int, NoviceCondition>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                KeyValuePair<int, NoviceCondition> pair = Read(default(KeyValuePair<int, NoviceCondition>), reader);
                                ProtoReader.EndSubItem(token, reader);
                                ((ICollection<KeyValuePair<int, NoviceCondition>>)conditions).Add(pair);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            // Uses the same rule as Reward: the Novice property is assigned only
                            // when the dictionary was newly created.
                            if (!ReferenceEquals(existing, conditions)) target.Novice = conditions;
                            break;
                        }
                    default: reader.SkipField(); break;
                }
            }
            if (info == null) { info = new NoviceInfo(); ProtoReader.NoteObject(info, reader); }
            return info;
        }

        /// <summary>
        /// Writes Time as field 1 unless it is zero, then nests the bagReward as field 2 when one
        /// is present.
        /// </summary>
        private static void Write(NoviceGift gift, ProtoWriter writer)
        {
            Type actual = gift.GetType();
            if (actual != typeof(NoviceGift)) ThrowUnexpectedSubtype(typeof(NoviceGift), actual);
            int time = gift.Time;
            if (time != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(time, writer); }
            bagReward reward = gift.Reward;
            if (reward != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // Here the child object is passed to StartSubItem, whereas the dictionary entries
                // in NoviceInfo pass null.
                SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Reads Time and an optional nested bagReward into a NoviceGift, creating the gift on the
        /// first field or on an empty message.
        /// </summary>
        private static NoviceGift Read(NoviceGift gift, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (gift == null) { gift = new NoviceGift(); ProtoReader.NoteObject(gift, reader); }
                switch (field)
                {
                    case 1: gift.Time = reader.ReadInt32(); break;
                    case 2:
                        {
                            NoviceGift target = gift;
                            bagReward current = gift.Reward;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The nested reader merges into the gift's current Reward; a null
                            // result keeps the existing reward.
                            bagReward reward = Read(current, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (reward == null) break;
                            target.Reward = reward;
                            break;
                        }
                    default: reader.SkipField(); break;
                }
            }
            if (gift == null) { gift = new NoviceGift(); ProtoReader.NoteObject(gift, reader); }
            return gift;
        }

        /// <summary>
        /// Writes five integer fields (1 to 5), each omitted when zero, followed by two string
        /// fields (6 and 7), each omitted only when null.
        /// </summary>
        private static void Write(TipInfo tip, ProtoWriter writer)
        {
            Type actual = tip.GetType();
            if (actual != typeof(TipInfo)) ThrowUnexpectedSubtype(typeof(TipInfo), actual);
            int levelMin = tip.LevelMin;
            if (levelMin != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(levelMin, writer); }
            int levelMax = tip.LevelMax;
            if (levelMax != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(levelMax, writer); }
            int attributeType = tip.ShuxingLeixing;
            if (attributeType != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(attributeType, writer); }
            int op = tip.Yunsuanfu;
            if (op != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(op, writer); }
            int operand = tip.Yunsuanzhi;
            if (operand != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(operand, writer); }
            string buttonName = tip.ButtonName;
            // An empty string is still written, because only null is checked here.
            if (buttonName != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(buttonName, writer); }
            string text = tip.Tip;
            if (text != null) { ProtoWriter.WriteFieldHeader(7, WireType.String, writer); ProtoWriter.WriteString(text, writer); }
        }

        /// <summary>
        /// Reads the TipInfo fields back by number; null strings do not overwrite the strings
        /// already on the target.
        /// </summary>
        private static TipInfo Read(TipInfo tip, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (tip == null) { tip = new TipInfo(); ProtoReader.NoteObject(tip, reader); }
                switch (field)
                {
                    case 1: tip.LevelMin = reader.ReadInt32(); break;
                    case 2: tip.LevelMax = reader.ReadInt32(); break;
                    case 3: tip.ShuxingLeixing = reader.ReadInt32(); break;
                    case 4: tip.Yunsuanfu = reader.ReadInt32(); break;
                    case 5: tip.Yunsuanzhi = reader.ReadInt32(); break;
                    case 6:
                        {
                            TipInfo target = tip;
                            string buttonName = reader.ReadString();
                            if (buttonName == null) break;
                            target.ButtonName = buttonName;
                            break;
                        }
                    case 7:
                        {
                            TipInfo target = tip;
                            string text = reader.ReadString();
                            if (text == null) break;
                            target.Tip = text;
                            break;
                        }
                    default: reader.SkipField(); break;
                }
            }
            if (tip == null) { tip = new TipInfo(); ProtoReader.NoteObject(tip, reader); }
            return tip;
        }

        /// <summary>
        /// Each enum writer emits field 1 followed by the member's wire number; here the four
        /// members map to 1 through 4.
        /// </summary>
        private static void Write(ZhenYingType value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case ZhenYingType.ZhenYing_Yan: ProtoWriter.WriteInt32(1, writer); break;
                case ZhenYingType.ZhenYing_Zhao: ProtoWriter.WriteInt32(2, writer); break;
                case ZhenYingType.ZhenYing_Han: ProtoWriter.WriteInt32(3, writer); break;
                case ZhenYingType.ZhenYing_Wei: ProtoWriter.WriteInt32(4, writer); break;
                // Any value outside the four mapped members, such as an integer cast to
                // ZhenYingType, throws instead of being written.
                default: ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }

        /// <summary>
        /// Reads one 32-bit integer at the reader's current position, with no field header, and
        /// maps it back to a member; the value parameter is not used.
        /// </summary>
        private static ZhenYingType Read(ZhenYingType value, ProtoReader reader)
        {
            ZhenYingType result = default(ZhenYingType);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 1: result = ZhenYingType.ZhenYing_Yan; break;
                case 2: result = ZhenYingType.ZhenYing_Zhao; break;
                case 3: result = ZhenYingType.ZhenYing_Han; break;
                case 4: result = ZhenYingType.ZhenYing_Wei; break;
                // Wire values with no mapping, for example 0 or 5, throw instead of producing an
                // enum value outside the defined members.
                default: reader.ThrowEnumException(typeof(ZhenYingType), raw); break;
            }
            return result;
        }

        /// <summary>
        /// ItemType uses wire numbers 1 to 4 and then 10 and 11, so the gap between them is not
        /// contiguous.
        /// </summary>
        private static void Write(ItemType value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case ItemType.Type_card_exp: ProtoWriter.WriteInt32(1, writer); break;
                case ItemType.Type_lieu_Junling: ProtoWriter.WriteInt32(2, writer); break;
                case ItemType.Type_lieu_tili: ProtoWriter.WriteInt32(3, writer); break;
                case ItemType.Type_lieu_taofa: ProtoWriter.WriteInt32(4, writer); break;
                case ItemType.Type_exchange_yuanbao: ProtoWriter.WriteInt32(10, writer); break;
                case ItemType.Type_exchange_meigui: ProtoWriter.WriteInt32(11, writer); break;
                default: ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }

        private static ItemType Read(ItemType value, ProtoReader reader)
        {
            ItemType result = default(ItemType);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 1: result = ItemType.Type_card_exp; break;
                case 2: result = ItemType.Type_lieu_Junling; break;
                case 3: result = ItemType.Type_lieu_tili; break;
                case 4: result = ItemType.Type_lieu_taofa; break;
                case 10: result = ItemType.Type_exchange_yuanbao; break;
                case 11: result = ItemType.Type_exchange_meigui; break;
                // Example: a wire value of 7 falls in the gap between 4 and 10 and reaches this
                // throw.
                default: reader.ThrowEnumException(typeof(ItemType), raw); break;
            }
            return result;
        }

        /// <summary>
        /// CardArmType maps its three members to wire numbers 1 to 3.
        /// </summary>
        private static void Write(CardArmType value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case CardArmType.CardArm_Body: ProtoWriter.WriteInt32(1, writer); break;
                case CardArmType.CardArm_Some: ProtoWriter.WriteInt32(2, writer); break;
                case CardArmType.CardArm_Hand: ProtoWriter.WriteInt32(3, writer); break;
                default: ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }

        /// <summary>
        /// Turns wire numbers 1 to 3 back into CardArmType members and throws on any other number.
        /// </summary>
        private static CardArmType Read(CardArmType value, ProtoReader reader)
        {
            CardArmType result = default(CardArmType);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 1: result = CardArmType.CardArm_Body; break;
                case 2: result = CardArmType.CardArm_Some; break;
                case 3: result = CardArmType.CardArm_Hand; break;
                default: reader.ThrowEnumException(typeof(CardArmType), raw); break;
            }
            return result;
        }

        /// <summary>
        /// The key is written as field 1 even when it is zero, while the TalentOrgInfo value is
        /// nested as field 2 only when it is not null.
        /// </summary>
        private static void Write(KeyValuePair<int, TalentOrgInfo> pair, ProtoWriter writer)
        {
            int key = pair.Key;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
            TalentOrgInfo value = pair.Value;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Starts from the incoming pair's key and value, updates them field by field, and builds a
        /// new pair at the end because a KeyValuePair cannot be modified.
        /// </summary>
        private static KeyValuePair<int, TalentOrgInfo> Read(KeyValuePair<int, TalentOrgInfo> pair, ProtoReader reader)
        {
            int key = pair.Key;
            TalentOrgInfo value = pair.Value;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: key = reader.ReadInt32(); break;
                    case 2:
                        {
                            TalentOrgInfo current = value;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // If field 2 appears more than once, each occurrence merges into the
                            // value read so far; a null result keeps the earlier value.
                            TalentOrgInfo read = Read(current, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (read == null) break;
                            value = read;
                            break;
                        }
                    default: reader.SkipField(); break;
                }
            }
            pair = new KeyValuePair<int, TalentOrgInfo>(key, value);
            return pair;
        }

        /// <summary>
        /// Both fields are always written, with no zero check; the float goes out as field 2 with a
        /// fixed 32-bit wire type.
        /// </summary>
        private static void Write(KeyValuePair<int, float> pair, ProtoWriter writer)
        {
            int key = pair.Key;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
            float value = pair.Value;
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(value, writer);
        }

        /// <summary>
        /// Missing fields keep the incoming pair's values, so reading from a default pair gives key
        /// 0 and value 0.
        /// </summary>
        private static KeyValuePair<int, float> Read(KeyValuePair<int, float> pair, ProtoReader reader)
        {
            int key = pair.Key;
            float value = pair.Value;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: key = reader.ReadInt32(); break;
                    case 2: value = reader.ReadSingle(); break;
                    default: reader.SkipField(); break;
                }
            }
            pair = new KeyValuePair<int, float>(key, value);
            return pair;
        }

        /// <summary>
        /// LineupEffectTyep maps its four members to wire numbers 1 to 4.
        /// </summary>
        private static void Write(LineupEffectTyep value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case LineupEffectTyep.Type_shuxing: ProtoWriter.WriteInt32(1, writer); break;
                case LineupEffectTyep.Type_hofan: ProtoWriter.WriteInt32(2, writer); break;
                case LineupEffectTyep.Type_tebie_hide: ProtoWriter.WriteInt32(3, writer); break;
                case LineupEffectTyep.Type_zhuji: ProtoWriter.WriteInt32(4, writer); break;
                default: ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }

        /// <summary>
        /// Turns wire numbers 1 to 4 back into LineupEffectTyep members and throws on any other
        /// number.
        /// </summary>
        private static LineupEffectTyep Read(LineupEffectTyep value, ProtoReader reader)
        {
            LineupEffectTyep result = default(LineupEffectTyep);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 1: result = LineupEffectTyep.Type_shuxing; break;
                case 2: result = LineupEffectTyep.Type_hofan; break;
                case 3: result = LineupEffectTyep.Type_tebie_hide; break;
                case 4: result = LineupEffectTyep.Type_zhuji; break;
                default: reader.ThrowEnumException(typeof(LineupEffectTyep), raw); break;
            }
            return result;
        }

        /// <summary>
        /// Unlike the other enums in this class, SiteTyep.World maps to wire value 0, and the field
        /// header is written anyway, so World is emitted rather than left out.
        /// </summary>
        private static void Write(SiteTyep value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                // Example: Novice writes field 1 with value 2, while World writes field 1 with
                // value 0.
                case SiteTyep.World: ProtoWriter.WriteInt32(0, writer); break;
                case SiteTyep.Arena: ProtoWriter.WriteInt32(1, writer); break;
                case SiteTyep.Novice: ProtoWriter.WriteInt32(2, writer); break;
                case SiteTyep.boss: ProtoWriter.WriteInt32(3, writer); break;
                default: ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }
    }
