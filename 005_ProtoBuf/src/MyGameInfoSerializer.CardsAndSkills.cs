/*
 * Encodes and decodes several game data record types to and from the protobuf wire format, with
 * one static routine per type and direction on a TypeModel subclass. Each Write emits non-zero
 * integers, non-null strings and one mapped enum, tagging each with a fixed field number and wire
 * type. Each Read loops over field headers, maps numbers back to properties, creates the target
 * object lazily on first use and skips unknown fields. A type's Write and Read must agree on every
 * field number and wire type, or values land in the wrong property or fail to decode.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class MyGameInfoSerializer : TypeModel
{
    /// <summary>
    /// Builds or fills a OneSkillInfo from the reader's current message. obj may be an existing
    /// instance to merge into, or null, in which case one is created when the first field arrives
    /// or, for a message with no fields, after the loop. Fields 1 and 5–9 are int32 values and
    /// fields 2–4 are strings.
    /// </summary>
    private static global::OneSkillInfo Read(global::OneSkillInfo obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields the next field number and returns 0 at the end of this message,
        // which ends the loop. A field number that appears twice is applied twice, so the last
        // value wins.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    // Creating the object inside each case, not before the loop, leaves a
                    // caller-supplied instance in place. A new instance is passed to NoteObject
                    // before any of its fields are set.
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    obj.Level = source.ReadInt32();
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    global::OneSkillInfo __typedObj = obj;
                    string __value = source.ReadString();
                    // A null string leaves the existing Name untouched instead of clearing it, so
                    // merging into a populated object keeps its earlier value.
                    if (__value != null) __typedObj.Name = __value;
                    break;
                }
                case 3: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    global::OneSkillInfo __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.Image = __value;
                    break;
                }
                case 4: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    global::OneSkillInfo __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.Descr = __value;
                    break;
                }
                case 5: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    // Integer fields have no such guard: each read value overwrites the property,
                    // including 0.
                    obj.Object = source.ReadInt32();
                    break;
                }
                case 6: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    obj.Target = source.ReadInt32();
                    break;
                }
                case 7: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    obj.TG3 = source.ReadInt32();
                    break;
                }
                case 8: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    obj.TG4 = source.ReadInt32();
                    break;
                }
                case 9: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    obj.TG5 = source.ReadInt32();
                    break;
                }
                // Field numbers without a case, such as 10 or higher, are consumed by SkipField.
                // This keeps the reader aligned on the next header instead of failing on data this
                // routine does not model.
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
                    source.SkipField();
                    break;
                }
            }
        }
        // An empty message never enters a case, so this step keeps the method from returning null;
        // zero fields still yield a freshly constructed OneSkillInfo.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::OneSkillInfo(), source);
        return obj;
    }
    /// <summary>
    /// Serializes a CardOrgAttr as fields 1–27 in ascending order. obj must be non-null, because
    /// GetType is called on it first. Default values are left out: an int of 0 or a null string
    /// produces no bytes, so reading such a message leaves that property at whatever value a newly
    /// constructed CardOrgAttr holds.
    /// </summary>
    private static void Write(global::CardOrgAttr obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact CardOrgAttr type is accepted; a derived instance throws rather than being
        // written as its base type.
        if (obj.GetType() != typeof(global::CardOrgAttr)) TypeModel.ThrowUnexpectedSubtype(typeof(global::CardOrgAttr), obj.GetType());
        int id;
        // Example: ID = 42 writes the header for field 1 with wire type Variant, then 42 as a
        // single-byte varint; ID = 0 writes nothing. Negative values are still written, and as
        // protobuf int32 varints they take ten bytes each.
        if ((id = obj.ID) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(id, dest); }
        string name;
        // Strings use wire type String, which is length-prefixed, so the reader can skip them
        // without knowing their content.
        if ((name = obj.Name) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(name, dest); }
        string image;
        if ((image = obj.Image) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(image, dest); }
        int grade;
        if ((grade = obj.Grade) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(grade, dest); }
        int bp;
        if ((bp = obj.BP) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(bp, dest); }
        int price;
        if ((price = obj.Price) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(price, dest); }
        int attackLevel0;
        if ((attackLevel0 = obj.AttackLevel0) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(attackLevel0, dest); }
        int attackAll;
        if ((attackAll = obj.AttackAll) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(attackAll, dest); }
        int defenceLevel0;
        if ((defenceLevel0 = obj.DefenceLevel0) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(defenceLevel0, dest); }
        int defenceAll;
        if ((defenceAll = obj.DefenceAll) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(defenceAll, dest); }
        int hpLevel0;
        if ((hpLevel0 = obj.HPLevel0) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(hpLevel0, dest); }
        int hpAll;
        if ((hpAll = obj.HPAll) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(hpAll, dest); }
        string cardName;
        if ((cardName = obj.CardName) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(cardName, dest); }
        ZhenYingType zhengYing;
        // Field 14 is skipped when the enum's underlying value is 0. Otherwise the header is
        // written before the value is mapped, so the switch below must either write a number or
        // throw.
        if ((zhengYing = obj.ZhengYing) != (ZhenYingType)0)
        {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
        switch (zhengYing)
        {
        // Members map to fixed wire numbers 1–4 by name, not by their underlying values, so the
        // encoding does not follow the enum's declaration order; Read maps the same numbers back.
        case ZhenYingType.NormalType: ProtoBuf.ProtoWriter.WriteInt32(1, dest);break;
        case ZhenYingType.Black: ProtoBuf.ProtoWriter.WriteInt32(2, dest);break;
        case ZhenYingType.Fire: ProtoBuf.ProtoWriter.WriteInt32(3, dest);break;
        case ZhenYingType.Water: ProtoBuf.ProtoWriter.WriteInt32(4, dest);break;
        // Any other value, for example a number cast to ZhenYingType, throws here rather than
        // putting an unmapped number on the wire after the header.
        default:ProtoBuf.ProtoWriter.ThrowEnumException(dest, zhengYing);break;
           }
        }

        int isSpecialCard;
        if ((isSpecialCard = obj.IsSpecialCard) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(isSpecialCard, dest); }
        int maxLevel;
        // The value comes from the _MaxLevel member, and Read stores field 16 back into that same
        // member.
        if ((maxLevel = obj._MaxLevel) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(maxLevel, dest); }
        int strengthenExpCoefficient;
        if ((strengthenExpCoefficient = obj.StrengthenExpCoefficient) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(strengthenExpCoefficient, dest); }
        string descr;
        if ((descr = obj.Descr) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(descr, dest); }
        int armsId;
        if ((armsId = obj.ArmsID) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(armsId, dest); }
        int soul;
        if ((soul = obj.Soul) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(soul, dest); }
        string imageBg;
        if ((imageBg = obj.ImageBg) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(imageBg, dest); }
        int face;
        if ((face = obj.Face) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(face, dest); }
        string sound;
        if ((sound = obj.Sound) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(sound, dest); }
        int learnSkillNeedGold;
        if ((learnSkillNeedGold = obj.LearnSkillNeedGold) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(learnSkillNeedGold, dest); }
        int orgSkill;
        if ((orgSkill = obj.OrgSkill) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(orgSkill, dest); }
        int cShred;
        if ((cShred = obj.CShred) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(cShred, dest); }
        int cShredMaxNum;
        // Field 27 is the highest number written. A new field needs an unused number here and a
        // matching case in Read, because the reader skips any number it has no case for.
        if ((cShredMaxNum = obj.CShredMaxNum) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(cShredMaxNum, dest); }
    }
    /// <summary>
    /// Fills a CardOrgAttr from fields 1–27 using the same numbering as the Write above. It merges
    /// into obj when one is given and creates one lazily when obj is null.
    /// </summary>
    private static global::CardOrgAttr Read(global::CardOrgAttr obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.ID = source.ReadInt32();
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    global::CardOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    // As in the skill reader, a null string never replaces a value already on the
                    // object.
                    if (__value != null) __typedObj.Name = __value;
                    break;
                }
                case 3: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    global::CardOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.Image = __value;
                    break;
                }
                case 4: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.Grade = source.ReadInt32();
                    break;
                }
                case 5: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.BP = source.ReadInt32();
                    break;
                }
                case 6: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.Price = source.ReadInt32();
                    break;
                }
                case 7: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.AttackLevel0 = source.ReadInt32();
                    break;
                }
                case 8: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.AttackAll = source.ReadInt32();
                    break;
                }
                case 9: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.DefenceLevel0 = source.ReadInt32();
                    break;
                }
                case 10: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.DefenceAll = source.ReadInt32();
                    break;
                }
                case 11: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.HPLevel0 = source.ReadInt32();
                    break;
                }
                case 12: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.HPAll = source.ReadInt32();
                    break;
                }
                case 13: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    global::CardOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.CardName = __value;
                    break;
                }
                case 14: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    global::CardOrgAttr __typedObj = obj;
                    // __value starts at the enum default but is replaced in every non-throwing
                    // path, because every raw number outside 1–4 reaches ThrowEnumException.
                    ZhenYingType __value = default(ZhenYingType);
                    // The enum travels as a plain int32: raw 3 becomes Fire, matching the 3 that
                    // Write emits for Fire; raw 0 or 5 throws.
                    int __raw = source.ReadInt32();
                    switch (__raw)
                    {
                    case 1: __value = ZhenYingType.NormalType;break;
                    case 2: __value = ZhenYingType.Black;break;
                    case 3: __value = ZhenYingType.Fire;break;
                    case 4: __value = ZhenYingType.Water;break;
                    default:source.ThrowEnumException(typeof(ZhenYingType), __raw);break;
                       }

                   __typedObj.ZhengYing = __value;
                    break;
                }
                case 15: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    // IsSpecialCard is an int on the wire and on the object, so any read value,
                    // not just 0 or 1, is stored as is.
                    obj.IsSpecialCard = source.ReadInt32();
                    break;
                }
                case 16: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj._MaxLevel = source.ReadInt32();
                    break;
                }
                case 17: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.StrengthenExpCoefficient = source.ReadInt32();
                    break;
                }
                case 18: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    global::CardOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.Descr = __value;
                    break;
                }
                case 19: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.ArmsID = source.ReadInt32();
                    break;
                }
                case 20: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.Soul = source.ReadInt32();
                    break;
                }
                case 21: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    global::CardOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.ImageBg = __value;
                    break;
                }
                case 22: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.Face = source.ReadInt32();
                    break;
                }
                case 23: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    global::CardOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.Sound = __value;
                    break;
                }
                case 24: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.LearnSkillNeedGold = source.ReadInt32();
                    break;
                }
                case 25: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.OrgSkill = source.ReadInt32();
                    break;
                }
                case 26: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.CShred = source.ReadInt32();
                    break;
                }
                case 27: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    obj.CShredMaxNum = source.ReadInt32();
                    break;
                }
                // Numbers above 27, or any other number without a case, are skipped without
                // changing obj.
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
                    source.SkipField();
                    break;
                }
            }
        }
        // A message with no fields still returns a new, default CardOrgAttr rather than null.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::CardOrgAttr(), source);
        return obj;
    }
    /// <summary>
    /// Serializes an EquipOrgAttr as fields 1–13. As with CardOrgAttr, zero ints and null strings
    /// are omitted, and these numbers pair with the cases in the EquipOrgAttr Read below. Example:
    /// Attack = 120 and Defense = 0 write field 6 with the value 120 and nothing for field 8.
    /// </summary>
    private static void Write(global::EquipOrgAttr obj, ProtoBuf.ProtoWriter dest)
    {
        // A null obj fails on GetType, and a subclass instance throws through
        // ThrowUnexpectedSubtype before any bytes are written.
        if (obj.GetType() != typeof(global::EquipOrgAttr)) TypeModel.ThrowUnexpectedSubtype(typeof(global::EquipOrgAttr), obj.GetType());
        int id;
        if ((id = obj.ID) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(id, dest); }
        string name;
        if ((name = obj.Name) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(name, dest); }
        string image;
        if ((image = obj.Image) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(image, dest); }
        int type;
        // Type is written as a plain int32 with no mapping or range check, unlike the card's enum
        // field.
        if ((type = obj.Type) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(type, dest); }
        int grade;
        if ((grade = obj.Grade) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(grade, dest); }
        int attack;
        if ((attack = obj.Attack) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(attack, dest); }
        int attackAll;
        if ((attackAll = obj.AttackAll) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(attackAll, dest); }
        int defense;
        if ((defense = obj.Defense) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(defense, dest); }
        int defenseAll;
        if ((defenseAll = obj.DefenseAll) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(defenseAll, dest); }
        int price;
        if ((price = obj.Price) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(price, dest); }
        string desc;
        // Field numbers are local to each message type: the description is field 11 here, but 18
        // in CardOrgAttr.
        if ((desc = obj.Desc) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(desc, dest); }
        int maxLevel;
        // _MaxLevel is field 12 in this message but field 16 in CardOrgAttr, so the two encodings
        // cannot be read with each other's routine.
        if ((maxLevel = obj._MaxLevel) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(maxLevel, dest); }
        int propertyLevel;
        if ((propertyLevel = obj.PropertyLevel) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(propertyLevel, dest); }
    }
    /// <summary>
    /// Fills an EquipOrgAttr from fields 1–13, merging into obj when one is given and otherwise
    /// creating one on the first field or after an empty message.
    /// </summary>
    private static global::EquipOrgAttr Read(global::EquipOrgAttr obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj.ID = source.ReadInt32();
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    global::EquipOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.Name = __value;
                    break;
                }
                case 3: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    global::EquipOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.Image = __value;
                    break;
                }
                case 4: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    // Any int32 read for Type is stored unchanged; no set of allowed values is
                    // enforced on either side.
                    obj.Type = source.ReadInt32();
                    break;
                }
                case 5: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj.Grade = source.ReadInt32();
                    break;
                }
                case 6: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj.Attack = source.ReadInt32();
                    break;
                }
                case 7: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj.AttackAll = source.ReadInt32();
                    break;
                }
                case 8: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj.Defense = source.ReadInt32();
                    break;
                }
                case 9: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj.DefenseAll = source.ReadInt32();
                    break;
                }
                case 10: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj.Price = source.ReadInt32();
                    break;
                }
                case 11: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    global::EquipOrgAttr __typedObj = obj;
                    string __value = source.ReadString();
                    // A null string leaves any existing Desc unchanged.
                    if (__value != null) __typedObj.Desc = __value;
                    break;
                }
                case 12: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj._MaxLevel = source.ReadInt32();
                    break;
                }
                case 13: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    obj.PropertyLevel = source.ReadInt32();
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
                    // Unknown field numbers, including 14 and above, are skipped.
                    source.SkipField();
                    break;
                }
            }
        }
        // A message with no fields still produces a default EquipOrgAttr, never null.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::EquipOrgAttr(), source);
        return obj;
    }
    /// <summary>
    /// Writes a BigCrossing as three fields: ID as varint field 1, and Name and Descr as
    /// length-prefixed strings 2 and 3. An object with ID 0 and both strings null produces an empty
    /// message, which the reader below turns back into a new default instance.
    /// </summary>
    private static void Write(global::BigCrossing obj, ProtoBuf.ProtoWriter dest)
    {
        // Rejects null and derived instances the same way the other writers do.
        if (obj.GetType() != typeof(global::BigCrossing)) TypeModel.ThrowUnexpectedSubtype(typeof(global::BigCrossing), obj.GetType());
        int id;
        if ((id = obj.ID) != 0 ) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(id, dest); }
        string name;
        if ((name = obj.Name) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(name, dest); }
        string descr;
        if ((descr = obj.Descr) != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(descr, dest); }
    }
    /// <summary>
    /// Reads fields 1–3 into a BigCrossing using the same numbers as the writer above. Any other
    /// field number is skipped, and obj is created lazily when the caller passes null.
    /// </summary>
    private static global::BigCrossing Read(global::BigCrossing obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::BigCrossing(), source);
                    // A repeated field 1 overwrites ID, so the last value on the wire is kept.
                    obj.ID = source.ReadInt32();
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::BigCrossing(), source);
                    global::BigCrossing __typedObj = obj;
                    string __value = source.ReadString();
                    if (__value != null) __typedObj.Name = __value;
                    break;
                }
                case 3: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::BigCrossing(), source);
                    global::BigCrossing __typedObj = obj;
                    string __value = source.ReadString();
                    // A null string read here leaves any existing Descr in place.
                    if (__value != null) __typedObj.Descr = __value;
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::BigCrossing(), source);
                    // SkipField moves the reader past the unknown field's payload, whatever its
                    // wire type, so the next header is read from the right position.
                    source.SkipField();
                    break;
                }
            }
        }
        // Guarantees a non-null BigCrossing for an empty message; a caller-supplied obj is
        // returned unchanged in that case.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::BigCrossing(), source);
        return obj;
    }
}
