public sealed partial class MyGameInfoSerializer : ProtoBuf.Meta.TypeModel {
    
    /// <summary>
    /// Serializes one OneAreaInfo as protobuf fields 1 to 8 in ascending order, leaving out every
    /// field that holds 0 (ints) or null (strings and the dictionary). An omitted field is simply
    /// absent on the wire, so the matching Read leaves that member at whatever the constructor
    /// gives it. Field numbers and wire types here must stay identical to the OneAreaInfo Read
    /// overload below, or values land in the wrong members or fail to decode.
    /// </summary>
    private static void Write(global::OneAreaInfo obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a derived class throws here before any
        // byte is written, because this method only knows this type's field layout.
        if ((obj.GetType() != typeof(global::OneAreaInfo))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::OneAreaInfo), obj.GetType());
        }
        // Zero counts as "not set": an ID of 0 produces no bytes at all, so it round-trips only if
        // the constructor also leaves ID at 0. Under standard protobuf int32 encoding a negative
        // value is written as a ten-byte varint, while small positive values take one or two
        // bytes.
        if ((obj.ID != 0)) {
            int val0 = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
        }
        else {
        }
        // Null strings are skipped. An empty string is not null, so it is still written as a
        // zero-length field and comes back as an empty string rather than null.
        if ((obj.Name != null)) {
            string val1 = obj.Name;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        else {
        }
        if ((obj.Image != null)) {
            string val2 = obj.Image;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val2, dest);
        }
        else {
        }
        if ((obj.Descr != null)) {
            string val3 = obj.Descr;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val3, dest);
        }
        else {
        }
        // RewardType, RewardVal and RewardID (fields 5 to 7) follow the same omit-when-zero rule
        // as field 1, each checked independently.
        if ((obj.RewardType != 0)) {
            int val4 = obj.RewardType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        else {
        }
        if ((obj.RewardVal != 0)) {
            int val5 = obj.RewardVal;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        }
        else {
        }
        if ((obj.RewardID != 0)) {
            int val6 = obj.RewardID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        }
        else {
        }
        // The dictionary goes out as a repeated field 8 with one length-delimited entry per
        // key/value pair, in the dictionary's enumeration order. A null dictionary and an empty
        // one both write nothing, so a reader cannot tell them apart.
        global::System.Collections.Generic.Dictionary<int, int> kvs = obj.AreaCityID;
        if ((kvs != null)) {
            using (global::System.Collections.Generic.Dictionary<int, int>.Enumerator en = kvs.GetEnumerator()) {
                for (
                ; en.MoveNext(); 
                ) {
                    global::System.Collections.Generic.KeyValuePair<int, int> kv = en.Current;
                    // Every pair gets its own header with the same field number. Entries are
                    // repeated one by one, not packed into a single field.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed frame whose size is only known once the
                    // pair has been written. The returned token must be handed to EndSubItem on
                    // the same writer, with no other frame left open in between, so that the
                    // prefix is completed.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                    // The key and value are written inside the frame by the Write overload that
                    // takes a KeyValuePair<int, int>.
                    Write(kv, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        else {
        }
    }
    
    /// <summary>
    /// Fills a OneAreaInfo from the fields of the current message. It merges into obj when one is
    /// passed and otherwise creates one. Fields may come in any order and may repeat: for ints and
    /// strings the last occurrence wins, while every field 8 entry adds to the dictionary.
    /// </summary>
    private static global::OneAreaInfo Read(global::OneAreaInfo obj, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 or less at the end of the current message or sub-item, which
        // ends the loop. Every handled branch ends with continue, so exactly one handler runs per
        // field.
        for (
        ; ((num = source.ReadFieldHeader()) > 0); 
        ) {
            if ((num == 1)) {
                // The instance is created lazily, at the first field seen, and registered with the
                // reader through NoteObject before any member is set. The same guard repeats in
                // every branch so that whichever field arrives first creates it.
                if ((obj == null)) {
                    global::OneAreaInfo created = new global::OneAreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.ID = source.ReadInt32();
                continue;
            }
            if ((num == 2)) {
                if ((obj == null)) {
                    global::OneAreaInfo created = new global::OneAreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneAreaInfo val = obj;
                // A null result leaves Name as it was instead of clearing it, so when merging into
                // an existing object the old value survives.
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Name = tmp;
                }
                continue;
            }
            // Image (field 3) and Descr (field 4) are handled exactly like Name: a null read keeps
            // the current value.
            if ((num == 3)) {
                if ((obj == null)) {
                    global::OneAreaInfo created = new global::OneAreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneAreaInfo val = obj;
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Image = tmp;
                }
                continue;
            }
            if ((num == 4)) {
                if ((obj == null)) {
                    global::OneAreaInfo created = new global::OneAreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneAreaInfo val = obj;
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Descr = tmp;
                }
                continue;
            }
            // Fields 5 to 7 overwrite the int member on each occurrence, so if a field repeats,
            // the last value read is the one kept.
            if ((num == 5)) {
                if ((obj == null)) {
                    global::OneAreaInfo created = new global::OneAreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.RewardType = source.ReadInt32();
                continue;
            }
            if ((num == 6)) {
                if ((obj == null)) {
                    global::OneAreaInfo created = new global::OneAreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.RewardVal = source.ReadInt32();
                continue;
            }
            if ((num == 7)) {
                if ((obj == null)) {
                    global::OneAreaInfo created = new global::OneAreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.RewardID = source.ReadInt32();
                continue;
            }
            // Entries for the dictionary can arrive in several separate runs of field 8. Each run
            // re-enters this branch, and a later run finds the dictionary already on the object
            // and keeps adding to it.
            if ((num == 8)) {
                if ((obj == null)) {
                    global::OneAreaInfo created = new global::OneAreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneAreaInfo val = obj;
                // The dictionary found on the object is kept in oldVal so the end of the branch
                // can tell whether a new one had to be made.
                global::System.Collections.Generic.Dictionary<int, int> arg = val.AreaCityID;
                global::System.Collections.Generic.Dictionary<int, int> oldVal = arg;
                // When the object has no dictionary yet, entries are collected in a fresh one that
                // is attached only after the whole run has been read.
                if ((arg == null)) {
                    arg = new global::System.Collections.Generic.Dictionary<int, int>();
                }
                // Remembers field number 8 so the loop below can keep consuming the directly
                // following headers that carry the same number, without returning to the outer
                // loop.
                int field = source.FieldNumber;
                do {
                    global::System.Collections.Generic.Dictionary<int, int> target = arg;
                    // A default pair (key 0, value 0) is passed in as the starting value. The
                    // KeyValuePair Read overload returns the decoded pair, and that returned pair
                    // is what gets stored.
                    global::System.Collections.Generic.KeyValuePair<int, int> pair = default(global::System.Collections.Generic.KeyValuePair<int, int>);
                    global::System.Collections.Generic.KeyValuePair<int, int> local = pair;
                    // Each entry is its own length-delimited sub-item. StartSubItem and EndSubItem
                    // must bracket the inner Read so that the reader stops at the entry's end and
                    // then resumes in the outer message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::System.Collections.Generic.KeyValuePair<int, int> item = Read(local, source);
                    // After the frame is closed, the pair is added through
                    // ICollection<KeyValuePair<int, int>>.Add. On a Dictionary this throws
                    // ArgumentException for a key that is already present, so a repeated key in
                    // the data aborts the read instead of overwriting the earlier value.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, int>>)target).Add(item);
                }
                while (source.TryReadFieldHeader(field));
                // For example, if AreaCityID was null, arg is a new dictionary that differs from
                // oldVal (null), so the filled dictionary is assigned. If AreaCityID already
                // existed, arg is that same instance and was filled in place, so tmp is null and
                // no assignment is needed.
                global::System.Collections.Generic.Dictionary<int, int> tmp = ((oldVal == arg) ? null : arg);
                if ((tmp == null)) {
                }
                else {
                    val.AreaCityID = tmp;
                }
                continue;
            }
            // An unknown field number still creates the instance, then the whole field is skipped
            // according to its wire type. Data that carries extra fields therefore reads without
            // error and those fields are dropped.
            if ((obj == null)) {
                global::OneAreaInfo created = new global::OneAreaInfo();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        // A message with no fields (empty input or an empty sub-item) yields a new default
        // instance instead of null when no obj was passed in.
        if ((obj == null)) {
            global::OneAreaInfo created = new global::OneAreaInfo();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes a OneAreaCityInfo as eight flat fields, numbered 1 to 8, with no nested items. Ints
    /// equal to 0 and null strings are omitted, as in the OneAreaInfo writer, and an exact-type
    /// check runs first.
    /// </summary>
    private static void Write(global::OneAreaCityInfo obj, ProtoBuf.ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::OneAreaCityInfo))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::OneAreaCityInfo), obj.GetType());
        }
        if ((obj.ID != 0)) {
            int val0 = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
        }
        else {
        }
        // AreaID is written as its own varint. This message holds no reference to a OneAreaInfo
        // object, only the number.
        if ((obj.AreaID != 0)) {
            int val1 = obj.AreaID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        }
        else {
        }
        if ((obj.Name != null)) {
            string val2 = obj.Name;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val2, dest);
        }
        else {
        }
        if ((obj.Image != null)) {
            string val3 = obj.Image;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val3, dest);
        }
        else {
        }
        // Type here is a plain int written as a varint, unlike the enum-typed Type of OneItemInfo
        // further down.
        if ((obj.Type != 0)) {
            int val4 = obj.Type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        else {
        }
        if ((obj.Salary != 0)) {
            int val5 = obj.Salary;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        }
        else {
        }
        if ((obj.NeedLevel != 0)) {
            int val6 = obj.NeedLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        }
        else {
        }
        // Occupancy is the last field. Its number 8 must match the branch num == 8 in the Read
        // overload that follows.
        if ((obj.Occupancy != 0)) {
            int val7 = obj.Occupancy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        }
        else {
        }
    }
    
    /// <summary>
    /// Reads a OneAreaCityInfo field by field, using the same numbers and wire types as the writer
    /// above. Repeated fields keep their last value, and missing fields keep the constructor's
    /// values.
    /// </summary>
    private static global::OneAreaCityInfo Read(global::OneAreaCityInfo obj, ProtoBuf.ProtoReader source) {
        int num;
        for (
        ; ((num = source.ReadFieldHeader()) > 0); 
        ) {
            // In every branch the instance is created lazily at the first field seen and
            // registered through NoteObject before any member is assigned.
            if ((num == 1)) {
                if ((obj == null)) {
                    global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.ID = source.ReadInt32();
                continue;
            }
            if ((num == 2)) {
                if ((obj == null)) {
                    global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.AreaID = source.ReadInt32();
                continue;
            }
            if ((num == 3)) {
                if ((obj == null)) {
                    global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneAreaCityInfo val = obj;
                string tmp = source.ReadString();
                // Null string results are ignored, so Name and Image keep their current values
                // when merging into a passed-in object.
                if ((tmp == null)) {
                }
                else {
                    val.Name = tmp;
                }
                continue;
            }
            if ((num == 4)) {
                if ((obj == null)) {
                    global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneAreaCityInfo val = obj;
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Image = tmp;
                }
                continue;
            }
            if ((num == 5)) {
                if ((obj == null)) {
                    global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.Type = source.ReadInt32();
                continue;
            }
            if ((num == 6)) {
                if ((obj == null)) {
                    global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.Salary = source.ReadInt32();
                continue;
            }
            if ((num == 7)) {
                if ((obj == null)) {
                    global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.NeedLevel = source.ReadInt32();
                continue;
            }
            if ((num == 8)) {
                if ((obj == null)) {
                    global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.Occupancy = source.ReadInt32();
                continue;
            }
            // Unknown fields are skipped after making sure an instance exists, so extra fields in
            // the data do not stop the read.
            if ((obj == null)) {
                global::OneAreaCityInfo created = new global::OneAreaCityInfo();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        // An empty message still returns a new default instance rather than null.
        if ((obj == null)) {
            global::OneAreaCityInfo created = new global::OneAreaCityInfo();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes a OneItemInfo as fields 1 to 13. Zero ints, null strings and a zero Type are omitted,
    /// and field 3 converts the ItemType enum to wire numbers through an explicit table. The branch
    /// order in the Read overload for OneItemInfo must map the same numbers back.
    /// </summary>
    private static void Write(global::OneItemInfo obj, ProtoBuf.ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::OneItemInfo))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::OneItemInfo), obj.GetType());
        }
        if ((obj.ID != 0)) {
            int val0 = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
        }
        else {
        }
        if ((obj.Name != null)) {
            string val1 = obj.Name;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        else {
        }
        // The comparison with 0 means a Type whose underlying value is 0 is omitted like any other
        // default. Every non-zero value must be one of the six members listed below, or the write
        // throws.
        if ((obj.Type != 0)) {
            global::ItemType val2 = obj.Type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            global::ItemType val = val2;
            // Each member is written as the number in its branch (1, 2, 3, 4, 10, 11). For
            // example, ItemType.十级 goes out as varint 10. Read uses the same table in reverse, so
            // both tables have to change together.
            if ((val == global::ItemType.一级)) {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
            else {
                if ((val == global::ItemType.二级)) {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
                else {
                    if ((val == global::ItemType.三级)) {
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    }
                    else {
                        if ((val == global::ItemType.四级)) {
                            ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        }
                        else {
                            if ((val == global::ItemType.十级)) {
                                ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                            }
                            else {
                                if ((val == global::ItemType.十一级)) {
                                    ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                                }
                                else {
                                    // Any other non-zero value, for instance an integer cast to
                                    // ItemType that matches no listed member, reaches
                                    // ThrowEnumException here after the field header has already
                                    // been written.
                                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                                }
                            }
                        }
                    }
                }
            }
        }
        else {
        }
        if ((obj.Descr != null)) {
            string val3 = obj.Descr;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val3, dest);
        }
        else {
        }
        if ((obj.Image != null)) {
            string val4 = obj.Image;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val4, dest);
        }
        else {
        }
        // Price, Status, GoldPrice, Uses, Params, VipBuyLv, RewardID and LianxuUse (fields 6 to
        // 13) are plain ints, each omitted on its own when it is 0.
        if ((obj.Price != 0)) {
            int val5 = obj.Price;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        }
        else {
        }
        if ((obj.Status != 0)) {
            int val6 = obj.Status;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        }
        else {
        }
        if ((obj.GoldPrice != 0)) {
            int val7 = obj.GoldPrice;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        }
        else {
        }
        if ((obj.Uses != 0)) {
            int val8 = obj.Uses;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        }
        else {
        }
        if ((obj.Params != 0)) {
            int val9 = obj.Params;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
        }
        else {
        }
        if ((obj.VipBuyLv != 0)) {
            int val10 = obj.VipBuyLv;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val10, dest);
        }
        else {
        }
        if ((obj.RewardID != 0)) {
            int val11 = obj.RewardID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val11, dest);
        }
        else {
        }
        if ((obj.LianxuUse != 0)) {
            int val12 = obj.LianxuUse;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val12, dest);
        }
        else {
        }
    }
    
    /// <summary>
    /// Fills a OneItemInfo from the message, converting field 3 from its wire number to ItemType.
    /// Unknown fields are skipped, and a repeated field keeps its last value.
    /// </summary>
    private static global::OneItemInfo Read(global::OneItemInfo obj, ProtoBuf.ProtoReader source) {
        // Declared once outside the loop. Each field 3 occurrence assigns it before it is stored,
        // so a value left over from an earlier field 3 is never written to Type.
        global::ItemType itemType = default(global::ItemType);
        int num;
        for (
        ; ((num = source.ReadFieldHeader()) > 0); 
        ) {
            if ((num == 1)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.ID = source.ReadInt32();
                continue;
            }
            if ((num == 2)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneItemInfo val = obj;
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Name = tmp;
                }
                continue;
            }
            if ((num == 3)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneItemInfo val = obj;
                // For example, raw 10 selects ItemType.十级 and raw 11 selects ItemType.十一级. Raw 5
                // matches no branch and reaches ThrowEnumException, as does raw 0, which the
                // writer never produces because a zero Type is omitted.
                int raw = source.ReadInt32();
                if ((raw == 1)) {
                    itemType = global::ItemType.一级;
                }
                else {
                    if ((raw == 2)) {
                        itemType = global::ItemType.二级;
                    }
                    else {
                        if ((raw == 3)) {
                            itemType = global::ItemType.三级;
                        }
                        else {
                            if ((raw == 4)) {
                                itemType = global::ItemType.四级;
                            }
                            else {
                                if ((raw == 10)) {
                                    itemType = global::ItemType.十级;
                                }
                                else {
                                    if ((raw == 11)) {
                                        itemType = global::ItemType.十一级;
                                    }
                                    else {
                                        source.ThrowEnumException(typeof(global::ItemType), raw);
                                    }
                                }
                            }
                        }
                    }
                }
                // Unlike the string fields, Type is assigned on every matched occurrence, so a
                // later field 3 overwrites an earlier one.
                val.Type = itemType;
                continue;
            }
            if ((num == 4)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneItemInfo val = obj;
                // A null read for Descr or Image keeps the existing value rather than clearing it.
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Descr = tmp;
                }
                continue;
            }
            if ((num == 5)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::OneItemInfo val = obj;
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Image = tmp;
                }
                continue;
            }
            if ((num == 6)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.Price = source.ReadInt32();
                continue;
            }
            if ((num == 7)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.Status = source.ReadInt32();
                continue;
            }
            if ((num == 8)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.GoldPrice = source.ReadInt32();
                continue;
            }
            if ((num == 9)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.Uses = source.ReadInt32();
                continue;
            }
            if ((num == 10)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.Params = source.ReadInt32();
                continue;
            }
            if ((num == 11)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.VipBuyLv = source.ReadInt32();
                continue;
            }
            if ((num == 12)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.RewardID = source.ReadInt32();
                continue;
            }
            if ((num == 13)) {
                if ((obj == null)) {
                    global::OneItemInfo created = new global::OneItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.LianxuUse = source.ReadInt32();
                continue;
            }
            // Unknown field numbers create the instance if needed and are then skipped.
            if ((obj == null)) {
                global::OneItemInfo created = new global::OneItemInfo();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        // With no fields at all, a new default instance is returned instead of null.
        if ((obj == null)) {
            global::OneItemInfo created = new global::OneItemInfo();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes a CardArmInfo as four fields. Field 1 converts the CardArmType enum to the numbers 1
    /// to 3 through an explicit table, field 2 is a plain int, and fields 3 and 4 are strings
    /// omitted when null.
    /// </summary>
    private static void Write(global::CardArmInfo obj, ProtoBuf.ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::CardArmInfo))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CardArmInfo), obj.GetType());
        }
        // An AID whose underlying value is 0 is omitted. Any other value must match one of the
        // three members below.
        if ((obj.AID != 0)) {
            global::CardArmType val0 = obj.AID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            global::CardArmType val = val0;
            // 武器 is written as 1, 防御 as 2 and 组_装 as 3. The CardArmInfo Read overload maps the
            // same numbers back, so the two tables must stay in step.
            if ((val == global::CardArmType.武器)) {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
            else {
                if ((val == global::CardArmType.防御)) {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
                else {
                    if ((val == global::CardArmType.组_装)) {
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    }
                    else {
                        // A non-zero AID outside the three listed members reaches
                        // ThrowEnumException after the field 1 header has been emitted.
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    }
                }
            }
        }
        else {
        }
        if ((obj.Type != 0)) {
            int val1 = obj.Type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        }
        else {
        }
        if ((obj.Name != null)) {
            string val2 = obj.Name;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val2, dest);
        }
        else {
        }
        if ((obj.Image != null)) {
            string val3 = obj.Image;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val3, dest);
        }
        else {
        }
    }
    
    /// <summary>
    /// Reads a CardArmInfo. Field 1 is converted back from its wire number to CardArmType, the
    /// other fields are copied directly, and unknown fields are skipped.
    /// </summary>
    private static global::CardArmInfo Read(global::CardArmInfo obj, ProtoBuf.ProtoReader source) {
        // Declared once outside the loop and assigned in every matching branch before AID is set.
        global::CardArmType armType = default(global::CardArmType);
        int num;
        for (
        ; ((num = source.ReadFieldHeader()) > 0); 
        ) {
            if ((num == 1)) {
                if ((obj == null)) {
                    global::CardArmInfo created = new global::CardArmInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::CardArmInfo val = obj;
                // For example, raw 2 becomes CardArmType.防御. Raw 4, or raw 0, matches no branch
                // and goes to ThrowEnumException.
                int raw = source.ReadInt32();
                if ((raw == 1)) {
                    armType = global::CardArmType.武器;
                }
                else {
                    if ((raw == 2)) {
                        armType = global::CardArmType.防御;
                    }
                    else {
                        if ((raw == 3)) {
                            armType = global::CardArmType.组_装;
                        }
                        else {
                            source.ThrowEnumException(typeof(global::CardArmType), raw);
                        }
                    }
                }
                val.AID = armType;
                continue;
            }
            if ((num == 2)) {
                if ((obj == null)) {
                    global::CardArmInfo created = new global::CardArmInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                obj.Type = source.ReadInt32();
                continue;
            }
            if ((num == 3)) {
                if ((obj == null)) {
                    global::CardArmInfo created = new global::CardArmInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::CardArmInfo val = obj;
                // Name and Image keep their current values when the reader returns null for them.
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Name = tmp;
                }
                continue;
            }
            if ((num == 4)) {
                if ((obj == null)) {
                    global::CardArmInfo created = new global::CardArmInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::CardArmInfo val = obj;
                string tmp = source.ReadString();
                if ((tmp == null)) {
                }
                else {
                    val.Image = tmp;
                }
                continue;
            }
            // Unknown fields still force creation of the instance before being skipped, so extra
            // fields do not stop the read.
            if ((obj == null)) {
                global::CardArmInfo created = new global::CardArmInfo();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        // An empty message returns a fresh default CardArmInfo rather than null.
        if ((obj == null)) {
            global::CardArmInfo created = new global::CardArmInfo();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes a PhotoInfo_m as fields 1 to 13: ints and strings as in the other writers, plus three
    /// float bonuses as fixed 32-bit values. Each field is left out on its own when it is 0 or
    /// null, after an exact-type check.
    /// </summary>
    private static void Write(global::PhotoInfo_m obj, ProtoBuf.ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::PhotoInfo_m))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PhotoInfo_m), obj.GetType());
        }
        if ((obj.ID != 0)) {
            int val0 = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
        }
        else {
        }
        if ((obj.Name != null)) {
            string val1 = obj.Name;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        else {
        }
        if ((obj.Image != null)) {
            string val2 = obj.Image;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val2, dest);
        }
        else {
        }
        // Card1 to Card5 go to fields 4 to 8 in order. Each is omitted independently when 0, so a
        // reader sees only the non-zero slots.
        if ((obj.Card1 != 0)) {
            int val3 = obj.Card1;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        }
        else {
        }
        if ((obj.Card2 != 0)) {
            int val4 = obj.Card2;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        else {
        }
        if ((obj.Card3 != 0)) {
            int val5 = obj.Card3;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        }
        else {
        }
        if ((obj.Card4 != 0)) {
            int val6 = obj.Card4;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        }
        else {
        }
        if ((obj.Card5 != 0)) {
            int val7 = obj.Card5;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        }
        else {
        }
        if ((obj.RewardID != 0)) {
            int val8 = obj.RewardID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        }
        else {
        }
        // Descr uses field 10, after RewardID, so field numbers here do not follow the order of
        // the other types' Descr fields.
        if ((obj.Descr != null)) {
            string val9 = obj.Descr;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val9, dest);
        }
        else {
        }
        // Floats use the Fixed32 wire type, which always takes four bytes (an IEEE single,
        // little-endian under protobuf). The comparison with 0 skips both 0.0 and -0.0, while NaN
        // compares unequal to 0 and is written.
        if ((obj.AddAttack != 0)) {
            float val10 = obj.AddAttack;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val10, dest);
        }
        else {
        }
        // Adddefense follows the same rule as AddAttack: any value equal to 0, including -0.0, is
        // omitted.
        if ((obj.Adddefense != 0)) {
            float val11 = obj.Adddefense;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val11, dest);
        }
        else {
        }
        // AddHP is field 13, the last one. Like the other two floats, it is written as four bytes
        // only when it is not equal to 0.
        if ((obj.AddHP != 0)) {
            float val12 = obj.AddHP;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val12, dest);
        }
        else {
        }
    }
}
