/*
 * Serializes map entries and several message classes to and from the protobuf wire format, using
 * the ProtoWriter and ProtoReader calls of protobuf-net. Map entries are treated as small
 * messages: the key goes in field 1 and the value in field 2. Every Write emits a field only when
 * it holds a non-default value; the int keys of map entries are the exception and are always
 * written. Every Read loops over field headers until the reader returns 0, dispatches on the field
 * number and skips unknown fields. Nested messages and map entries sit between StartSubItem and
 * EndSubItem tokens, which bound each one by its length prefix, so every Start must be matched by
 * its End in the same order.
 */
#pragma warning disable CS1591, CS0612
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Rebuilds an outer map entry whose value is itself a map of maps. It starts from the key and
	/// value of the pair passed in, so a field that is absent from the stream keeps the incoming
	/// value. Field 1 replaces the key, field 2 adds inner entries, and any other field is skipped.
	/// A KeyValuePair is immutable, so the caller gets back a new pair rather than a changed
	/// argument.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, OneStageInfo>>> Read(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, OneStageInfo>>> obj, global::ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, OneStageInfo>> value = obj.Value;
		int num;
		// ReadFieldHeader returns 0 at the end of the current sub-item or stream, and that ends
		// the loop; the enclosing EndSubItem then checks that the length prefix was used up
		// exactly.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = source.ReadInt32();
				break;
			case 2:
			{
				global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, OneStageInfo>> dictionary = value;
				// Entries are merged into the dictionary already on the pair if there is one; only
				// a null value gets a new empty dictionary.
				if (value == null)
				{
					dictionary = new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, OneStageInfo>>();
				}
				// The field number is kept so the do/while below can take a whole run of
				// consecutive field-2 entries. TryReadFieldHeader consumes the next header only
				// when it carries this number; otherwise it leaves the header for the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, OneStageInfo>> dictionary2 = dictionary;
					// Each entry starts from a default pair, so an entry with no key field gets
					// key 0 and one with no value field gets a null inner dictionary.
					KeyValuePair<int, Dictionary<int, OneStageInfo>> keyValuePair = default(KeyValuePair<int, Dictionary<int, OneStageInfo>>);
					KeyValuePair<int, Dictionary<int, OneStageInfo>> key2 = keyValuePair;
					// The inner pair is read inside its own length-delimited sub-item by the Read
					// overload for KeyValuePair<int, Dictionary<int, OneStageInfo>>, chosen by the
					// static type of key2.
					SubItemToken token = ProtoReader.StartSubItem(source);
					KeyValuePair<int, Dictionary<int, OneStageInfo>> value2 = Read(key2, source);
					ProtoReader.EndSubItem(token, source);
					((ICollection<KeyValuePair<int, Dictionary<int, OneStageInfo>>>)dictionary2).Add(value2);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// Dictionary's ICollection Add throws on a key already present, so a repeated key
				// in the stream, or one that clashes with an existing entry, makes the whole read
				// fail rather than overwrite.
				Dictionary<int, global::System.Collections.Generic.Dictionary<int, OneStageInfo>> dictionary3 = dictionary;
				object obj2 = value;
				object obj3 = dictionary3;
				// This compares references: the value is replaced only when a new dictionary was
				// created above. An existing dictionary was filled in place and needs no
				// reassignment.
				if (obj2 != obj3)
				{
					value = dictionary3;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, OneStageInfo>>>(key, value);
		return obj;
	}

	/// <summary>
	/// Writes a map entry with an int key and a string value. The key is always written as a varint
	/// in field 1, even when it is 0, and the value goes in field 2 only when it is not null. For
	/// example, key 3 and value "ab" give tag 0x08, byte 0x03, then tag 0x12, length 2 and the two
	/// UTF-8 bytes.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, string> instance, global::ProtoBuf.ProtoWriter dest)
	{
		int key = instance.Key;
		ProtoWriter.WriteFieldHeader(1, (WireType)0, dest);
		ProtoWriter.WriteInt32(key, dest);
		string value = instance.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			ProtoWriter.WriteString(value, dest);
		}
	}

	/// <summary>
	/// Reads an int/string entry. A null string from the reader never overwrites the value already
	/// held, and fields other than 1 and 2 are skipped.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, string> Read(global::System.Collections.Generic.KeyValuePair<int, string> obj, global::ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		string value = obj.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = source.ReadInt32();
				break;
			case 2:
			{
				string text = source.ReadString();
				if (text != null)
				{
					value = text;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<int, string>(key, value);
		return obj;
	}

	/// <summary>
	/// Writes an entry whose value is a StreakBuffItem message. The value's fields are written by
	/// the StreakBuffItem Write overload between StartSubItem and EndSubItem, which produce its
	/// length prefix. A null value leaves out field 2 entirely.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, StreakBuffItem> instance, global::ProtoBuf.ProtoWriter dest)
	{
		int key = instance.Key;
		ProtoWriter.WriteFieldHeader(1, (WireType)0, dest);
		ProtoWriter.WriteInt32(key, dest);
		StreakBuffItem value = instance.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Passes the current value into the nested Read, so a second field-2 occurrence in the same
	/// entry is merged into the object from the first instead of replacing it. A null result keeps
	/// the earlier value.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, StreakBuffItem> Read(global::System.Collections.Generic.KeyValuePair<int, StreakBuffItem> obj, global::ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		StreakBuffItem value = obj.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = source.ReadInt32();
				break;
			case 2:
			{
				StreakBuffItem value2 = value;
				SubItemToken token = ProtoReader.StartSubItem(source);
				StreakBuffItem streakBuffItem = Read(value2, source);
				ProtoReader.EndSubItem(token, source);
				if (streakBuffItem != null)
				{
					value = streakBuffItem;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<int, StreakBuffItem>(key, value);
		return obj;
	}

	/// <summary>
	/// Same entry layout as the StreakBuffItem writer, with the VipInfo Write overload filling the
	/// nested value.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, VipInfo> instance, global::ProtoBuf.ProtoWriter dest)
	{
		int key = instance.Key;
		ProtoWriter.WriteFieldHeader(1, (WireType)0, dest);
		ProtoWriter.WriteInt32(key, dest);
		VipInfo value = instance.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads a VipInfo entry. Repeated field-2 occurrences merge into one VipInfo, because the
	/// object read so far is passed back into the nested Read.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, VipInfo> Read(global::System.Collections.Generic.KeyValuePair<int, VipInfo> obj, global::ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		VipInfo value = obj.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = source.ReadInt32();
				break;
			case 2:
			{
				VipInfo value2 = value;
				SubItemToken token = ProtoReader.StartSubItem(source);
				VipInfo vipInfo = Read(value2, source);
				ProtoReader.EndSubItem(token, source);
				if (vipInfo != null)
				{
					value = vipInfo;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<int, VipInfo>(key, value);
		return obj;
	}

	/// <summary>
	/// Writes an int-keyed BossDayReward entry: the key in field 1 and, when not null, a
	/// length-delimited BossDayReward in field 2.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, BossDayReward> instance, global::ProtoBuf.ProtoWriter dest)
	{
		int key = instance.Key;
		ProtoWriter.WriteFieldHeader(1, (WireType)0, dest);
		ProtoWriter.WriteInt32(key, dest);
		BossDayReward value = instance.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads a BossDayReward entry. The key defaults to the incoming pair's key, which is 0 when
	/// the caller passes a default pair.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, BossDayReward> Read(global::System.Collections.Generic.KeyValuePair<int, BossDayReward> obj, global::ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		BossDayReward value = obj.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = source.ReadInt32();
				break;
			case 2:
			{
				BossDayReward value2 = value;
				SubItemToken token = ProtoReader.StartSubItem(source);
				BossDayReward bossDayReward = Read(value2, source);
				ProtoReader.EndSubItem(token, source);
				if (bossDayReward != null)
				{
					value = bossDayReward;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<int, BossDayReward>(key, value);
		return obj;
	}

	/// <summary>
	/// Writes an int-keyed NoviceInfo entry in the same key-1 and value-2 layout as the other
	/// message-valued entries.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, NoviceInfo> instance, global::ProtoBuf.ProtoWriter dest)
	{
		int key = instance.Key;
		ProtoWriter.WriteFieldHeader(1, (WireType)0, dest);
		ProtoWriter.WriteInt32(key, dest);
		NoviceInfo value = instance.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads a NoviceInfo entry. An unknown field number inside the entry is skipped, not treated
	/// as an error.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, NoviceInfo> Read(global::System.Collections.Generic.KeyValuePair<int, NoviceInfo> obj, global::ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		NoviceInfo value = obj.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = source.ReadInt32();
				break;
			case 2:
			{
				NoviceInfo value2 = value;
				SubItemToken token = ProtoReader.StartSubItem(source);
				NoviceInfo noviceInfo = Read(value2, source);
				ProtoReader.EndSubItem(token, source);
				if (noviceInfo != null)
				{
					value = noviceInfo;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<int, NoviceInfo>(key, value);
		return obj;
	}

	/// <summary>
	/// Writes a JingYingData message. The exact-type check rejects subclasses, because this method
	/// writes only the fields of JingYingData itself. Field numbers 1 and 3 are not used. Null
	/// strings and zero ints are left out, so on reading they keep whatever value a new
	/// JingYingData already has.
	/// </summary>
	private static void Write(JingYingData instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(JingYingData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(JingYingData), instance.GetType());
		}
		string name = instance.Name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			ProtoWriter.WriteString(name, dest);
		}
		string image = instance.Image;
		if (image != null)
		{
			ProtoWriter.WriteFieldHeader(4, (WireType)2, dest);
			ProtoWriter.WriteString(image, dest);
		}
		string descr = instance.Descr;
		if (descr != null)
		{
			ProtoWriter.WriteFieldHeader(5, (WireType)2, dest);
			ProtoWriter.WriteString(descr, dest);
		}
		Dictionary<int, int> reward = instance.Reward;
		if (reward != null)
		{
			Dictionary<int, int> dictionary = reward;
			// Each Reward entry becomes its own field-6 sub-message, written with the
			// KeyValuePair<int, int> Write overload. The sub-item gets null in place of an object
			// because a pair is a struct. An empty dictionary writes nothing, which reads back the
			// same as a null one.
			foreach (KeyValuePair<int, int> item in dictionary)
			{
				KeyValuePair<int, int> instance2 = item;
				ProtoWriter.WriteFieldHeader(6, (WireType)2, dest);
				SubItemToken token = ProtoWriter.StartSubItem(null, dest);
				Write(instance2, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Zero is not written, so a Count of 0 is not sent on the wire; the reader simply does not
		// touch the property.
		int count = instance.Count;
		if (count != 0)
		{
			ProtoWriter.WriteFieldHeader(7, (WireType)0, dest);
			ProtoWriter.WriteInt32(count, dest);
		}
		int needLevel = instance.NeedLevel;
		if (needLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(8, (WireType)0, dest);
			ProtoWriter.WriteInt32(needLevel, dest);
		}
		int maxFloor = instance.MaxFloor;
		if (maxFloor != 0)
		{
			ProtoWriter.WriteFieldHeader(9, (WireType)0, dest);
			ProtoWriter.WriteInt32(maxFloor, dest);
		}
	}

	/// <summary>
	/// Reads a JingYingData message, merging into obj when it is not null. Each case creates the
	/// object only when the first field arrives and registers it with the reader through NoteObject
	/// before setting any member. The continue statements go straight back to the loop, so only
	/// unknown field numbers reach the code after the switch.
	/// </summary>
	private static JingYingData Read(JingYingData obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 2:
			{
				if (obj == null)
				{
					JingYingData jingYingData = new JingYingData();
					ProtoReader.NoteObject(jingYingData, source);
					obj = jingYingData;
				}
				JingYingData jingYingData2 = obj;
				// A null string never clears a Name that is already set; the same rule holds for
				// Image and Descr below.
				string text = source.ReadString();
				if (text != null)
				{
					jingYingData2.Name = text;
				}
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					JingYingData jingYingData3 = new JingYingData();
					ProtoReader.NoteObject(jingYingData3, source);
					obj = jingYingData3;
				}
				JingYingData jingYingData4 = obj;
				string text2 = source.ReadString();
				if (text2 != null)
				{
					jingYingData4.Image = text2;
				}
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					JingYingData jingYingData5 = new JingYingData();
					ProtoReader.NoteObject(jingYingData5, source);
					obj = jingYingData5;
				}
				JingYingData jingYingData6 = obj;
				string text3 = source.ReadString();
				if (text3 != null)
				{
					jingYingData6.Descr = text3;
				}
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					JingYingData jingYingData7 = new JingYingData();
					ProtoReader.NoteObject(jingYingData7, source);
					obj = jingYingData7;
				}
				JingYingData jingYingData8 = obj;
				// The Reward entries are added to the dictionary the object already holds, so
				// reading into an existing instance combines both sets of entries. A key already
				// present makes the ICollection Add throw.
				Dictionary<int, int> dictionary = jingYingData8.Reward;
				Dictionary<int, int> dictionary2 = dictionary;
				if (dictionary == null)
				{
					dictionary = new Dictionary<int, int>();
				}
				// A run of consecutive field-6 entries is read in this one pass. A later,
				// non-adjacent field-6 run enters the case again and adds to the same dictionary.
				int fieldNumber = source.FieldNumber;
				do
				{
					Dictionary<int, int> dictionary3 = dictionary;
					KeyValuePair<int, int> keyValuePair = default(KeyValuePair<int, int>);
					KeyValuePair<int, int> key = keyValuePair;
					SubItemToken token = ProtoReader.StartSubItem(source);
					KeyValuePair<int, int> value = Read(key, source);
					ProtoReader.EndSubItem(token, source);
					((ICollection<KeyValuePair<int, int>>)dictionary3).Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				Dictionary<int, int> dictionary4 = dictionary;
				object obj2 = dictionary2;
				object obj3 = dictionary4;
				// Reward is assigned only when a new dictionary was created because the property
				// was null.
				if (obj2 != obj3)
				{
					jingYingData8.Reward = dictionary4;
				}
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					JingYingData jingYingData9 = new JingYingData();
					ProtoReader.NoteObject(jingYingData9, source);
					obj = jingYingData9;
				}
				obj.Count = source.ReadInt32();
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					JingYingData jingYingData10 = new JingYingData();
					ProtoReader.NoteObject(jingYingData10, source);
					obj = jingYingData10;
				}
				obj.NeedLevel = source.ReadInt32();
				continue;
			}
			case 9:
			{
				if (obj == null)
				{
					JingYingData jingYingData11 = new JingYingData();
					ProtoReader.NoteObject(jingYingData11, source);
					obj = jingYingData11;
				}
				obj.MaxFloor = source.ReadInt32();
				continue;
			}
			}
			// Unknown fields still make sure an object exists before skipping, so a message made
			// only of unknown fields still yields an instance.
			if (obj == null)
			{
				JingYingData jingYingData12 = new JingYingData();
				ProtoReader.NoteObject(jingYingData12, source);
				obj = jingYingData12;
			}
			source.SkipField();
		}
		// An empty message, with no fields at all, returns a new default JingYingData instead of
		// null, provided the caller passed null.
		if (obj == null)
		{
			JingYingData jingYingData13 = new JingYingData();
			ProtoReader.NoteObject(jingYingData13, source);
			obj = jingYingData13;
		}
		return obj;
	}

	/// <summary>
	/// Writes an int-keyed NoviceGift entry with the nested gift written between StartSubItem and
	/// EndSubItem.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, NoviceGift> instance, global::ProtoBuf.ProtoWriter dest)
	{
		int key = instance.Key;
		ProtoWriter.WriteFieldHeader(1, (WireType)0, dest);
		ProtoWriter.WriteInt32(key, dest);
		NoviceGift value = instance.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads a NoviceGift entry. The nested Read receives the current value so that repeated
	/// field-2 data is merged into it.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, NoviceGift> Read(global::System.Collections.Generic.KeyValuePair<int, NoviceGift> obj, global::ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		NoviceGift value = obj.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = source.ReadInt32();
				break;
			case 2:
			{
				NoviceGift value2 = value;
				SubItemToken token = ProtoReader.StartSubItem(source);
				NoviceGift noviceGift = Read(value2, source);
				ProtoReader.EndSubItem(token, source);
				if (noviceGift != null)
				{
					value = noviceGift;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<int, NoviceGift>(key, value);
		return obj;
	}

	/// <summary>
	/// Writes a XunlianDazheInfo message: Discount as a fixed 8-byte double (wire type 1) in field
	/// 1, and six int fields as varints in fields 2 to 7. Because -0.0 compares equal to 0.0, a
	/// negative zero discount is not written either, while NaN is not equal to 0.0 and is written.
	/// </summary>
	private static void Write(XunlianDazheInfo instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(XunlianDazheInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(XunlianDazheInfo), instance.GetType());
		}
		double discount = instance.Discount;
		if (discount != 0.0)
		{
			ProtoWriter.WriteFieldHeader(1, (WireType)1, dest);
			ProtoWriter.WriteDouble(discount, dest);
		}
		int startDate = instance.StartDate;
		if (startDate != 0)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)0, dest);
			ProtoWriter.WriteInt32(startDate, dest);
		}
		int endDate = instance.EndDate;
		if (endDate != 0)
		{
			ProtoWriter.WriteFieldHeader(3, (WireType)0, dest);
			ProtoWriter.WriteInt32(endDate, dest);
		}
		int startTime = instance.StartTime1;
		if (startTime != 0)
		{
			ProtoWriter.WriteFieldHeader(4, (WireType)0, dest);
			ProtoWriter.WriteInt32(startTime, dest);
		}
		int endTime = instance.EndTime1;
		if (endTime != 0)
		{
			ProtoWriter.WriteFieldHeader(5, (WireType)0, dest);
			ProtoWriter.WriteInt32(endTime, dest);
		}
		int startTime2 = instance.StartTime2;
		if (startTime2 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, (WireType)0, dest);
			ProtoWriter.WriteInt32(startTime2, dest);
		}
		int endTime2 = instance.EndTime2;
		if (endTime2 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, (WireType)0, dest);
			ProtoWriter.WriteInt32(endTime2, dest);
		}
	}

	/// <summary>
	/// Reads a XunlianDazheInfo message, lazily creating and registering the object in the same way
	/// as the JingYingData reader. Each field simply overwrites its property, so when a field
	/// number repeats, the last value wins.
	/// </summary>
	private static XunlianDazheInfo Read(XunlianDazheInfo obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					XunlianDazheInfo xunlianDazheInfo = new XunlianDazheInfo();
					ProtoReader.NoteObject(xunlianDazheInfo, source);
					obj = xunlianDazheInfo;
				}
				// ReadDouble expects the 8-byte fixed encoding that the writer uses for field 1.
				obj.Discount = source.ReadDouble();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					XunlianDazheInfo xunlianDazheInfo2 = new XunlianDazheInfo();
					ProtoReader.NoteObject(xunlianDazheInfo2, source);
					obj = xunlianDazheInfo2;
				}
				obj.StartDate = source.ReadInt32();
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					XunlianDazheInfo xunlianDazheInfo3 = new XunlianDazheInfo();
					ProtoReader.NoteObject(xunlianDazheInfo3, source);
					obj = xunlianDazheInfo3;
				}
				obj.EndDate = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					XunlianDazheInfo xunlianDazheInfo4 = new XunlianDazheInfo();
					ProtoReader.NoteObject(xunlianDazheInfo4, source);
					obj = xunlianDazheInfo4;
				}
				obj.StartTime1 = source.ReadInt32();
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					XunlianDazheInfo xunlianDazheInfo5 = new XunlianDazheInfo();
					ProtoReader.NoteObject(xunlianDazheInfo5, source);
					obj = xunlianDazheInfo5;
				}
				obj.EndTime1 = source.ReadInt32();
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					XunlianDazheInfo xunlianDazheInfo6 = new XunlianDazheInfo();
					ProtoReader.NoteObject(xunlianDazheInfo6, source);
					obj = xunlianDazheInfo6;
				}
				obj.StartTime2 = source.ReadInt32();
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					XunlianDazheInfo xunlianDazheInfo7 = new XunlianDazheInfo();
					ProtoReader.NoteObject(xunlianDazheInfo7, source);
					obj = xunlianDazheInfo7;
				}
				obj.EndTime2 = source.ReadInt32();
				continue;
			}
			}
			if (obj == null)
			{
				XunlianDazheInfo xunlianDazheInfo8 = new XunlianDazheInfo();
				ProtoReader.NoteObject(xunlianDazheInfo8, source);
				obj = xunlianDazheInfo8;
			}
			source.SkipField();
		}
		if (obj == null)
		{
			XunlianDazheInfo xunlianDazheInfo9 = new XunlianDazheInfo();
			ProtoReader.NoteObject(xunlianDazheInfo9, source);
			obj = xunlianDazheInfo9;
		}
		return obj;
	}

	/// <summary>
	/// Writes a string/string entry. Unlike the int-keyed entries, the key is optional: a null key
	/// leaves out field 1, and a null value leaves out field 2.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<string, string> instance, global::ProtoBuf.ProtoWriter dest)
	{
		string key = instance.Key;
		if (key != null)
		{
			ProtoWriter.WriteFieldHeader(1, (WireType)2, dest);
			ProtoWriter.WriteString(key, dest);
		}
		string value = instance.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			ProtoWriter.WriteString(value, dest);
		}
	}

	/// <summary>
	/// Reads a string/string entry. When the caller passes a default pair and field 1 is absent,
	/// the key comes back null.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<string, string> Read(global::System.Collections.Generic.KeyValuePair<string, string> obj, global::ProtoBuf.ProtoReader source)
	{
		string key = obj.Key;
		string value = obj.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				string text = source.ReadString();
				if (text != null)
				{
					key = text;
				}
				break;
			}
			case 2:
			{
				string text2 = source.ReadString();
				if (text2 != null)
				{
					value = text2;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<string, string>(key, value);
		return obj;
	}

	/// <summary>
	/// Writes an int-keyed TipInfo entry, with the TipInfo fields nested as a length-delimited
	/// sub-message in field 2.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, TipInfo> instance, global::ProtoBuf.ProtoWriter dest)
	{
		int key = instance.Key;
		ProtoWriter.WriteFieldHeader(1, (WireType)0, dest);
		ProtoWriter.WriteInt32(key, dest);
		TipInfo value = instance.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)2, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads a TipInfo entry. Passing the current value into the nested Read merges repeated value
	/// fields into one TipInfo.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, TipInfo> Read(global::System.Collections.Generic.KeyValuePair<int, TipInfo> obj, global::ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		TipInfo value = obj.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = source.ReadInt32();
				break;
			case 2:
			{
				TipInfo value2 = value;
				SubItemToken token = ProtoReader.StartSubItem(source);
				TipInfo tipInfo = Read(value2, source);
				ProtoReader.EndSubItem(token, source);
				if (tipInfo != null)
				{
					value = tipInfo;
				}
				break;
			}
			default:
				source.SkipField();
				break;
			}
		}
		obj = new global::System.Collections.Generic.KeyValuePair<int, TipInfo>(key, value);
		return obj;
	}

	/// <summary>
	/// Writes a UserLevelExpMax_t message as five optional int varint fields, numbered 1 to 5.
	/// Under the standard int32 encoding, a negative value such as -1 takes 10 bytes, while values
	/// from 1 to 127 take one.
	/// </summary>
	private static void Write(UserLevelExpMax_t instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(UserLevelExpMax_t))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UserLevelExpMax_t), instance.GetType());
		}
		int userLevel = instance.UserLevel;
		if (userLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (WireType)0, dest);
			ProtoWriter.WriteInt32(userLevel, dest);
		}
		int expMax = instance.ExpMax;
		if (expMax != 0)
		{
			ProtoWriter.WriteFieldHeader(2, (WireType)0, dest);
			ProtoWriter.WriteInt32(expMax, dest);
		}
		int gold = instance.Gold;
		if (gold != 0)
		{
			ProtoWriter.WriteFieldHeader(3, (WireType)0, dest);
			ProtoWriter.WriteInt32(gold, dest);
		}
		int yuanBao = instance.YuanBao;
		if (yuanBao != 0)
		{
			ProtoWriter.WriteFieldHeader(4, (WireType)0, dest);
			ProtoWriter.WriteInt32(yuanBao, dest);
		}
		int rewardID = instance.RewardID;
		if (rewardID != 0)
		{
			ProtoWriter.WriteFieldHeader(5, (WireType)0, dest);
			ProtoWriter.WriteInt32(rewardID, dest);
		}
	}

	/// <summary>
	/// Reads a UserLevelExpMax_t message. Each known field creates the object if needed and then
	/// sets its property, unknown fields are skipped, and an empty message still returns a new
	/// instance when obj was null.
	/// </summary>
	private static UserLevelExpMax_t Read(UserLevelExpMax_t obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					UserLevelExpMax_t userLevelExpMax_ = new UserLevelExpMax_t();
					ProtoReader.NoteObject(userLevelExpMax_, source);
					obj = userLevelExpMax_;
				}
				obj.UserLevel = source.ReadInt32();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					UserLevelExpMax_t userLevelExpMax_2 = new UserLevelExpMax_t();
					ProtoReader.NoteObject(userLevelExpMax_2, source);
					obj = userLevelExpMax_2;
				}
				obj.ExpMax = source.ReadInt32();
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					UserLevelExpMax_t userLevelExpMax_3 = new UserLevelExpMax_t();
					ProtoReader.NoteObject(userLevelExpMax_3, source);
					obj = userLevelExpMax_3;
				}
				obj.Gold = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					UserLevelExpMax_t userLevelExpMax_4 = new UserLevelExpMax_t();
					ProtoReader.NoteObject(userLevelExpMax_4, source);
					obj = userLevelExpMax_4;
				}
				obj.YuanBao = source.ReadInt32();
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					UserLevelExpMax_t userLevelExpMax_5 = new UserLevelExpMax_t();
					ProtoReader.NoteObject(userLevelExpMax_5, source);
					obj = userLevelExpMax_5;
				}
				obj.RewardID = source.ReadInt32();
				continue;
			}
			}
			if (obj == null)
			{
				UserLevelExpMax_t userLevelExpMax_6 = new UserLevelExpMax_t();
				ProtoReader.NoteObject(userLevelExpMax_6, source);
				obj = userLevelExpMax_6;
			}
			source.SkipField();
		}
		if (obj == null)
		{
			UserLevelExpMax_t userLevelExpMax_7 = new UserLevelExpMax_t();
			ProtoReader.NoteObject(userLevelExpMax_7, source);
			obj = userLevelExpMax_7;
		}
		return obj;
	}
}
#pragma warning restore CS1591, CS0612
