/*
 * Converts four record types to and from the protobuf wire format through static Read and Write
 * overloads on a TypeModel subclass, driven by a ProtoReader or ProtoWriter that the caller passes
 * in. Each Read loops over field headers until the reader reports zero. It creates the target
 * object lazily, registers it with NoteObject, and merges values into any instance it was handed.
 * Each Write rejects subtypes, then emits fields in ascending field-number order, leaving out zero
 * integers and null strings. Dictionary properties travel as one length-delimited sub-message per
 * entry, handled by key/value pair overloads of Read and Write placed between StartSubItem and
 * EndSubItem.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes one message into a PhotoInfo_m. A non-null instance is filled in place, so any
        /// field absent from the stream keeps its prior value. With null, an object is made on the
        /// first field, or after the loop for an empty message, so the result is never null.
        /// </summary>
        private static global::PhotoInfo_m Read(global::PhotoInfo_m instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the field number of the next tag, or zero when the stream or
            // the enclosing sub-message ends; that zero is what stops the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Every case repeats this lazy creation, so the object exists whichever
                        // field arrives first. NoteObject records it with the reader right after
                        // construction, before any field is set on it.
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Integer fields overwrite, so if field 1 occurs twice the later value
                        // wins. A field absent from the wire leaves the property untouched, which
                        // on a new object means its default.
                        instance.ID = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var tmp = source.ReadString();
                            // A string is assigned only when the read yields non-null; otherwise
                            // the property keeps its existing value. An empty string on the wire
                            // is non-null and is still assigned.
                            if (tmp is not null) instance.Name = tmp;
                        }
                        continue;
                    case 3:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp is not null) instance.Image = tmp;
                        }
                        continue;
                    case 4:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Card1 through Card5 take field numbers 4 to 8 in order, each read as a
                        // plain int32.
                        instance.Card1 = source.ReadInt32();
                        continue;
                    case 5:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Card2 = source.ReadInt32();
                        continue;
                    case 6:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Card3 = source.ReadInt32();
                        continue;
                    case 7:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Card4 = source.ReadInt32();
                        continue;
                    case 8:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Card5 = source.ReadInt32();
                        continue;
                    case 9:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.RewardID = source.ReadInt32();
                        continue;
                    case 10:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp is not null) instance.Descr = tmp;
                        }
                        continue;
                    case 11:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields 11 to 13 are read with ReadSingle rather than ReadInt32, so the
                        // stored values are floats and the sender must encode these fields as
                        // floating point, not as varints.
                        instance.AddAttack = source.ReadSingle();
                        continue;
                    case 12:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Adddefense = source.ReadSingle();
                        continue;
                    case 13:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.AddHP = source.ReadSingle();
                        continue;
                    default:
                        if (instance is null)
                        {
                            instance = new global::PhotoInfo_m();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // SkipField consumes an unknown field's value according to its wire type,
                        // so a message carrying extra field numbers still decodes. The object is
                        // created first, so even a message made only of unknown fields yields an
                        // instance noted with the reader.
                        source.SkipField();
                        continue;
                }
            }
            // Reached when the message had no fields and no instance was passed in: an empty
            // message still decodes to a fresh object instead of null.
            if (instance is null)
            {
                instance = new global::PhotoInfo_m();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Encodes an activity as fields 1 to 8. The exact-type check comes first: a derived
        /// instance throws through ThrowUnexpectedSubtype, because only this type's own fields are
        /// written here.
        /// </summary>
        private static void Write(global::activity instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::activity)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::activity), instance.GetType());
            int num;
            // Zero counts as the default and is written as nothing. Example: ID 5 gives tag byte
            // 0x08, which is (1 << 3) | 0 for a varint, then 0x05. ID 0 gives no bytes, and a
            // reader then leaves the property at whatever it held. Negative values become a
            // ten-byte sign-extended varint under the protobuf encoding.
            if ((num = instance.ID) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            // Null strings are left out, but an empty string is written as a zero-length field,
            // tag 0x12 then length 0, so null and empty stay distinct on the wire.
            if ((object)(instance.Name) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Name, dest);
            }
            if ((object)(instance.Descr) is not null)
            {
                // Descr and Guide follow the same null-only rule as Name, at fields 3 and 4.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Descr, dest);
            }
            if ((object)(instance.Guide) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Guide, dest);
            }
            // Each dictionary entry becomes its own field-5 sub-message. A null dictionary and an
            // empty one both write nothing, so a reader cannot tell them apart.
            if ((object)instance.Reward is not null)
            {
                var arr = instance.Reward;
                // Pairs go out in the dictionary's enumeration order. The reader adds them one by
                // one and does not depend on that order.
                foreach (var pair in arr)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem returns a token that EndSubItem uses to close the
                    // length-delimited entry. The two calls must wrap exactly one pair write and
                    // stay balanced on every pass of the loop.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                    // Calls the Write overload that takes KeyValuePair<int, string>, which writes
                    // the key and value inside the open entry.
                    Write(pair, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            // Field 6 uses the same per-entry layout as field 5, with int values instead of
            // strings.
            if ((object)instance.CardID is not null)
            {
                var arr = instance.CardID;
                foreach (var pair in arr)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                    Write(pair, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            // STime and ETime are int32 varints written after the dictionaries, which keeps the
            // field numbers ascending.
            if ((num = instance.STime) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.ETime) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes an activity with the same merge rules as the PhotoInfo_m reader. When the
        /// instance already holds dictionaries, they are extended rather than replaced.
        /// </summary>
        private static global::activity Read(global::activity instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.ID = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp is not null) instance.Name = tmp;
                        }
                        continue;
                    case 3:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp is not null) instance.Descr = tmp;
                        }
                        continue;
                    case 4:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp is not null) instance.Guide = tmp;
                        }
                        continue;
                    case 5:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // field0 is the working dictionary and orig0 remembers what the property
                        // held. Comparing the two later shows whether a new dictionary had to be
                        // created.
                        System.Collections.Generic.Dictionary<int, string> field0, orig0;
                        field0 = instance.Reward;
                        orig0 = field0;
                        // With no existing dictionary a fresh one is made; with an existing one,
                        // entries are added into it in place.
                        if (field0 is null) field0 = new System.Collections.Generic.Dictionary<int, string>();
                        // The current field number is captured so the loop below can keep
                        // consuming consecutive entries of the same field without going back
                        // through the switch.
                        var fieldNumber = source.FieldNumber;
                        // The outer loop already read the first entry's header, so one entry is
                        // read unconditionally. TryReadFieldHeader then consumes the next header
                        // only if it is the same field, and leaves any other header for the outer
                        // loop. Example: headers 5, 5, 7 read two entries here, then case 7 runs.
                        do
                        {
                            // Each entry is a length-delimited sub-message. StartSubItem limits
                            // the reader to it, and EndSubItem returns the reader to the outer
                            // message.
                            var dictEntry = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The pair is decoded by the KeyValuePair<int, string> overload of
                            // Read, starting from a default pair.
                            var pair = Read(default(global::System.Collections.Generic.KeyValuePair<int, string>), source);
                            // After the entry is closed, the pair is added through
                            // ICollection<KeyValuePair>.Add. On Dictionary that throws
                            // ArgumentException for a key already present, so a repeated key in
                            // the stream, or one the existing dictionary already held, fails the
                            // read.
                            global::ProtoBuf.ProtoReader.EndSubItem(dictEntry, source);
                            ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, string>>)field0).Add(pair);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        {
                            // The property is set only when a new dictionary was created, because
                            // an existing one was filled in place. If field 5 appears again later
                            // in the message, the dictionary stored now is found and extended.
                            var tmp = orig0 == field0 ? null : field0;
                            if (tmp is not null) instance.Reward = tmp;
                        }
                        continue;
                    case 6:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Same scheme as case 5, applied to CardID, an int-to-int map. The locals
                        // get new names because all switch sections share one scope.
                        System.Collections.Generic.Dictionary<int, int> field1, orig1;
                        field1 = instance.CardID;
                        orig1 = field1;
                        if (field1 is null) field1 = new System.Collections.Generic.Dictionary<int, int>();
                        // fieldNumber was declared in case 5 and is only reassigned here, which is
                        // allowed because switch sections share one declaration space. It is set
                        // before use in this section, so its value never comes from case 5.
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var dictEntry = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var pair = Read(default(global::System.Collections.Generic.KeyValuePair<int, int>), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(dictEntry, source);
                            ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, int>>)field1).Add(pair);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        {
                            // Only a newly created map is stored back into CardID.
                            var tmp = orig1 == field1 ? null : field1;
                            if (tmp is not null) instance.CardID = tmp;
                        }
                        continue;
                    case 7:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // STime and ETime overwrite on each occurrence, so the last one in the
                        // stream wins.
                        instance.STime = source.ReadInt32();
                        continue;
                    case 8:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.ETime = source.ReadInt32();
                        continue;
                    // Field numbers outside 1 to 8 are consumed and dropped, as in the PhotoInfo_m
                    // reader.
                    default:
                        if (instance is null)
                        {
                            instance = new global::activity();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.SkipField();
                        continue;
                }
            }
            // An empty message yields a fresh activity rather than null.
            if (instance is null)
            {
                instance = new global::activity();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Encodes a bagReward as fields 1 to 16 in ascending order: one string, twelve int32
        /// varints and three int-to-int dictionaries. A derived instance throws in the check below.
        /// </summary>
        private static void Write(global::bagReward instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::bagReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::bagReward), instance.GetType());
            // num is reused for every integer field. Each test both loads and checks the value, so
            // each property getter runs once.
            int num;
            // Name is the only string and comes first, as field 1 with tag byte 0x0A, which is (1
            // << 3) | 2.
            if ((object)(instance.Name) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Name, dest);
            }
            if ((num = instance.Type) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.TypeId) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.Gold) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.YuanBao) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.WuHun) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.Intimacy) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.Exploit) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            // Item (field 9), Card (field 10) and CShred (field 16) each write one
            // length-delimited entry per pair through the KeyValuePair<int, int> overload of
            // Write.
            if ((object)instance.Item is not null)
            {
                var arr = instance.Item;
                foreach (var pair in arr)
                {
                    // The tag for field 9, length-delimited, is (9 << 3) | 2 = 74, the single byte
                    // 0x4A.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                    Write(pair, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            if ((object)instance.Card is not null)
            {
                var arr = instance.Card;
                foreach (var pair in arr)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                    Write(pair, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            // Soul sits at field 11, after two of the dictionaries, so numeric and map fields
            // interleave in field-number order.
            if ((num = instance.Soul) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.Exp) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.EnergyMax) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.AttackNumMax) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.MaxCardNum) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((object)instance.CShred is not null)
            {
                var arr = instance.CShred;
                foreach (var pair in arr)
                {
                    // Field 16 is the first field whose tag needs two varint bytes: (16 << 3) | 2
                    // = 130, encoded as 0x82 0x01.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                    Write(pair, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a bagReward with the same merge rules. A string is kept when the read gives
        /// null, integers are overwritten, and dictionaries are extended in place or created.
        /// </summary>
        private static global::bagReward Read(global::bagReward instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp is not null) instance.Name = tmp;
                        }
                        continue;
                    case 2:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Type = source.ReadInt32();
                        continue;
                    case 3:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.TypeId = source.ReadInt32();
                        continue;
                    case 4:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Gold = source.ReadInt32();
                        continue;
                    case 5:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.YuanBao = source.ReadInt32();
                        continue;
                    case 6:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.WuHun = source.ReadInt32();
                        continue;
                    case 7:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Intimacy = source.ReadInt32();
                        continue;
                    case 8:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Exploit = source.ReadInt32();
                        continue;
                    case 9:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Item map: entries from consecutive field-9 tags are gathered in one
                        // pass, and a duplicate key throws from ICollection.Add.
                        System.Collections.Generic.Dictionary<int, int> field0, orig0;
                        field0 = instance.Item;
                        orig0 = field0;
                        if (field0 is null) field0 = new System.Collections.Generic.Dictionary<int, int>();
                        // fieldNumber is declared here and reused by cases 10 and 16.
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var dictEntry = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var pair = Read(default(global::System.Collections.Generic.KeyValuePair<int, int>), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(dictEntry, source);
                            ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, int>>)field0).Add(pair);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        {
                            // The map is reassigned only if a new one was made.
                            var tmp = orig0 == field0 ? null : field0;
                            if (tmp is not null) instance.Item = tmp;
                        }
                        continue;
                    case 10:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Card map, same pattern on field 10.
                        System.Collections.Generic.Dictionary<int, int> field1, orig1;
                        field1 = instance.Card;
                        orig1 = field1;
                        if (field1 is null) field1 = new System.Collections.Generic.Dictionary<int, int>();
                        // Reuses the fieldNumber declared in case 9.
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var dictEntry = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var pair = Read(default(global::System.Collections.Generic.KeyValuePair<int, int>), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(dictEntry, source);
                            ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, int>>)field1).Add(pair);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        {
                            var tmp = orig1 == field1 ? null : field1;
                            if (tmp is not null) instance.Card = tmp;
                        }
                        continue;
                    case 11:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Soul = source.ReadInt32();
                        continue;
                    case 12:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Exp = source.ReadInt32();
                        continue;
                    case 13:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.EnergyMax = source.ReadInt32();
                        continue;
                    case 14:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.AttackNumMax = source.ReadInt32();
                        continue;
                    case 15:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.MaxCardNum = source.ReadInt32();
                        continue;
                    case 16:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // CShred map, same pattern on field 16.
                        System.Collections.Generic.Dictionary<int, int> field2, orig2;
                        field2 = instance.CShred;
                        orig2 = field2;
                        if (field2 is null) field2 = new System.Collections.Generic.Dictionary<int, int>();
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            // Example: three field-16 entries in a row are read here in one pass.
                            // A following header for any other field is left for ReadFieldHeader
                            // in the outer loop.
                            var dictEntry = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var pair = Read(default(global::System.Collections.Generic.KeyValuePair<int, int>), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(dictEntry, source);
                            ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, int>>)field2).Add(pair);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        {
                            var tmp = orig2 == field2 ? null : field2;
                            if (tmp is not null) instance.CShred = tmp;
                        }
                        continue;
                    default:
                        if (instance is null)
                        {
                            instance = new global::bagReward();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Unknown or out-of-range field numbers are consumed and dropped.
                        source.SkipField();
                        continue;
                }
            }
            // An empty message returns a fresh bagReward rather than null.
            if (instance is null)
            {
                instance = new global::bagReward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Encodes a TalentType as fields 1 to 10. Fields 1 to 4 and 8 to 10 are int32 varints,
        /// fields 5 to 7 are strings, and each is left out when zero or null.
        /// </summary>
        private static void Write(global::TalentType instance, global::ProtoBuf.ProtoWriter dest)
        {
            // A derived instance throws rather than being written as the base type.
            if (instance.GetType() != typeof(global::TalentType)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::TalentType), instance.GetType());
            int num;
            // Example: an instance with every integer at zero and every string null writes no
            // bytes at all. A reader then returns a fresh object with defaults.
            if ((num = instance.ID) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.MType) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.Type) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.Propety) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            // Name, Image and Descr are written when non-null, including when empty, as fields 5
            // to 7.
            if ((object)(instance.Name) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Name, dest);
            }
            if ((object)(instance.Image) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Image, dest);
            }
            if ((object)(instance.Descr) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Descr, dest);
            }
            // MaxLevel 0 writes nothing. MaxLevel 300 writes tag 0x40, which is 8 << 3, then the
            // two-byte varint 0xAC 0x02.
            if ((num = instance.MaxLevel) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            if ((num = instance.FType) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            // TabType is last, at field 10 with tag 0x50.
            if ((num = instance.TabType) != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
