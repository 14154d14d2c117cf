/*
 * Reads one GameInfo message from a protobuf-net ProtoReader by looping over field headers and
 * sending each field number to a case that fills one GameInfo member. Many members are int-keyed
 * dictionaries whose entries arrive as repeated length-prefixed sub-messages; each entry is
 * decoded by the Read overload for the matching KeyValuePair type and added to the dictionary.
 * Four members are nested objects decoded by their own Read overload, and the rest are numbers or
 * a string read directly from the reader. The GameInfo is created and registered with the reader
 * when the first field arrives, or at the end if none did. Field numbers without a case are
 * skipped by wire type, so the loop keeps in step with the stream.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class MyGameInfoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Returns the instance it was given, filled from the stream, or a new GameInfo when given
    /// null. Members of a passed-in instance that the stream does not mention keep their values.
    /// Scalars are overwritten, dictionaries that already exist are extended in place, and nested
    /// objects are passed to their Read overload as the starting value. The method has a single
    /// return, after a final null check, so when it completes it returns a non-null object, even
    /// for an empty message.
    /// </summary>
    private static GameInfo Read(GameInfo instance, ProtoBuf.ProtoReader source)
    {
        // Holds the field number of the header just read; the dictionary cases read it back
        // through source.FieldNumber, which holds the same value at that point.
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the current message or
        // enclosing sub-item has no more data, and 0 ends the loop. Each pass must consume exactly
        // one field's payload, either in a case or through SkipField below. Example: a message
        // holding only field 25 with value 3 gives num = 25 on the first pass and 0 on the second.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Every case consumes its payload and ends in continue, so only field numbers with no
            // case leave the switch and reach the skip code. Numbers such as 24, 34, 74 to 98,
            // 103, 109 to 199 and anything above 400 take that path.
            switch (num)
            {
                // Field 1 fills UserLevelExpMax; a length-prefixed entry has key (1 << 3) | 2 =
                // 10. The steps here repeat in every dictionary case: ensure the instance exists,
                // take the current dictionary or make one, read one or more consecutive entries,
                // and store the dictionary only if it was newly made.
                case 1:
                {
                    // Creating the GameInfo here rather than before the loop means a passed-in
                    // instance is used as it is, and a null one is built only once a field
                    // actually arrives.
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        // NoteObject registers the new object with the reader at once, before any
                        // nested content is read, so reference-tracked data later in the stream
                        // can resolve to this instance. Every creation point in the method pairs
                        // the two calls in this order.
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo4 = instance;
                    // Reading the current value first lets entries from an earlier occurrence of
                    // field 1, or from a passed-in instance, be kept and added to.
                    Dictionary<int, UserLevelExpMax_t> userLevelExpMax = gameInfo4.UserLevelExpMax;
                    // Keeps the original reference so the check after the loop can tell whether a
                    // new dictionary had to be created.
                    Dictionary<int, UserLevelExpMax_t> dictionary = userLevelExpMax;
                    // A null dictionary is replaced by a new one. An existing dictionary is
                    // reused, so any entries it already holds stay and new entries are added
                    // beside them.
                    if (userLevelExpMax == null)
                    {
                        userLevelExpMax = new Dictionary<int, UserLevelExpMax_t>();
                    }
                    // source.FieldNumber still holds 1 here. Saving it lets TryReadFieldHeader
                    // test whether the very next header repeats this same field.
                    int tag21 = source.FieldNumber;
                    // A do-while is needed because ReadFieldHeader has already consumed the header
                    // of the first entry, so one entry must be read before checking for more.
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that
                        // entry. The token must be handed back to EndSubItem, otherwise the
                        // reader's position and limit would no longer match the enclosing message.
                        SubItemToken token21 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The pair is decoded by the Read overload for KeyValuePair<int,
                        // UserLevelExpMax_t>, starting from a default pair, within the bounds set
                        // by StartSubItem.
                        KeyValuePair<int, UserLevelExpMax_t> pair = Read(default(KeyValuePair<int, UserLevelExpMax_t>), source);
                        // EndSubItem closes the entry before it is stored. The add goes through
                        // ICollection<KeyValuePair>.Add, which on a Dictionary throws
                        // ArgumentException if the key is already present, whether from earlier in
                        // this stream or from a reused dictionary.
                        ProtoBuf.ProtoReader.EndSubItem(token21, source);
                        ((ICollection<KeyValuePair<int, UserLevelExpMax_t>>)userLevelExpMax).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag21));
                    // The setter runs only for a new dictionary. Example: if UserLevelExpMax was
                    // null, dictionary is null, the new object differs and is assigned; if it
                    // already held 3 entries and 2 more arrive, the same object ends with 5 and
                    // the property is not set again.
                    if (dictionary != userLevelExpMax)
                    {
                        gameInfo4.UserLevelExpMax = userLevelExpMax;
                    }
                    // When TryReadFieldHeader returns false it has not consumed the header it
                    // looked at, so the outer ReadFieldHeader reads that header fresh on the next
                    // pass.
                    continue;
                }
                // Field 2 fills MapInfoList with OneStageInfo values; a length-prefixed entry has
                // key 18. If field 2 shows up again after other fields, this case runs again and
                // appends to the dictionary stored by the first run.
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo9 = instance;
                    Dictionary<int, OneStageInfo> mapInfoList = gameInfo9.MapInfoList;
                    Dictionary<int, OneStageInfo> dictionary2 = mapInfoList;
                    // On a second run of this case MapInfoList is no longer null, so no new
                    // dictionary is made and the entries join the existing ones.
                    if (mapInfoList == null)
                    {
                        mapInfoList = new Dictionary<int, OneStageInfo>();
                    }
                    // tag22 is 2 here; the loop stops at the first header for any other field, for
                    // example field 3 with key 26, and leaves that header for the outer loop.
                    int tag22 = source.FieldNumber;
                    do
                    {
                        SubItemToken token22 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The Read overload for KeyValuePair<int, OneStageInfo> decodes key and
                        // value inside the entry's bounds; the default pair it starts from carries
                        // no data.
                        KeyValuePair<int, OneStageInfo> pair = Read(default(KeyValuePair<int, OneStageInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token22, source);
                        ((ICollection<KeyValuePair<int, OneStageInfo>>)mapInfoList).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag22));
                    // Same test as the other dictionary cases: assignment happens only when this
                    // case had to create the dictionary.
                    if (dictionary2 != mapInfoList)
                    {
                        gameInfo9.MapInfoList = mapInfoList;
                    }
                    continue;
                }
                // Field 3 fills TreasureScrap with OneTreasureScrap values; key 26 when
                // length-prefixed. Example of interleaving: with field order 3, 3, 4, 3 the first
                // run reads two entries, case 4 runs, then this case reads one more into the same
                // dictionary, giving three entries if all keys differ.
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo14 = instance;
                    Dictionary<int, OneTreasureScrap> treasureScrap = gameInfo14.TreasureScrap;
                    Dictionary<int, OneTreasureScrap> dictionary3 = treasureScrap;
                    if (treasureScrap == null)
                    {
                        // The new dictionary exists only locally until the check below assigns it,
                        // so an exception while reading an entry leaves TreasureScrap unset when
                        // it started as null.
                        treasureScrap = new Dictionary<int, OneTreasureScrap>();
                    }
                    int tag23 = source.FieldNumber;
                    do
                    {
                        SubItemToken token23 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry has its own length prefix, so entries of different sizes are
                        // read one at a time.
                        KeyValuePair<int, OneTreasureScrap> pair = Read(default(KeyValuePair<int, OneTreasureScrap>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token23, source);
                        ((ICollection<KeyValuePair<int, OneTreasureScrap>>)treasureScrap).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag23));
                    // On the third run in the 3, 3, 4, 3 example, treasureScrap equals
                    // dictionary3, so the setter is skipped.
                    if (dictionary3 != treasureScrap)
                    {
                        gameInfo14.TreasureScrap = treasureScrap;
                    }
                    continue;
                }
                // Field 4 fills ZhaoHuanBoss with OneBoss values; key 34 when length-prefixed.
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo19 = instance;
                    // The getter is read once per run of this case; the entries are then added to
                    // that reference, not looked up again through the property.
                    Dictionary<int, OneBoss> zhaoHuanBoss = gameInfo19.ZhaoHuanBoss;
                    Dictionary<int, OneBoss> dictionary4 = zhaoHuanBoss;
                    if (zhaoHuanBoss == null)
                    {
                        zhaoHuanBoss = new Dictionary<int, OneBoss>();
                    }
                    int tag24 = source.FieldNumber;
                    do
                    {
                        // A fresh token is taken for every entry because each entry is its own
                        // sub-item with its own length.
                        SubItemToken token24 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, OneBoss> pair = Read(default(KeyValuePair<int, OneBoss>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token24, source);
                        ((ICollection<KeyValuePair<int, OneBoss>>)zhaoHuanBoss).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag24));
                    // Only a dictionary created in this run is assigned; a reused one was filled
                    // in place.
                    if (dictionary4 != zhaoHuanBoss)
                    {
                        gameInfo19.ZhaoHuanBoss = zhaoHuanBoss;
                    }
                    continue;
                }
                // Field 5 fills CardSkill with OneSkillInfo values; key 42 when length-prefixed.
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo24 = instance;
                    // Existing entries in CardSkill are kept; a key sent again in the stream makes
                    // the add throw rather than replace the value.
                    Dictionary<int, OneSkillInfo> cardSkill = gameInfo24.CardSkill;
                    Dictionary<int, OneSkillInfo> dictionary5 = cardSkill;
                    if (cardSkill == null)
                    {
                        cardSkill = new Dictionary<int, OneSkillInfo>();
                    }
                    // tag25 is 5; consecutive field-5 entries are read in one run of this loop.
                    int tag25 = source.FieldNumber;
                    do
                    {
                        SubItemToken token25 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, OneSkillInfo> pair = Read(default(KeyValuePair<int, OneSkillInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token25, source);
                        ((ICollection<KeyValuePair<int, OneSkillInfo>>)cardSkill).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag25));
                    // Example: with CardSkill null and four field-5 entries in a row, one
                    // dictionary of four entries is created and assigned once.
                    if (dictionary5 != cardSkill)
                    {
                        gameInfo24.CardSkill = cardSkill;
                    }
                    continue;
                }
                // Field 6 fills CardAllInfo with CardOrgAttr values; key 50 when length-prefixed.
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo29 = instance;
                    Dictionary<int, CardOrgAttr> cardAllInfo = gameInfo29.CardAllInfo;
                    Dictionary<int, CardOrgAttr> dictionary6 = cardAllInfo;
                    // An existing CardAllInfo dictionary is filled in place, so any holder of a
                    // reference to it sees the added entries.
                    if (cardAllInfo == null)
                    {
                        cardAllInfo = new Dictionary<int, CardOrgAttr>();
                    }
                    int tag26 = source.FieldNumber;
                    do
                    {
                        SubItemToken token26 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The Read overload for KeyValuePair<int, CardOrgAttr> decodes each entry
                        // within the bounds set by StartSubItem.
                        KeyValuePair<int, CardOrgAttr> pair = Read(default(KeyValuePair<int, CardOrgAttr>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token26, source);
                        ((ICollection<KeyValuePair<int, CardOrgAttr>>)cardAllInfo).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag26));
                    // Setter only for a new dictionary, as in the other dictionary cases.
                    if (dictionary6 != cardAllInfo)
                    {
                        gameInfo29.CardAllInfo = cardAllInfo;
                    }
                    continue;
                }
                // Field 7 fills CardEquip with EquipOrgAttr values; key 58 when length-prefixed.
                case 7:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo34 = instance;
                    Dictionary<int, EquipOrgAttr> cardEquip = gameInfo34.CardEquip;
                    Dictionary<int, EquipOrgAttr> dictionary7 = cardEquip;
                    if (cardEquip == null)
                    {
                        cardEquip = new Dictionary<int, EquipOrgAttr>();
                    }
                    // tag27 is 7; the first header that is not field 7 stops the loop without
                    // being consumed.
                    int tag27 = source.FieldNumber;
                    do
                    {
                        SubItemToken token27 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, EquipOrgAttr> pair = Read(default(KeyValuePair<int, EquipOrgAttr>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token27, source);
                        ((ICollection<KeyValuePair<int, EquipOrgAttr>>)cardEquip).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag27));
                    // Assignment only when this run created the dictionary.
                    if (dictionary7 != cardEquip)
                    {
                        gameInfo34.CardEquip = cardEquip;
                    }
                    continue;
                }
                // Field 8 fills the BigCrossing member with values of type BigCrossing; key 66
                // when length-prefixed.
                case 8:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo39 = instance;
                    Dictionary<int, BigCrossing> bigCrossing = gameInfo39.BigCrossing;
                    Dictionary<int, BigCrossing> dictionary8 = bigCrossing;
                    if (bigCrossing == null)
                    {
                        bigCrossing = new Dictionary<int, BigCrossing>();
                    }
                    // tag28 is 8; consecutive field-8 entries are read in one pass of the
                    // do-while.
                    int tag28 = source.FieldNumber;
                    do
                    {
                        SubItemToken token28 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, BigCrossing> pair = Read(default(KeyValuePair<int, BigCrossing>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token28, source);
                        ((ICollection<KeyValuePair<int, BigCrossing>>)bigCrossing).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag28));
                    // An existing BigCrossing dictionary keeps its reference; only a newly made
                    // one is stored.
                    if (dictionary8 != bigCrossing)
                    {
                        gameInfo39.BigCrossing = bigCrossing;
                    }
                    continue;
                }
                // Field 9 fills AreaInfo with OneAreaInfo values; key 74 when length-prefixed.
                case 9:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo44 = instance;
                    Dictionary<int, OneAreaInfo> areaInfo = gameInfo44.AreaInfo;
                    Dictionary<int, OneAreaInfo> dictionary9 = areaInfo;
                    if (areaInfo == null)
                    {
                        areaInfo = new Dictionary<int, OneAreaInfo>();
                    }
                    int tag29 = source.FieldNumber;
                    do
                    {
                        SubItemToken token29 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The Read overload for KeyValuePair<int, OneAreaInfo> produces the pair;
                        // it is added only after EndSubItem has closed the entry.
                        KeyValuePair<int, OneAreaInfo> pair = Read(default(KeyValuePair<int, OneAreaInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token29, source);
                        ((ICollection<KeyValuePair<int, OneAreaInfo>>)areaInfo).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag29));
                    // Assignment only when the dictionary was created in this run.
                    if (dictionary9 != areaInfo)
                    {
                        gameInfo44.AreaInfo = areaInfo;
                    }
                    continue;
                }
                // Field 10 fills AreaCityInfo with OneAreaCityInfo values; key 82 when
                // length-prefixed.
                case 10:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo49 = instance;
                    Dictionary<int, OneAreaCityInfo> areaCityInfo = gameInfo49.AreaCityInfo;
                    Dictionary<int, OneAreaCityInfo> dictionary10 = areaCityInfo;
                    if (areaCityInfo == null)
                    {
                        areaCityInfo = new Dictionary<int, OneAreaCityInfo>();
                    }
                    // tag30 is 10; TryReadFieldHeader consumes the next header only when it is
                    // also field 10.
                    int tag30 = source.FieldNumber;
                    do
                    {
                        SubItemToken token30 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, OneAreaCityInfo> pair = Read(default(KeyValuePair<int, OneAreaCityInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token30, source);
                        ((ICollection<KeyValuePair<int, OneAreaCityInfo>>)areaCityInfo).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag30));
                    // A reused AreaCityInfo dictionary is not assigned again.
                    if (dictionary10 != areaCityInfo)
                    {
                        gameInfo49.AreaCityInfo = areaCityInfo;
                    }
                    continue;
                }
                // Field 11 fills Item with OneItemInfo values; key 90 when length-prefixed.
                case 11:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo54 = instance;
                    Dictionary<int, OneItemInfo> item = gameInfo54.Item;
                    Dictionary<int, OneItemInfo> dictionary11 = item;
                    if (item == null)
                    {
                        item = new Dictionary<int, OneItemInfo>();
                    }
                    // tag31 is 11, the field number of the header already consumed by the outer
                    // loop.
                    int tag31 = source.FieldNumber;
                    do
                    {
                        SubItemToken token31 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, OneItemInfo> pair = Read(default(KeyValuePair<int, OneItemInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token31, source);
                        ((ICollection<KeyValuePair<int, OneItemInfo>>)item).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag31));
                    // Assignment only for a dictionary created in this run.
                    if (dictionary11 != item)
                    {
                        gameInfo54.Item = item;
                    }
                    continue;
                }
                // Field 12 fills CardArm with CardArmInfo values; key 98 when length-prefixed.
                case 12:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo59 = instance;
                    Dictionary<int, CardArmInfo> cardArm = gameInfo59.CardArm;
                    Dictionary<int, CardArmInfo> dictionary12 = cardArm;
                    if (cardArm == null)
                    {
                        cardArm = new Dictionary<int, CardArmInfo>();
                    }
                    // tag32 is 12; consecutive entries are read until another field number
                    // appears.
                    int tag32 = source.FieldNumber;
                    do
                    {
                        SubItemToken token32 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, CardArmInfo> pair = Read(default(KeyValuePair<int, CardArmInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token32, source);
                        ((ICollection<KeyValuePair<int, CardArmInfo>>)cardArm).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag32));
                    // A reused CardArm dictionary keeps its reference and is not set again.
                    if (dictionary12 != cardArm)
                    {
                        gameInfo59.CardArm = cardArm;
                    }
                    continue;
                }
                // Field 13 fills Iiiustrations with PhotoInfo_m values; key 106 when
                // length-prefixed.
                case 13:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo64 = instance;
                    Dictionary<int, PhotoInfo_m> iiiustrations = gameInfo64.Iiiustrations;
                    Dictionary<int, PhotoInfo_m> dictionary13 = iiiustrations;
                    if (iiiustrations == null)
                    {
                        iiiustrations = new Dictionary<int, PhotoInfo_m>();
                    }
                    int tag33 = source.FieldNumber;
                    do
                    {
                        SubItemToken token33 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The Read overload for KeyValuePair<int, PhotoInfo_m> decodes each entry
                        // within its sub-item.
                        KeyValuePair<int, PhotoInfo_m> pair = Read(default(KeyValuePair<int, PhotoInfo_m>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token33, source);
                        ((ICollection<KeyValuePair<int, PhotoInfo_m>>)iiiustrations).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag33));
                    // Assignment only when the dictionary was created here.
                    if (dictionary13 != iiiustrations)
                    {
                        gameInfo64.Iiiustrations = iiiustrations;
                    }
                    continue;
                }
                // Field 14 fills the Activity member with values of type activity; key 114 when
                // length-prefixed.
                case 14:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo69 = instance;
                    Dictionary<int, activity> activities = gameInfo69.Activity;
                    Dictionary<int, activity> dictionary14 = activities;
                    if (activities == null)
                    {
                        activities = new Dictionary<int, activity>();
                    }
                    // tag34 is 14; a following field-15 header with key 122 ends this loop.
                    int tag34 = source.FieldNumber;
                    do
                    {
                        SubItemToken token34 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, activity> pair = Read(default(KeyValuePair<int, activity>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token34, source);
                        ((ICollection<KeyValuePair<int, activity>>)activities).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag34));
                    // Only a dictionary created in this run is stored through the setter.
                    if (dictionary14 != activities)
                    {
                        gameInfo69.Activity = activities;
                    }
                    continue;
                }
                // Field 15 fills BagReward with bagReward values; key 122 when length-prefixed.
                case 15:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo74 = instance;
                    Dictionary<int, bagReward> bagRewards = gameInfo74.BagReward;
                    Dictionary<int, bagReward> dictionary15 = bagRewards;
                    if (bagRewards == null)
                    {
                        bagRewards = new Dictionary<int, bagReward>();
                    }
                    // tag35 is 15; the loop reads field-15 entries while they follow each other
                    // directly.
                    int tag35 = source.FieldNumber;
                    do
                    {
                        SubItemToken token35 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, bagReward> pair = Read(default(KeyValuePair<int, bagReward>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token35, source);
                        ((ICollection<KeyValuePair<int, bagReward>>)bagRewards).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag35));
                    // Assignment only for a newly made dictionary.
                    if (dictionary15 != bagRewards)
                    {
                        gameInfo74.BagReward = bagRewards;
                    }
                    continue;
                }
                // Field 16 fills LearnSkill, an int-to-int dictionary; a length-prefixed entry has
                // key 130, sent as the two varint bytes 0x82 0x01. Fields 21, 35, 67, 68, 102 and
                // 105 decode their entries with the same KeyValuePair<int, int> overload.
                case 16:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo79 = instance;
                    Dictionary<int, int> learnSkill = gameInfo79.LearnSkill;
                    Dictionary<int, int> dictionary16 = learnSkill;
                    if (learnSkill == null)
                    {
                        learnSkill = new Dictionary<int, int>();
                    }
                    // tag36 is 16; because the key needs two bytes, TryReadFieldHeader compares
                    // the decoded field number, not a single byte.
                    int tag36 = source.FieldNumber;
                    do
                    {
                        SubItemToken token36 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token36, source);
                        ((ICollection<KeyValuePair<int, int>>)learnSkill).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag36));
                    // Assignment only when LearnSkill was null on entry to this case.
                    if (dictionary16 != learnSkill)
                    {
                        gameInfo79.LearnSkill = learnSkill;
                    }
                    continue;
                }
                // Field 17 fills Talent with TalentType values; key 138 when length-prefixed.
                case 17:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo84 = instance;
                    Dictionary<int, TalentType> talent = gameInfo84.Talent;
                    Dictionary<int, TalentType> dictionary17 = talent;
                    if (talent == null)
                    {
                        talent = new Dictionary<int, TalentType>();
                    }
                    int tag37 = source.FieldNumber;
                    do
                    {
                        SubItemToken token37 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The Read overload for KeyValuePair<int, TalentType> decodes each entry
                        // inside its sub-item bounds.
                        KeyValuePair<int, TalentType> pair = Read(default(KeyValuePair<int, TalentType>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token37, source);
                        ((ICollection<KeyValuePair<int, TalentType>>)talent).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag37));
                    // A reused Talent dictionary is filled in place and not assigned again.
                    if (dictionary17 != talent)
                    {
                        gameInfo84.Talent = talent;
                    }
                    continue;
                }
                // Field 18 fills TalentDetail with TalentInfo_M values; key 146 when
                // length-prefixed.
                case 18:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo89 = instance;
                    Dictionary<int, TalentInfo_M> talentDetail = gameInfo89.TalentDetail;
                    Dictionary<int, TalentInfo_M> dictionary18 = talentDetail;
                    if (talentDetail == null)
                    {
                        talentDetail = new Dictionary<int, TalentInfo_M>();
                    }
                    // tag38 is 18; a header for any other field ends this loop.
                    int tag38 = source.FieldNumber;
                    do
                    {
                        SubItemToken token38 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, TalentInfo_M> pair = Read(default(KeyValuePair<int, TalentInfo_M>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token38, source);
                        ((ICollection<KeyValuePair<int, TalentInfo_M>>)talentDetail).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag38));
                    // Assignment only for a dictionary created in this run.
                    if (dictionary18 != talentDetail)
                    {
                        gameInfo89.TalentDetail = talentDetail;
                    }
                    continue;
                }
                // Field 19 fills ArenaPrizePool with BattleAward values; key 154 when
                // length-prefixed.
                case 19:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo94 = instance;
                    Dictionary<int, BattleAward> arenaPrizePool = gameInfo94.ArenaPrizePool;
                    Dictionary<int, BattleAward> dictionary19 = arenaPrizePool;
                    if (arenaPrizePool == null)
                    {
                        arenaPrizePool = new Dictionary<int, BattleAward>();
                    }
                    // tag39 is 19; consecutive entries are taken in one run.
                    int tag39 = source.FieldNumber;
                    do
                    {
                        SubItemToken token39 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, BattleAward> pair = Read(default(KeyValuePair<int, BattleAward>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token39, source);
                        ((ICollection<KeyValuePair<int, BattleAward>>)arenaPrizePool).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag39));
                    // Only a new ArenaPrizePool dictionary is stored.
                    if (dictionary19 != arenaPrizePool)
                    {
                        gameInfo94.ArenaPrizePool = arenaPrizePool;
                    }
                    continue;
                }
                // Field 20 fills Official with FightCityReward values; key 162 when
                // length-prefixed.
                case 20:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo99 = instance;
                    Dictionary<int, FightCityReward> official = gameInfo99.Official;
                    Dictionary<int, FightCityReward> dictionary20 = official;
                    if (official == null)
                    {
                        official = new Dictionary<int, FightCityReward>();
                    }
                    // tag40 is 20; the first non-20 header is left unread for the outer loop.
                    int tag40 = source.FieldNumber;
                    do
                    {
                        SubItemToken token40 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, FightCityReward> pair = Read(default(KeyValuePair<int, FightCityReward>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token40, source);
                        ((ICollection<KeyValuePair<int, FightCityReward>>)official).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag40));
                    // Assignment only when the dictionary was created here.
                    if (dictionary20 != official)
                    {
                        gameInfo99.Official = official;
                    }
                    continue;
                }
                // Field 21 fills SkillUpgrade_item, an int-to-int dictionary; key 170 when
                // length-prefixed.
                case 21:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo104 = instance;
                    Dictionary<int, int> skillUpgrade_item = gameInfo104.SkillUpgrade_item;
                    Dictionary<int, int> dictionary21 = skillUpgrade_item;
                    if (skillUpgrade_item == null)
                    {
                        skillUpgrade_item = new Dictionary<int, int>();
                    }
                    // tag41 is 21; entries for field 21 are read until another field number
                    // appears.
                    int tag41 = source.FieldNumber;
                    do
                    {
                        SubItemToken token41 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token41, source);
                        ((ICollection<KeyValuePair<int, int>>)skillUpgrade_item).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag41));
                    // A reused SkillUpgrade_item dictionary is not set again.
                    if (dictionary21 != skillUpgrade_item)
                    {
                        gameInfo104.SkillUpgrade_item = skillUpgrade_item;
                    }
                    continue;
                }
                // Field 22 fills SkillUpgrade_data with SkillUpgradedataInfo values; key 178 when
                // length-prefixed.
                case 22:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo109 = instance;
                    Dictionary<int, SkillUpgradedataInfo> skillUpgrade_data = gameInfo109.SkillUpgrade_data;
                    Dictionary<int, SkillUpgradedataInfo> dictionary22 = skillUpgrade_data;
                    if (skillUpgrade_data == null)
                    {
                        skillUpgrade_data = new Dictionary<int, SkillUpgradedataInfo>();
                    }
                    int tag42 = source.FieldNumber;
                    do
                    {
                        SubItemToken token42 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The Read overload for KeyValuePair<int, SkillUpgradedataInfo> decodes
                        // each entry within its bounds.
                        KeyValuePair<int, SkillUpgradedataInfo> pair = Read(default(KeyValuePair<int, SkillUpgradedataInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token42, source);
                        ((ICollection<KeyValuePair<int, SkillUpgradedataInfo>>)skillUpgrade_data).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag42));
                    // Assignment only for a newly made dictionary.
                    if (dictionary22 != skillUpgrade_data)
                    {
                        gameInfo109.SkillUpgrade_data = skillUpgrade_data;
                    }
                    continue;
                }
                // Field 23 fills ToastBuff with ToastBuffItem values; key 186 when
                // length-prefixed. Field 24 has no case and is skipped after the switch.
                case 23:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo114 = instance;
                    Dictionary<int, ToastBuffItem> toastBuff = gameInfo114.ToastBuff;
                    Dictionary<int, ToastBuffItem> dictionary23 = toastBuff;
                    if (toastBuff == null)
                    {
                        toastBuff = new Dictionary<int, ToastBuffItem>();
                    }
                    // tag43 is 23; a following field-24 header ends this loop and is then skipped
                    // by the outer loop.
                    int tag43 = source.FieldNumber;
                    do
                    {
                        SubItemToken token43 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, ToastBuffItem> pair = Read(default(KeyValuePair<int, ToastBuffItem>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token43, source);
                        ((ICollection<KeyValuePair<int, ToastBuffItem>>)toastBuff).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag43));
                    // Assignment only when ToastBuff had to be created.
                    if (dictionary23 != toastBuff)
                    {
                        gameInfo114.ToastBuff = toastBuff;
                    }
                    continue;
                }
                // Field 25 sets EnergyReply as a 32-bit integer; if sent as a varint its key is
                // 200, the two bytes 0xC8 0x01. A scalar field that appears twice keeps only the
                // later value.
                case 25:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // No null check is needed here because ReadInt32 yields a value type.
                    instance.EnergyReply = source.ReadInt32();
                    continue;
                }
                // Field 26 sets BpReply; key 208 as a varint, so two occurrences with 4 then 9
                // leave 9.
                case 26:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.BpReply = source.ReadInt32();
                    continue;
                }
                // Field 27 sets AttackNumReply; key 216 as a varint.
                case 27:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.AttackNumReply = source.ReadInt32();
                    continue;
                }
                // Field 28 fills DailyTask with cTask values; key 226 when length-prefixed.
                case 28:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo119 = instance;
                    Dictionary<int, cTask> dailyTask = gameInfo119.DailyTask;
                    Dictionary<int, cTask> dictionary24 = dailyTask;
                    if (dailyTask == null)
                    {
                        dailyTask = new Dictionary<int, cTask>();
                    }
                    // tag44 is 28; consecutive field-28 entries are read together.
                    int tag44 = source.FieldNumber;
                    do
                    {
                        SubItemToken token44 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, cTask> pair = Read(default(KeyValuePair<int, cTask>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token44, source);
                        ((ICollection<KeyValuePair<int, cTask>>)dailyTask).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag44));
                    // Only a dictionary created in this run is assigned.
                    if (dictionary24 != dailyTask)
                    {
                        gameInfo119.DailyTask = dailyTask;
                    }
                    continue;
                }
                // Field 29 sets TaskDailyYuanbao; key 232 as a varint.
                case 29:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.TaskDailyYuanbao = source.ReadInt32();
                    continue;
                }
                // Field 30 sets AwardLiQuan; key 240 as a varint.
                case 30:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.AwardLiQuan = source.ReadInt32();
                    continue;
                }
                // Field 31 sets TalentLindao; key 248 as a varint.
                case 31:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.TalentLindao = source.ReadInt32();
                    continue;
                }
                // Field 32 sets TalentFangHu; key 256 as a varint, the bytes 0x80 0x02.
                case 32:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.TalentFangHu = source.ReadInt32();
                    continue;
                }
                // Field 33 sets Activity6 as a double; sent as fixed64 its key is (33 << 3) | 1 =
                // 265 followed by 8 bytes. Field 34 has no case and is skipped.
                case 33:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.Activity6 = source.ReadDouble();
                    continue;
                }
                // Field 35 fills ActivityOpen, an int-to-int dictionary; key 282 when
                // length-prefixed.
                case 35:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo124 = instance;
                    Dictionary<int, int> activityOpen = gameInfo124.ActivityOpen;
                    Dictionary<int, int> dictionary25 = activityOpen;
                    if (activityOpen == null)
                    {
                        activityOpen = new Dictionary<int, int>();
                    }
                    // tag45 is 35; consecutive field-35 entries are read in one run.
                    int tag45 = source.FieldNumber;
                    do
                    {
                        SubItemToken token45 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token45, source);
                        ((ICollection<KeyValuePair<int, int>>)activityOpen).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag45));
                    // Assignment only for a newly made ActivityOpen dictionary.
                    if (dictionary25 != activityOpen)
                    {
                        gameInfo124.ActivityOpen = activityOpen;
                    }
                    continue;
                }
                // Field 36 sets OpenFighting; key 288 as a varint.
                case 36:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.OpenFighting = source.ReadInt32();
                    continue;
                }
                // Field 37 sets StrengthenN as a float; sent as fixed32 its key is (37 << 3) | 5 =
                // 301 followed by 4 bytes.
                case 37:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.StrengthenN = source.ReadSingle();
                    continue;
                }
                // Field 38 sets StrengthenGold as a float; key 309 when sent as fixed32.
                case 38:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.StrengthenGold = source.ReadSingle();
                    continue;
                }
                // Field 39 sets CombinationGold; key 312 as a varint.
                case 39:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.CombinationGold = source.ReadInt32();
                    continue;
                }
                // Field 40 sets PumpingIntimacy; key 320 as a varint.
                case 40:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingIntimacy = source.ReadInt32();
                    continue;
                }
                // Field 41 sets PumpingYuanBao_50; key 328 as a varint. With values 5 then 8 for
                // this field, the member ends at 8.
                case 41:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingYuanBao_50 = source.ReadInt32();
                    continue;
                }
                // Field 42 sets PumpingWuHun_50; key 336 as a varint.
                case 42:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingWuHun_50 = source.ReadInt32();
                    continue;
                }
                // Field 43 sets PumpingYuanBao_300; key 344 as a varint.
                case 43:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingYuanBao_300 = source.ReadInt32();
                    continue;
                }
                // Field 44 sets PumpingWuHun_300; key 352 as a varint.
                case 44:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingWuHun_300 = source.ReadInt32();
                    continue;
                }
                // Field 45 sets PumpingTen; key 360 as a varint.
                case 45:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingTen = source.ReadInt32();
                    continue;
                }
                // Field 46 sets PumpingShowFirstID; key 368 as a varint.
                case 46:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingShowFirstID = source.ReadInt32();
                    continue;
                }
                // Field 47 sets PumpingShowLastID; key 376 as a varint. Fields 46 and 47 are read
                // independently, so either can arrive without the other.
                case 47:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingShowLastID = source.ReadInt32();
                    continue;
                }
                // Field 48 sets ArenaLevel; key 384 as a varint.
                case 48:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ArenaLevel = source.ReadInt32();
                    continue;
                }
                // Field 49 sets ArenaYuanBao; key 392 as a varint.
                case 49:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ArenaYuanBao = source.ReadInt32();
                    continue;
                }
                // Field 50 sets ComNMax; key 400 as a varint.
                case 50:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ComNMax = source.ReadInt32();
                    continue;
                }
                // Field 51 sets ComSys; key 408 as a varint.
                case 51:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ComSys = source.ReadInt32();
                    continue;
                }
                // Field 52 sets ComLowSys; key 416 as a varint.
                case 52:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ComLowSys = source.ReadInt32();
                    continue;
                }
                // Field 53 sets ComHighSys; key 424 as a varint.
                case 53:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ComHighSys = source.ReadInt32();
                    continue;
                }
                // Field 54 sets AddSkillUpProTalentID; key 432 as a varint.
                case 54:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.AddSkillUpProTalentID = source.ReadInt32();
                    continue;
                }
                // Field 55 sets ReduceJunLingTimeTalentID; key 440 as a varint.
                case 55:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ReduceJunLingTimeTalentID = source.ReadInt32();
                    continue;
                }
                // Field 56 sets ReduceTiLiTimeTalentID; key 448 as a varint.
                case 56:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ReduceTiLiTimeTalentID = source.ReadInt32();
                    continue;
                }
                // Field 57 sets chanllengFriendInvite; key 456 as a varint.
                case 57:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.chanllengFriendInvite = source.ReadInt32();
                    continue;
                }
                // Field 58 sets chanllengeAttactNumUsed; key 464 as a varint.
                case 58:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.chanllengeAttactNumUsed = source.ReadInt32();
                    continue;
                }
                // Field 59 sets TalentCaolian; key 472 as a varint.
                case 59:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.TalentCaolian = source.ReadInt32();
                    continue;
                }
                // Field 60 sets CoolingCost; key 480 as a varint.
                case 60:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.CoolingCost = source.ReadInt32();
                    continue;
                }
                // Field 61 sets ComposeAttrAdd; key 488 as a varint.
                case 61:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ComposeAttrAdd = source.ReadInt32();
                    continue;
                }
                // Field 62 sets PumpingMaxNum; key 496 as a varint.
                case 62:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PumpingMaxNum = source.ReadInt32();
                    continue;
                }
                // Field 63 reads BossSeasonData as one nested message; key 506 when
                // length-prefixed. Unlike the dictionary cases there is no loop, so a second
                // occurrence of field 63 runs this case again with whatever the first one stored.
                case 63:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo129 = instance;
                    // The current value is passed to Read as the starting object, so an existing
                    // BossSeasonData is handed over rather than replaced by a fresh one.
                    OneBossSeason bossSeasonData = gameInfo129.BossSeasonData;
                    // The sub-item bounds keep the nested Read from reading past the end of this
                    // field's payload.
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    OneBossSeason readSeason = Read(bossSeasonData, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The result is stored only when non-null, so a null result leaves the member
                    // as it was; a non-null result is assigned even when it is the same object
                    // that was passed in.
                    if (readSeason != null)
                    {
                        gameInfo129.BossSeasonData = readSeason;
                    }
                    continue;
                }
                // Field 64 fills BossRankReward, whose values are themselves Dictionary<int,
                // BossSeasionReward>; key 514 when length-prefixed. Each entry's inner dictionary
                // comes whole from the pair's Read overload.
                case 64:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo134 = instance;
                    Dictionary<int, Dictionary<int, BossSeasionReward>> bossRankReward = gameInfo134.BossRankReward;
                    Dictionary<int, Dictionary<int, BossSeasionReward>> dictionary26 = bossRankReward;
                    if (bossRankReward == null)
                    {
                        // Only the outer dictionary is created here; inner dictionaries come from
                        // the entries.
                        bossRankReward = new Dictionary<int, Dictionary<int, BossSeasionReward>>();
                    }
                    int tag46 = source.FieldNumber;
                    do
                    {
                        SubItemToken token46 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // A repeated outer key makes the add below throw even if the two inner
                        // dictionaries hold different keys; inner entries for the same outer key
                        // are not merged.
                        KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair = Read(default(KeyValuePair<int, Dictionary<int, BossSeasionReward>>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token46, source);
                        ((ICollection<KeyValuePair<int, Dictionary<int, BossSeasionReward>>>)bossRankReward).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag46));
                    // Assignment only for a newly made outer dictionary.
                    if (dictionary26 != bossRankReward)
                    {
                        gameInfo134.BossRankReward = bossRankReward;
                    }
                    continue;
                }
                // Field 65 fills BossIntergralReward, with the same nested shape as field 64; key
                // 522 when length-prefixed.
                case 65:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo139 = instance;
                    Dictionary<int, Dictionary<int, BossSeasionReward>> bossIntergralReward = gameInfo139.BossIntergralReward;
                    Dictionary<int, Dictionary<int, BossSeasionReward>> dictionary27 = bossIntergralReward;
                    if (bossIntergralReward == null)
                    {
                        bossIntergralReward = new Dictionary<int, Dictionary<int, BossSeasionReward>>();
                    }
                    // tag47 is 65; consecutive field-65 entries are read in one run.
                    int tag47 = source.FieldNumber;
                    do
                    {
                        SubItemToken token47 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair = Read(default(KeyValuePair<int, Dictionary<int, BossSeasionReward>>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token47, source);
                        ((ICollection<KeyValuePair<int, Dictionary<int, BossSeasionReward>>>)bossIntergralReward).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag47));
                    // Assignment only when the outer dictionary was created here.
                    if (dictionary27 != bossIntergralReward)
                    {
                        gameInfo139.BossIntergralReward = bossIntergralReward;
                    }
                    continue;
                }
                // Field 66 reads BossAssignRankReward as one nested message; key 530 when
                // length-prefixed.
                case 66:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo144 = instance;
                    BossSeasionReward bossAssignRankReward = gameInfo144.BossAssignRankReward;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing BossAssignRankReward, possibly null, is the starting value for
                    // the nested Read.
                    BossSeasionReward readReward = Read(bossAssignRankReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result leaves the member unchanged; otherwise the result is assigned.
                    if (readReward != null)
                    {
                        gameInfo144.BossAssignRankReward = readReward;
                    }
                    continue;
                }
                // Field 67 fills qq, an int-to-int dictionary; key 538 when length-prefixed.
                case 67:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo149 = instance;
                    Dictionary<int, int> qq = gameInfo149.qq;
                    Dictionary<int, int> dictionary28 = qq;
                    if (qq == null)
                    {
                        qq = new Dictionary<int, int>();
                    }
                    // tag48 is 67; consecutive field-67 entries are read together.
                    int tag48 = source.FieldNumber;
                    do
                    {
                        SubItemToken token48 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token48, source);
                        ((ICollection<KeyValuePair<int, int>>)qq).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag48));
                    // Assignment only when qq was null on entry to this case.
                    if (dictionary28 != qq)
                    {
                        gameInfo149.qq = qq;
                    }
                    continue;
                }
                // Field 68 fills CardUnlock, an int-to-int dictionary; key 546 when
                // length-prefixed.
                case 68:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo154 = instance;
                    Dictionary<int, int> cardUnlock = gameInfo154.CardUnlock;
                    Dictionary<int, int> dictionary29 = cardUnlock;
                    if (cardUnlock == null)
                    {
                        cardUnlock = new Dictionary<int, int>();
                    }
                    // tag49 is 68; a different field number ends this loop.
                    int tag49 = source.FieldNumber;
                    do
                    {
                        SubItemToken token49 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token49, source);
                        ((ICollection<KeyValuePair<int, int>>)cardUnlock).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag49));
                    // Only a newly made CardUnlock dictionary is assigned.
                    if (dictionary29 != cardUnlock)
                    {
                        gameInfo154.CardUnlock = cardUnlock;
                    }
                    continue;
                }
                // Field 69 fills LineupEffect with LineupEffectInfo values; key 554 when
                // length-prefixed.
                case 69:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo159 = instance;
                    Dictionary<int, LineupEffectInfo> lineupEffect = gameInfo159.LineupEffect;
                    Dictionary<int, LineupEffectInfo> dictionary30 = lineupEffect;
                    if (lineupEffect == null)
                    {
                        lineupEffect = new Dictionary<int, LineupEffectInfo>();
                    }
                    // tag50 is 69; consecutive entries are read together.
                    int tag50 = source.FieldNumber;
                    do
                    {
                        SubItemToken token50 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, LineupEffectInfo> pair = Read(default(KeyValuePair<int, LineupEffectInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token50, source);
                        ((ICollection<KeyValuePair<int, LineupEffectInfo>>)lineupEffect).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag50));
                    // Assignment only for a dictionary created in this run.
                    if (dictionary30 != lineupEffect)
                    {
                        gameInfo159.LineupEffect = lineupEffect;
                    }
                    continue;
                }
                // Field 70 fills LineupEffectCard, whose values are int-to-int dictionaries; key
                // 562 when length-prefixed. As with field 64, a repeated outer key throws instead
                // of merging inner entries.
                case 70:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo164 = instance;
                    Dictionary<int, Dictionary<int, int>> lineupEffectCard = gameInfo164.LineupEffectCard;
                    Dictionary<int, Dictionary<int, int>> dictionary31 = lineupEffectCard;
                    if (lineupEffectCard == null)
                    {
                        lineupEffectCard = new Dictionary<int, Dictionary<int, int>>();
                    }
                    // tag51 is 70; consecutive field-70 entries are read together.
                    int tag51 = source.FieldNumber;
                    do
                    {
                        SubItemToken token51 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, Dictionary<int, int>> pair = Read(default(KeyValuePair<int, Dictionary<int, int>>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token51, source);
                        ((ICollection<KeyValuePair<int, Dictionary<int, int>>>)lineupEffectCard).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag51));
                    // Only a newly made outer dictionary is stored.
                    if (dictionary31 != lineupEffectCard)
                    {
                        gameInfo164.LineupEffectCard = lineupEffectCard;
                    }
                    continue;
                }
                // Field 71 sets CardSkillMaxLevel; key 568 as a varint.
                case 71:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.CardSkillMaxLevel = source.ReadInt32();
                    continue;
                }
                // Field 72 sets Notice; key 576 as a varint.
                case 72:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.Notice = source.ReadInt32();
                    continue;
                }
                // Field 73 sets OpenXunLianLevel; key 584 as a varint. Fields 74 to 98 have no
                // case and are skipped.
                case 73:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.OpenXunLianLevel = source.ReadInt32();
                    continue;
                }
                // Field 99 sets Version from a length-prefixed string; key 794.
                case 99:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo169 = instance;
                    // ReadString decodes the length-prefixed bytes as UTF-8 text.
                    string version = source.ReadString();
                    // The null check means a null read leaves any previous Version in place; any
                    // non-null result replaces it.
                    if (version != null)
                    {
                        gameInfo169.Version = version;
                    }
                    continue;
                }
                // Field 100 fills AllMapInfo, three dictionary levels deep; key 802 when
                // length-prefixed. Example: an entry with outer key 1 carries a dictionary whose
                // key 2 maps to a dictionary of OneStageInfo values, and all inner levels come
                // whole from the pair's Read overload.
                case 100:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo174 = instance;
                    Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>> allMapInfo = gameInfo174.AllMapInfo;
                    Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>> dictionary32 = allMapInfo;
                    if (allMapInfo == null)
                    {
                        allMapInfo = new Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>>();
                    }
                    // tag52 is 100; the two-byte header is compared by field number, not by its
                    // bytes.
                    int tag52 = source.FieldNumber;
                    do
                    {
                        SubItemToken token52 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>> pair = Read(default(KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token52, source);
                        ((ICollection<KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>>>)allMapInfo).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag52));
                    // Only the outermost dictionary is assigned, and only when it was created
                    // here.
                    if (dictionary32 != allMapInfo)
                    {
                        gameInfo174.AllMapInfo = allMapInfo;
                    }
                    continue;
                }
                // Field 101 fills CardID2ImageName, an int-to-string dictionary; key 810 when
                // length-prefixed.
                case 101:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo179 = instance;
                    Dictionary<int, string> cardID2ImageName = gameInfo179.CardID2ImageName;
                    Dictionary<int, string> dictionary33 = cardID2ImageName;
                    if (cardID2ImageName == null)
                    {
                        cardID2ImageName = new Dictionary<int, string>();
                    }
                    // tag53 is 101; consecutive entries are read together.
                    int tag53 = source.FieldNumber;
                    do
                    {
                        SubItemToken token53 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, string> pair = Read(default(KeyValuePair<int, string>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token53, source);
                        ((ICollection<KeyValuePair<int, string>>)cardID2ImageName).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag53));
                    // Assignment only when the dictionary was created in this run.
                    if (dictionary33 != cardID2ImageName)
                    {
                        gameInfo179.CardID2ImageName = cardID2ImageName;
                    }
                    continue;
                }
                // Field 102 fills LiuHunDanShuLiang, an int-to-int dictionary; key 818 when
                // length-prefixed. Field 103 has no case and is skipped.
                case 102:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo184 = instance;
                    Dictionary<int, int> liuHunDanShuLiang = gameInfo184.LiuHunDanShuLiang;
                    Dictionary<int, int> dictionary34 = liuHunDanShuLiang;
                    if (liuHunDanShuLiang == null)
                    {
                        liuHunDanShuLiang = new Dictionary<int, int>();
                    }
                    // tag54 is 102; a following field-103 header ends this loop and is then
                    // skipped.
                    int tag54 = source.FieldNumber;
                    do
                    {
                        SubItemToken token54 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token54, source);
                        ((ICollection<KeyValuePair<int, int>>)liuHunDanShuLiang).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag54));
                    // Only a newly made dictionary is assigned.
                    if (dictionary34 != liuHunDanShuLiang)
                    {
                        gameInfo184.LiuHunDanShuLiang = liuHunDanShuLiang;
                    }
                    continue;
                }
                // Field 104 fills DownloadUrls, an int-to-string dictionary; key 834 when
                // length-prefixed.
                case 104:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo189 = instance;
                    Dictionary<int, string> downloadUrls = gameInfo189.DownloadUrls;
                    Dictionary<int, string> dictionary35 = downloadUrls;
                    if (downloadUrls == null)
                    {
                        downloadUrls = new Dictionary<int, string>();
                    }
                    // tag55 is 104; consecutive entries are read together.
                    int tag55 = source.FieldNumber;
                    do
                    {
                        SubItemToken token55 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, string> pair = Read(default(KeyValuePair<int, string>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token55, source);
                        ((ICollection<KeyValuePair<int, string>>)downloadUrls).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag55));
                    // Assignment only when DownloadUrls was null on entry to this case.
                    if (dictionary35 != downloadUrls)
                    {
                        gameInfo189.DownloadUrls = downloadUrls;
                    }
                    continue;
                }
                // Field 105 fills JinengShengjiGailv, an int-to-int dictionary; key 842 when
                // length-prefixed.
                case 105:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo194 = instance;
                    Dictionary<int, int> jinengShengjiGailv = gameInfo194.JinengShengjiGailv;
                    Dictionary<int, int> dictionary36 = jinengShengjiGailv;
                    if (jinengShengjiGailv == null)
                    {
                        jinengShengjiGailv = new Dictionary<int, int>();
                    }
                    // tag56 is 105; the loop ends at the first header for another field.
                    int tag56 = source.FieldNumber;
                    do
                    {
                        SubItemToken token56 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token56, source);
                        ((ICollection<KeyValuePair<int, int>>)jinengShengjiGailv).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag56));
                    // Only a newly made dictionary is stored.
                    if (dictionary36 != jinengShengjiGailv)
                    {
                        gameInfo194.JinengShengjiGailv = jinengShengjiGailv;
                    }
                    continue;
                }
                // Field 106 fills StreakBuff with StreakBuffItem values; key 850 when
                // length-prefixed.
                case 106:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo199 = instance;
                    Dictionary<int, StreakBuffItem> streakBuff = gameInfo199.StreakBuff;
                    Dictionary<int, StreakBuffItem> dictionary37 = streakBuff;
                    if (streakBuff == null)
                    {
                        streakBuff = new Dictionary<int, StreakBuffItem>();
                    }
                    // tag57 is 106; consecutive entries are read together.
                    int tag57 = source.FieldNumber;
                    do
                    {
                        SubItemToken token57 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, StreakBuffItem> pair = Read(default(KeyValuePair<int, StreakBuffItem>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token57, source);
                        ((ICollection<KeyValuePair<int, StreakBuffItem>>)streakBuff).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag57));
                    // Assignment only for a dictionary created in this run.
                    if (dictionary37 != streakBuff)
                    {
                        gameInfo199.StreakBuff = streakBuff;
                    }
                    continue;
                }
                // Field 107 fills VipInfoList with VipInfo values; key 858 when length-prefixed.
                case 107:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo204 = instance;
                    Dictionary<int, VipInfo> vipInfoList = gameInfo204.VipInfoList;
                    Dictionary<int, VipInfo> dictionary38 = vipInfoList;
                    if (vipInfoList == null)
                    {
                        vipInfoList = new Dictionary<int, VipInfo>();
                    }
                    // tag58 is 107; consecutive entries are read together.
                    int tag58 = source.FieldNumber;
                    do
                    {
                        SubItemToken token58 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, VipInfo> pair = Read(default(KeyValuePair<int, VipInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token58, source);
                        ((ICollection<KeyValuePair<int, VipInfo>>)vipInfoList).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag58));
                    // Only a newly made VipInfoList is assigned.
                    if (dictionary38 != vipInfoList)
                    {
                        gameInfo204.VipInfoList = vipInfoList;
                    }
                    continue;
                }
                // Field 108 fills BossDayRankReward with BossDayReward values; key 866 when
                // length-prefixed. Fields 109 to 199 have no case and are skipped.
                case 108:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo209 = instance;
                    Dictionary<int, BossDayReward> bossDayRankReward = gameInfo209.BossDayRankReward;
                    Dictionary<int, BossDayReward> dictionary39 = bossDayRankReward;
                    if (bossDayRankReward == null)
                    {
                        bossDayRankReward = new Dictionary<int, BossDayReward>();
                    }
                    // tag59 is 108; the loop ends at the first header for another field.
                    int tag59 = source.FieldNumber;
                    do
                    {
                        SubItemToken token59 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, BossDayReward> pair = Read(default(KeyValuePair<int, BossDayReward>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token59, source);
                        ((ICollection<KeyValuePair<int, BossDayReward>>)bossDayRankReward).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag59));
                    // Assignment only when the dictionary was created here.
                    if (dictionary39 != bossDayRankReward)
                    {
                        gameInfo209.BossDayRankReward = bossDayRankReward;
                    }
                    continue;
                }
                // Field 200 fills TaskNovice with NoviceInfo values; a length-prefixed entry has
                // key 1602, sent as the varint bytes 0xC2 0x0C.
                case 200:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo214 = instance;
                    Dictionary<int, NoviceInfo> taskNovice = gameInfo214.TaskNovice;
                    Dictionary<int, NoviceInfo> dictionary40 = taskNovice;
                    if (taskNovice == null)
                    {
                        taskNovice = new Dictionary<int, NoviceInfo>();
                    }
                    // tag60 is 200; consecutive field-200 entries are read together.
                    int tag60 = source.FieldNumber;
                    do
                    {
                        SubItemToken token60 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, NoviceInfo> pair = Read(default(KeyValuePair<int, NoviceInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token60, source);
                        ((ICollection<KeyValuePair<int, NoviceInfo>>)taskNovice).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag60));
                    // Only a newly made TaskNovice dictionary is assigned.
                    if (dictionary40 != taskNovice)
                    {
                        gameInfo214.TaskNovice = taskNovice;
                    }
                    continue;
                }
                // Field 201 reads Fuben as one nested JingYingData message; key 1610 when
                // length-prefixed.
                case 201:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo219 = instance;
                    JingYingData jingYingData = gameInfo219.Fuben;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current Fuben, possibly null, is the starting value for the nested Read,
                    // bounded by the sub-item.
                    JingYingData readFuben = Read(jingYingData, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result leaves Fuben unchanged.
                    if (readFuben != null)
                    {
                        gameInfo219.Fuben = readFuben;
                    }
                    continue;
                }
                // Field 202 sets PerfectCrossRecovery; key 1616 as a varint.
                case 202:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.PerfectCrossRecovery = source.ReadInt32();
                    continue;
                }
                // Field 203 sets TaskMaxNum; key 1624 as a varint.
                case 203:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.TaskMaxNum = source.ReadInt32();
                    continue;
                }
                // Field 204 fills NovicePacks with NoviceGift values; key 1634 when
                // length-prefixed.
                case 204:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo224 = instance;
                    Dictionary<int, NoviceGift> novicePacks = gameInfo224.NovicePacks;
                    Dictionary<int, NoviceGift> dictionary41 = novicePacks;
                    if (novicePacks == null)
                    {
                        novicePacks = new Dictionary<int, NoviceGift>();
                    }
                    // tag61 is 204; consecutive entries are read together.
                    int tag61 = source.FieldNumber;
                    do
                    {
                        SubItemToken token61 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, NoviceGift> pair = Read(default(KeyValuePair<int, NoviceGift>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token61, source);
                        ((ICollection<KeyValuePair<int, NoviceGift>>)novicePacks).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag61));
                    // Assignment only for a dictionary created in this run.
                    if (dictionary41 != novicePacks)
                    {
                        gameInfo224.NovicePacks = novicePacks;
                    }
                    continue;
                }
                // Field 205 fills NoticeTips, an int-to-string dictionary; key 1642 when
                // length-prefixed.
                case 205:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo229 = instance;
                    Dictionary<int, string> noticeTips = gameInfo229.NoticeTips;
                    Dictionary<int, string> dictionary42 = noticeTips;
                    if (noticeTips == null)
                    {
                        noticeTips = new Dictionary<int, string>();
                    }
                    // tag62 is 205; the loop ends at the first header for another field.
                    int tag62 = source.FieldNumber;
                    do
                    {
                        SubItemToken token62 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, string> pair = Read(default(KeyValuePair<int, string>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token62, source);
                        ((ICollection<KeyValuePair<int, string>>)noticeTips).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag62));
                    // Only a newly made NoticeTips dictionary is assigned.
                    if (dictionary42 != noticeTips)
                    {
                        gameInfo229.NoticeTips = noticeTips;
                    }
                    continue;
                }
                // Field 206 sets BossGroupLevel; key 1648 as a varint. Fields 207 to 299 have no
                // case and are skipped.
                case 206:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.BossGroupLevel = source.ReadInt32();
                    continue;
                }
                // Field 300 reads XunlianDazheInfo as one nested message; key 2402 when
                // length-prefixed.
                case 300:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo234 = instance;
                    XunlianDazheInfo xunlianDazheInfo = gameInfo234.XunlianDazheInfo;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing XunlianDazheInfo is the starting value for the nested Read.
                    XunlianDazheInfo readDazhe = Read(xunlianDazheInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result leaves XunlianDazheInfo unchanged; otherwise the result is
                    // assigned.
                    if (readDazhe != null)
                    {
                        gameInfo234.XunlianDazheInfo = readDazhe;
                    }
                    continue;
                }
                // Field 301 fills ZhaomuDesc, a string-to-string dictionary; key 2410 when
                // length-prefixed.
                case 301:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo239 = instance;
                    Dictionary<string, string> zhaomuDesc = gameInfo239.ZhaomuDesc;
                    Dictionary<string, string> dictionary43 = zhaomuDesc;
                    if (zhaomuDesc == null)
                    {
                        // A dictionary created here uses the default string comparer, so keys that
                        // differ only in case are separate entries; a reused dictionary keeps
                        // whatever comparer it was built with, which decides what counts as a
                        // duplicate in the add below.
                        zhaomuDesc = new Dictionary<string, string>();
                    }
                    // tag63 is 301; consecutive entries are read together.
                    int tag63 = source.FieldNumber;
                    do
                    {
                        SubItemToken token63 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<string, string> pair = Read(default(KeyValuePair<string, string>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token63, source);
                        ((ICollection<KeyValuePair<string, string>>)zhaomuDesc).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag63));
                    // Assignment only when ZhaomuDesc was null on entry to this case.
                    if (dictionary43 != zhaomuDesc)
                    {
                        gameInfo239.ZhaomuDesc = zhaomuDesc;
                    }
                    continue;
                }
                // Field 302 fills TipInfoList with TipInfo values; key 2418 when length-prefixed.
                case 302:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    GameInfo gameInfo244 = instance;
                    Dictionary<int, TipInfo> tipInfoList = gameInfo244.TipInfoList;
                    Dictionary<int, TipInfo> dictionary44 = tipInfoList;
                    if (tipInfoList == null)
                    {
                        tipInfoList = new Dictionary<int, TipInfo>();
                    }
                    // tag64 is 302; consecutive entries are read together.
                    int tag64 = source.FieldNumber;
                    do
                    {
                        SubItemToken token64 = ProtoBuf.ProtoReader.StartSubItem(source);
                        KeyValuePair<int, TipInfo> pair = Read(default(KeyValuePair<int, TipInfo>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token64, source);
                        ((ICollection<KeyValuePair<int, TipInfo>>)tipInfoList).Add(pair);
                    }
                    while (source.TryReadFieldHeader(tag64));
                    // Only a newly made TipInfoList is assigned.
                    if (dictionary44 != tipInfoList)
                    {
                        gameInfo244.TipInfoList = tipInfoList;
                    }
                    continue;
                }
                // Field 303 sets TaofaHuifuMax; key 2424 as a varint.
                case 303:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.TaofaHuifuMax = source.ReadInt32();
                    continue;
                }
                // Field 304 sets TiaozhanHuifuMax; key 2432 as a varint. Fields 305 and 306 have
                // no case and are skipped.
                case 304:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.TiaozhanHuifuMax = source.ReadInt32();
                    continue;
                }
                // Field 307 sets FightNumReply; key 2456 as a varint.
                case 307:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.FightNumReply = source.ReadInt32();
                    continue;
                }
                // Field 400 sets OpenChibizhizhan; key 3200 as a varint, the bytes 0x80 0x19. This
                // is the highest field number with a case; anything above it is skipped.
                case 400:
                {
                    if (instance == null)
                    {
                        instance = new GameInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.OpenChibizhizhan = source.ReadInt32();
                    continue;
                }
            }
            // Reached only for field numbers with no case. The instance is still created and
            // registered, so a message made only of unrecognised fields yields the same registered
            // object as any other.
            if (instance == null)
            {
                instance = new GameInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // SkipField uses the wire type from the header to step over the payload, for example a
            // varint up to its last byte or a length-prefixed block by its length. Without it the
            // next ReadFieldHeader would read payload bytes as a header.
            source.SkipField();
        }
        // Covers a message with no fields at all: the loop ends at once with 0, and a new
        // registered GameInfo is still produced.
        if (instance == null)
        {
            instance = new GameInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // Returns the passed-in instance when there was one, so the caller's reference and the
        // result are the same object.
        return instance;
    }
}
