public sealed partial class MyGameInfoSerializer : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Encodes one dictionary entry as a two-field message. The int key always goes out as field 1,
    /// varint-encoded, and the value goes out as field 2 only when it is non-null, so a null value
    /// produces an entry that carries just its key. A key of zero is still written, because nothing
    /// here tests for a default.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, UserLevelExpMax_t> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        // Field 1 with the varint wire type gives the header byte (1 << 3) | 0 = 0x08. A key of 7
        // then follows as the single byte 0x07, so the key part is 08 07.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        UserLevelExpMax_t value = keyValuePair.Value;
        // Leaving field 2 out entirely is how a null value is represented. The matching Read then
        // keeps whatever value its incoming pair held for that entry.
        if (value != null) {
            // Wire type String is protobuf's length-delimited type, so the header here is (2 << 3)
            // | 2 = 0x12, and the nested message bytes follow a length prefix.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // The token returned here must be passed to EndSubItem on the same writer once the
            // nested fields are written. The two calls bracket the nested message so that its
            // length can be settled when it ends.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // Overload resolution picks the Write overload that takes a UserLevelExpMax_t, so the
            // value's own fields are serialized here, inside the open sub-item.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes one entry in the layout the matching Write produces. Key and value start from the
    /// pair passed in, so a field absent from the data leaves the incoming part in place. A new
    /// pair is returned because a KeyValuePair cannot be changed after construction.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, UserLevelExpMax_t> Read(System.Collections.Generic.KeyValuePair<int, UserLevelExpMax_t> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        UserLevelExpMax_t value = keyValuePair.Value;
		int fieldNumber;
		// The loop runs until ReadFieldHeader reports no further field (zero or less), which
		// happens at the end of the current message. Each pass consumes exactly one field,
		// whatever its number.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    // If field 1 occurs more than once, each occurrence overwrites key, so the
                    // last one read wins.
                    key = reader.ReadInt32();
                    break;
                case 2:
                    // The current value is handed to the nested Read so that a repeated field 2
                    // merges into what an earlier occurrence produced instead of starting from
                    // scratch.
                    UserLevelExpMax_t obj = value;
                    // StartSubItem limits the reader to the nested message. EndSubItem with the
                    // same token must follow before the next field of this entry is read, or the
                    // outer loop would resume at the wrong position.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    UserLevelExpMax_t newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null result from the nested Read leaves the existing value untouched
                    // rather than clearing it.
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    // Field numbers other than 1 and 2 are consumed according to their wire type
                    // and discarded, so data that carries extra fields still decodes.
                    reader.SkipField();
                    break;
            }
        }
        // Traced example: for the bytes 08 07 with no field 2 and an incoming pair of (0, null),
        // the result is (7, null).
        var result = new System.Collections.Generic.KeyValuePair<int, UserLevelExpMax_t>(key, value);
        return result;
    }

    /// <summary>
    /// Writes a OneStageInfo entry in the same two-field layout as the other entry writers here:
    /// the key as varint field 1, and the value as nested field 2 only when present.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, OneStageInfo> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Negative int keys are sign-extended to 64 bits on the wire. A key of -1 therefore takes
        // ten bytes, while keys from 0 to 127 take one.
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        OneStageInfo value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // Everything written to the writer between this call and EndSubItem becomes part of
            // the OneStageInfo value's bytes, so nothing else may be written in between.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads back a OneStageInfo entry. Because key and value begin as the caller's pair, the
    /// caller decides what a missing field defaults to.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, OneStageInfo> Read(System.Collections.Generic.KeyValuePair<int, OneStageInfo> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        OneStageInfo value = keyValuePair.Value;
		int fieldNumber;
		// An entry with no fields at all exits the loop at once and returns the incoming pair
		// unchanged.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    OneStageInfo obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The OneStageInfo overload of Read fills or updates the object passed in, or
                    // builds one when obj is null, and returns the result.
                    OneStageInfo newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    // Skipping keeps this reader tolerant of fields added to the entry later,
                    // since they are neither stored nor rejected.
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, OneStageInfo>(key, value);
        return result;
    }

    /// <summary>
    /// Serializes an int-keyed OneTreasureScrap entry. The key is emitted before the value, though
    /// the matching reader does not rely on that order.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, OneTreasureScrap> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        OneTreasureScrap value = keyValuePair.Value;
        // A null OneTreasureScrap yields an entry of only the key bytes, for example 08 05 for key
        // 5.
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // Dispatches to the OneTreasureScrap overload, which writes that object's fields into
            // the already opened sub-item.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes a OneTreasureScrap entry. Fields are handled as they arrive, so an entry whose field
    /// 2 precedes field 1 decodes to the same pair.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, OneTreasureScrap> Read(System.Collections.Generic.KeyValuePair<int, OneTreasureScrap> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        OneTreasureScrap value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    OneTreasureScrap obj = value;
                    // Entering the sub-item first makes the nested Read see only the bytes of this
                    // value, so it stops at the value's end instead of consuming the rest of the
                    // entry.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    OneTreasureScrap newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // When the nested read yields null, the OneTreasureScrap already held,
                    // possibly the one from the incoming pair, is kept.
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, OneTreasureScrap>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed OneBoss entry. The key is always present on the wire, and the value only
    /// when it is not null.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, OneBoss> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        OneBoss value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // Opens the length-delimited frame for the OneBoss value. The matching EndSubItem
            // below closes it with the same token.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a OneBoss entry. Traced example: incoming (0, null), field 1 carrying 3, then field 2
    /// carrying a nested OneBoss, returns (3, the OneBoss built by the nested Read).
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, OneBoss> Read(System.Collections.Generic.KeyValuePair<int, OneBoss> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        OneBoss value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    // obj is the OneBoss held so far, which is null on the first field 2 when the
                    // incoming pair had no value.
                    OneBoss obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    OneBoss newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Only a non-null result replaces the held OneBoss, so a nested read that
                    // produces nothing cannot wipe out an earlier value.
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, OneBoss>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed OneSkillInfo entry. A key of 0 still costs two bytes, 08 00, because the
    /// key field is never omitted.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, OneSkillInfo> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        OneSkillInfo value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // The OneSkillInfo overload emits that object's own fields, and the enclosing sub-item
            // frames them as field 2.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes a OneSkillInfo entry. Repeated field 2 occurrences accumulate, because each one is
    /// read into the object produced by the previous one.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, OneSkillInfo> Read(System.Collections.Generic.KeyValuePair<int, OneSkillInfo> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        OneSkillInfo value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    OneSkillInfo obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // If the stream holds field 2 twice, the second call receives the object from
                    // the first as obj, and the returned object becomes the held value.
                    OneSkillInfo newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    // An unexpected field such as field 3 with a varint is read past and dropped,
                    // leaving key and value as they were.
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, OneSkillInfo>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed CardOrgAttr entry as field 1 (varint key) and, when the value exists,
    /// field 2 (length-delimited CardOrgAttr).
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, CardOrgAttr> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        CardOrgAttr value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // The CardOrgAttr value is framed as its own message so that its fields cannot be
            // confused with fields 1 and 2 of the entry.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a CardOrgAttr entry, keeping the incoming key and value for any field the data lacks.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, CardOrgAttr> Read(System.Collections.Generic.KeyValuePair<int, CardOrgAttr> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        CardOrgAttr value = keyValuePair.Value;
		int fieldNumber;
		// Reading stops at the end of the entry's bytes, so a following entry in the stream is
		// never consumed by this loop.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    CardOrgAttr obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The CardOrgAttr overload builds or updates the value from the nested bytes
                    // only.
                    CardOrgAttr newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, CardOrgAttr>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed EquipOrgAttr entry. For key 2 and a present value, the output starts
    /// with 08 02 12 followed by the length-prefixed EquipOrgAttr fields.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, EquipOrgAttr> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        EquipOrgAttr value = keyValuePair.Value;
        // A null EquipOrgAttr is written as the key alone. When read back, the entry's value is
        // whatever the reader's incoming pair held.
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads an EquipOrgAttr entry back into a freshly constructed pair made from the possibly
    /// updated key and value.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, EquipOrgAttr> Read(System.Collections.Generic.KeyValuePair<int, EquipOrgAttr> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        EquipOrgAttr value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    EquipOrgAttr obj = value;
                    // Opens the nested EquipOrgAttr frame. Its token is closed by EndSubItem after
                    // the nested Read returns, keeping the reader positioned at the next entry
                    // field.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    EquipOrgAttr newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, EquipOrgAttr>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed BigCrossing entry in the shared key-then-optional-value layout.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, BigCrossing> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        BigCrossing value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem must be paired one to one and in nested order. Leaving
            // this token unended would leave the BigCrossing frame open for the rest of the
            // output.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes a BigCrossing entry, starting from the caller's pair.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, BigCrossing> Read(System.Collections.Generic.KeyValuePair<int, BigCrossing> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        BigCrossing value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    BigCrossing obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The held BigCrossing is passed in so the nested Read can update it rather
                    // than allocate a new one each time field 2 appears.
                    BigCrossing newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    // Any field number besides 1 and 2 is passed over according to its wire type
                    // and not stored anywhere.
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, BigCrossing>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed OneAreaInfo entry: key first as varint field 1, then the OneAreaInfo as
    /// nested field 2 when not null.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, OneAreaInfo> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        OneAreaInfo value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // The OneAreaInfo overload writes the area's fields inside the open sub-item.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a OneAreaInfo entry. An entry that carries only field 1 keeps the incoming OneAreaInfo
    /// and changes only the key.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, OneAreaInfo> Read(System.Collections.Generic.KeyValuePair<int, OneAreaInfo> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        OneAreaInfo value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    OneAreaInfo obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Parses the nested OneAreaInfo within the limit that StartSubItem set.
                    OneAreaInfo newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, OneAreaInfo>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed OneAreaCityInfo entry in the same field 1 and field 2 layout used
    /// throughout this class.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, OneAreaCityInfo> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        OneAreaCityInfo value = keyValuePair.Value;
        // The null test is the only thing deciding whether field 2 appears, so an existing but
        // empty OneAreaCityInfo is still written as a present, zero-content sub-message.
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a OneAreaCityInfo entry. The last field 1 read sets the key, and successive field 2
    /// occurrences fold into one value.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, OneAreaCityInfo> Read(System.Collections.Generic.KeyValuePair<int, OneAreaCityInfo> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        OneAreaCityInfo value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    OneAreaCityInfo obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    OneAreaCityInfo newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Keeps the previously held OneAreaCityInfo when the nested read returns null.
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, OneAreaCityInfo>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed OneItemInfo entry. Key 300 encodes as 08 AC 02, since 300 needs two
    /// varint bytes.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, OneItemInfo> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        OneItemInfo value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // Serializes the OneItemInfo's fields through its own overload inside the sub-item
            // frame.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a OneItemInfo entry. Key and value fall back to the incoming pair when their fields
    /// are missing.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, OneItemInfo> Read(System.Collections.Generic.KeyValuePair<int, OneItemInfo> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        OneItemInfo value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    OneItemInfo obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The nested OneItemInfo read consumes exactly the bytes of field 2's frame.
                    OneItemInfo newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, OneItemInfo>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed CardArmInfo entry, emitting field 2 only for a non-null CardArmInfo.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, CardArmInfo> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        CardArmInfo value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // The CardArmInfo overload writes the nested fields between the paired sub-item calls.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes a CardArmInfo entry in any field order, keeping the caller's key or value for
    /// whatever is absent.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, CardArmInfo> Read(System.Collections.Generic.KeyValuePair<int, CardArmInfo> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        CardArmInfo value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    CardArmInfo obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    CardArmInfo newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null nested result cannot replace a CardArmInfo already held.
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, CardArmInfo>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed PhotoInfo_m entry with the key as varint field 1 and the PhotoInfo_m as
    /// length-delimited field 2.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, PhotoInfo_m> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        PhotoInfo_m value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // Opens the frame for the PhotoInfo_m value. It is ended with this same token once the
            // overload has written the value's fields.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a PhotoInfo_m entry, returning a new pair built from the final key and value.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, PhotoInfo_m> Read(System.Collections.Generic.KeyValuePair<int, PhotoInfo_m> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        PhotoInfo_m value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    PhotoInfo_m obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current PhotoInfo_m is given to the nested Read so that repeated
                    // occurrences merge.
                    PhotoInfo_m newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, PhotoInfo_m>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed activity entry in the shared layout. A null activity leaves only the key
    /// on the wire.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, activity> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        activity value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // The activity overload serializes the value's own fields inside the sub-item.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes an activity entry, defaulting to the incoming pair's key and value.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, activity> Read(System.Collections.Generic.KeyValuePair<int, activity> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        activity value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    activity obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    activity newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Replaces the held activity only with a non-null result from the nested read.
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, activity>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed bagReward entry, omitting field 2 when the bagReward is null.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, bagReward> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        bagReward value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // The bagReward overload writes the nested fields, which the surrounding sub-item
            // frames as one length-delimited field.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a bagReward entry. Extra fields are skipped, and later copies of field 1 override
    /// earlier ones.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, bagReward> Read(System.Collections.Generic.KeyValuePair<int, bagReward> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        bagReward value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    bagReward obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Parses the nested bagReward, merging into the one already held if there is
                    // one.
                    bagReward newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, bagReward>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-to-int entry. Unlike the object-valued writers, both fields are always emitted
    /// as varints, so a value of 0 is written rather than omitted. Entry (2, 300) encodes as 08 02
    /// 10 AC 02.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, int> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        int value = keyValuePair.Value;
        // Field 2 here uses the varint wire type, giving header (2 << 3) | 0 = 0x10 instead of the
        // 0x12 used for nested values.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    }

    /// <summary>
    /// Reads an int-to-int entry. Both parts are plain varints, so no sub-item is opened, and a
    /// missing field keeps the incoming number.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, int> Read(System.Collections.Generic.KeyValuePair<int, int> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        int value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    // A repeated field 2 simply overwrites the value, so the last occurrence wins.
                    // Nothing is merged for a plain int.
                    value = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, int>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed TalentType entry with the TalentType framed as nested field 2 when it is
    /// not null.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, TalentType> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        TalentType value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // The TalentType overload writes the value's fields inside the open sub-item.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes a TalentType entry, keeping the caller's value when field 2 is absent or its nested
    /// read returns null.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, TalentType> Read(System.Collections.Generic.KeyValuePair<int, TalentType> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        TalentType value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    TalentType obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Reads the nested TalentType within the frame that StartSubItem limited.
                    TalentType newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, TalentType>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed TalentInfo_M entry in the shared layout. The key is emitted even when it
    /// is zero.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, TalentInfo_M> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        TalentInfo_M value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // Serializes the TalentInfo_M through its own overload between the paired sub-item
            // calls.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a TalentInfo_M entry. The fields may come in either order, and unknown ones are
    /// skipped.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, TalentInfo_M> Read(System.Collections.Generic.KeyValuePair<int, TalentInfo_M> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        TalentInfo_M value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    TalentInfo_M obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The held TalentInfo_M is passed in so that a second field 2 updates it
                    // rather than discarding it.
                    TalentInfo_M newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, TalentInfo_M>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed BattleAward entry. Field 2 appears only for a non-null BattleAward.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, BattleAward> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        BattleAward value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // The BattleAward overload writes the award's fields inside the frame opened above.
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes a BattleAward entry into a new pair, keeping the incoming pair's key or value for
    /// any absent field.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, BattleAward> Read(System.Collections.Generic.KeyValuePair<int, BattleAward> keyValuePair, ProtoBuf.ProtoReader reader) {
        int key = keyValuePair.Key;
        BattleAward value = keyValuePair.Value;
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    BattleAward obj = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    BattleAward newValue = MyGameInfoSerializer.Read(obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Keeps the BattleAward already held when the nested read produces null.
                    if (newValue != null) {
                        value = newValue;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        var result = new System.Collections.Generic.KeyValuePair<int, BattleAward>(key, value);
        return result;
    }

    /// <summary>
    /// Writes an int-keyed FightCityReward entry with the same layout: varint key as field 1, then
    /// the FightCityReward as length-delimited field 2 when present.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, FightCityReward> keyValuePair, ProtoBuf.ProtoWriter writer) {
        int key = keyValuePair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        FightCityReward value = keyValuePair.Value;
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // Opens the frame for the FightCityReward value. The EndSubItem below closes it with
            // this token after the overload has written the reward's fields.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            MyGameInfoSerializer.Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
}
