/*
 * Protobuf-net reader and writer routines for boss-season records, their reward entries and
 * several integer-keyed dictionary entry types. Every map entry travels as a small nested message
 * whose field 1 is the int or string key and whose field 2 is the value, and whole dictionaries
 * are written as one such entry per repeated field. Object readers take an existing instance or
 * null, merge fields into it and create and register one with the reader on the first field. Each
 * nested value is framed by StartSubItem and EndSubItem, and the inner Read or Write call must sit
 * between them so the reader or writer can track where the sub-message ends.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyGameInfoSerializer : TypeModel
{
	/// <summary>
	/// Reads one int-to-FightCityReward map entry and must run inside a sub-item opened by the
	/// caller; it starts from the passed pair, so with default(pair) a missing field 1 gives key 0
	/// and a missing field 2 gives a null value.
	/// </summary>
	private static KeyValuePair<int, FightCityReward> Read(KeyValuePair<int, FightCityReward> pair, ProtoReader reader)
	{
		int key = pair.Key;
		FightCityReward value = pair.Value;
		int num;
		// ReadFieldHeader returns 0 at the end of the current sub-item, which ends the loop;
		// fields may arrive in any order and a repeated field overwrites the earlier one.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = reader.ReadInt32();
				continue;
			case 2:
			{
				SubItemToken token3 = ProtoReader.StartSubItem(reader);
				// The current value is handed to the nested reader so a second field 2 merges into
				// the object read by the first rather than replacing it.
				FightCityReward value2 = MyGameInfoSerializer.Read(value, reader);
				ProtoReader.EndSubItem(token3, reader);
				// A null result keeps whatever value was already held instead of clearing it.
				if (value2 == null)
				{
					continue;
				}
				value = value2;
				continue;
			}
			// Unknown field numbers are skipped, so extra fields in the entry do not break
			// reading.
			default:
				reader.SkipField();
				continue;
			}
		}
		KeyValuePair<int, FightCityReward> keyValuePair;
		// KeyValuePair cannot be changed in place, so the result is a new pair built from the
		// locals.
		return keyValuePair = new KeyValuePair<int, FightCityReward>(key, value);
	}

	private static void Write(KeyValuePair<int, SkillUpgradedataInfo> pair, ProtoWriter writer)
	{
		int key;
		// The key is written unconditionally, even when it is 0, unlike the object writers below,
		// which leave out zero integers.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(key = pair.Key, writer);
		SkillUpgradedataInfo value;
		// A null value writes no field 2, so the entry reads back with a null value and only its
		// key.
		if ((value = pair.Value) == null)
		{
			return;
		}
		// WireType.String marks a length-delimited field, which is how a nested message is framed.
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken token3 = ProtoWriter.StartSubItem(value, writer);
		MyGameInfoSerializer.Write(value, writer);
		ProtoWriter.EndSubItem(token3, writer);
	}

	/// <summary>
	/// Same merge loop as the FightCityReward entry reader, for SkillUpgradedataInfo values.
	/// </summary>
	private static KeyValuePair<int, SkillUpgradedataInfo> Read(KeyValuePair<int, SkillUpgradedataInfo> pair, ProtoReader reader)
	{
		int key = pair.Key;
		SkillUpgradedataInfo value = pair.Value;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = reader.ReadInt32();
				continue;
			case 2:
			{
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				// Passing the held value lets a repeated field 2 merge into one object.
				SkillUpgradedataInfo value2 = MyGameInfoSerializer.Read(value, reader);
				ProtoReader.EndSubItem(token2, reader);
				if (value2 == null)
				{
					continue;
				}
				value = value2;
				continue;
			}
			default:
				reader.SkipField();
				continue;
			}
		}
		KeyValuePair<int, SkillUpgradedataInfo> keyValuePair;
		return keyValuePair = new KeyValuePair<int, SkillUpgradedataInfo>(key, value);
	}

	/// <summary>
	/// Writes one ToastBuffItem map entry with the same field 1 key and field 2 nested value
	/// layout.
	/// </summary>
	private static void Write(KeyValuePair<int, ToastBuffItem> pair, ProtoWriter writer)
	{
		int key;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(key = pair.Key, writer);
		ToastBuffItem value;
		if ((value = pair.Value) == null)
		{
			return;
		}
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken token3 = ProtoWriter.StartSubItem(value, writer);
		MyGameInfoSerializer.Write(value, writer);
		ProtoWriter.EndSubItem(token3, writer);
	}

	/// <summary>
	/// Reads one ToastBuffItem map entry; unknown fields are skipped and a null nested result
	/// leaves the value unchanged.
	/// </summary>
	private static KeyValuePair<int, ToastBuffItem> Read(KeyValuePair<int, ToastBuffItem> pair, ProtoReader reader)
	{
		int key = pair.Key;
		ToastBuffItem value = pair.Value;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = reader.ReadInt32();
				continue;
			case 2:
			{
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				ToastBuffItem value2 = MyGameInfoSerializer.Read(value, reader);
				ProtoReader.EndSubItem(token2, reader);
				if (value2 == null)
				{
					continue;
				}
				value = value2;
				continue;
			}
			default:
				reader.SkipField();
				continue;
			}
		}
		KeyValuePair<int, ToastBuffItem> keyValuePair;
		return keyValuePair = new KeyValuePair<int, ToastBuffItem>(key, value);
	}

	/// <summary>
	/// Writes one cTask map entry; a null task produces an entry holding only its key.
	/// </summary>
	private static void Write(KeyValuePair<int, cTask> pair, ProtoWriter writer)
	{
		int key;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(key = pair.Key, writer);
		cTask value;
		if ((value = pair.Value) == null)
		{
			return;
		}
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken token3 = ProtoWriter.StartSubItem(value, writer);
		MyGameInfoSerializer.Write(value, writer);
		ProtoWriter.EndSubItem(token3, writer);
	}

	/// <summary>
	/// Reads one cTask map entry by the same loop as the other single-value entry readers.
	/// </summary>
	private static KeyValuePair<int, cTask> Read(KeyValuePair<int, cTask> pair, ProtoReader reader)
	{
		int key = pair.Key;
		cTask value = pair.Value;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = reader.ReadInt32();
				continue;
			case 2:
			{
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				cTask value2 = MyGameInfoSerializer.Read(value, reader);
				ProtoReader.EndSubItem(token2, reader);
				if (value2 == null)
				{
					continue;
				}
				value = value2;
				continue;
			}
			default:
				reader.SkipField();
				continue;
			}
		}
		KeyValuePair<int, cTask> keyValuePair;
		return keyValuePair = new KeyValuePair<int, cTask>(key, value);
	}

	/// <summary>
	/// Writes a boss season as fields 1 to 11; int fields equal to 0 and null strings or objects
	/// are left out entirely, so on reading those properties are simply not assigned.
	/// </summary>
	private static void Write(OneBossSeason obj, ProtoWriter writer)
	{
		// Only the exact OneBossSeason type is accepted; an instance of a derived class makes
		// ThrowUnexpectedSubtype throw instead of losing the subclass data.
		if (obj.GetType() != typeof(OneBossSeason))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OneBossSeason), obj.GetType());
		}
		int season;
		if ((season = obj.Season) != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(season, writer);
		}
		string name;
		if ((name = obj.Name) != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		int cardID;
		if ((cardID = obj.CardID) != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(cardID, writer);
		}
		string title;
		if ((title = obj.Title) != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(title, writer);
		}
		string descr;
		if ((descr = obj.Descr) != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(descr, writer);
		}
		string dates;
		if ((dates = obj.Dates) != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(dates, writer);
		}
		SubItemToken token;
		BossRankButtonInfo rank;
		// Rank1 and Rank2 share one BossRankButtonInfo layout and differ only in field number, 7
		// and 8.
		if ((rank = obj.Rank1) != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			token = ProtoWriter.StartSubItem(rank, writer);
			MyGameInfoSerializer.Write(rank, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		BossRankButtonInfo rank2;
		if ((rank2 = obj.Rank2) != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			token = ProtoWriter.StartSubItem(rank2, writer);
			MyGameInfoSerializer.Write(rank2, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		Dictionary<int, Dictionary<int, float>> col;
		if ((col = obj.AdditionCard) != null)
		{
			// Each dictionary entry gets its own field 9 header and sub-message, so a dictionary
			// with three keys produces three field 9 records and an empty one produces none.
			foreach (KeyValuePair<int, Dictionary<int, float>> kvp in col)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				// No object is handed to StartSubItem for the pair, since a KeyValuePair is a
				// struct and not a tracked instance.
				token = ProtoWriter.StartSubItem(null, writer);
				MyGameInfoSerializer.Write(kvp, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		Dictionary<string, Dictionary<int, int>> col2;
		if ((col2 = obj.DropCard) != null)
		{
			foreach (KeyValuePair<string, Dictionary<int, int>> kvp2 in col2)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				token = ProtoWriter.StartSubItem(null, writer);
				MyGameInfoSerializer.Write(kvp2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		string mapImage;
		if ((mapImage = obj.MapImage) != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(mapImage, writer);
		}
	}

	/// <summary>
	/// Builds or fills a boss season from the field loop; obj may be null on entry and is created
	/// lazily when the first field arrives.
	/// </summary>
	private static OneBossSeason Read(OneBossSeason obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num == 2)
				{
					// Each branch repeats the lazy creation so whichever field comes first creates
					// the object; NoteObject registers the new instance with the reader before any
					// of its fields are filled.
					if (obj == null)
					{
						OneBossSeason onBossSeason = new OneBossSeason();
						ProtoReader.NoteObject(onBossSeason, reader);
						obj = onBossSeason;
					}
					OneBossSeason oneBossSeason = obj;
					// A null string leaves Name untouched, so an existing value is kept.
					string text = reader.ReadString();
					if (text == null)
					{
						continue;
					}
					oneBossSeason.Name = text;
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						OneBossSeason onBossSeason2 = new OneBossSeason();
						ProtoReader.NoteObject(onBossSeason2, reader);
						obj = onBossSeason2;
					}
					obj.CardID = reader.ReadInt32();
					continue;
				}
				if (num == 4)
				{
					if (obj == null)
					{
						OneBossSeason onBossSeason3 = new OneBossSeason();
						ProtoReader.NoteObject(onBossSeason3, reader);
						obj = onBossSeason3;
					}
					OneBossSeason oneBossSeason2 = obj;
					string text2 = reader.ReadString();
					if (text2 == null)
					{
						continue;
					}
					oneBossSeason2.Title = text2;
					continue;
				}
				if (num == 5)
				{
					if (obj == null)
					{
						OneBossSeason onBossSeason4 = new OneBossSeason();
						ProtoReader.NoteObject(onBossSeason4, reader);
						obj = onBossSeason4;
					}
					OneBossSeason oneBossSeason3 = obj;
					string text3 = reader.ReadString();
					if (text3 == null)
					{
						continue;
					}
					oneBossSeason3.Descr = text3;
					continue;
				}
				if (num == 6)
				{
					if (obj == null)
					{
						OneBossSeason onBossSeason5 = new OneBossSeason();
						ProtoReader.NoteObject(onBossSeason5, reader);
						obj = onBossSeason5;
					}
					OneBossSeason oneBossSeason4 = obj;
					string text4 = reader.ReadString();
					if (text4 == null)
					{
						continue;
					}
					oneBossSeason4.Dates = text4;
					continue;
				}
				if (num == 7)
				{
					if (obj == null)
					{
						OneBossSeason onBossSeason6 = new OneBossSeason();
						ProtoReader.NoteObject(onBossSeason6, reader);
						obj = onBossSeason6;
					}
					OneBossSeason oneBossSeason5 = obj;
					// The current Rank1 is passed to the nested reader so the incoming fields
					// merge into it; a null Rank1 lets that reader create a fresh object.
					BossRankButtonInfo rank = obj.Rank1;
					SubItemToken token7 = ProtoReader.StartSubItem(reader);
					BossRankButtonInfo bossRankButtonInfo = MyGameInfoSerializer.Read(rank, reader);
					ProtoReader.EndSubItem(token7, reader);
					if (bossRankButtonInfo == null)
					{
						continue;
					}
					oneBossSeason5.Rank1 = bossRankButtonInfo;
					continue;
				}
				else
				{
					if (num == 8)
					{
						if (obj == null)
						{
							OneBossSeason onBossSeason7 = new OneBossSeason();
							ProtoReader.NoteObject(onBossSeason7, reader);
							obj = onBossSeason7;
						}
						OneBossSeason oneBossSeason6 = obj;
						BossRankButtonInfo rank2 = obj.Rank2;
						SubItemToken token8 = ProtoReader.StartSubItem(reader);
						BossRankButtonInfo bossRankButtonInfo2 = MyGameInfoSerializer.Read(rank2, reader);
						ProtoReader.EndSubItem(token8, reader);
						if (bossRankButtonInfo2 == null)
						{
							continue;
						}
						oneBossSeason6.Rank2 = bossRankButtonInfo2;
						continue;
					}
					if (num == 9)
					{
						if (obj == null)
						{
							OneBossSeason onBossSeason8 = new OneBossSeason();
							ProtoReader.NoteObject(onBossSeason8, reader);
							obj = onBossSeason8;
						}
						OneBossSeason oneBossSeason7 = obj;
						// The dictionary already held by the season is kept in original so the
						// code can tell later whether it created a new one.
						Dictionary<int, Dictionary<int, float>> col = oneBossSeason7.AdditionCard;
						Dictionary<int, Dictionary<int, float>> original = col;
						if (col == null)
						{
							col = new Dictionary<int, Dictionary<int, float>>();
						}
						// The field number is saved because TryReadFieldHeader only consumes the
						// next header when it matches, letting the loop read a run of consecutive
						// field 9 entries at once.
						int field = reader.FieldNumber;
						do
						{
							ICollection<KeyValuePair<int, Dictionary<int, float>>> collection = col;
							// Each entry starts from a default pair, so an entry lacking field 1
							// gets key 0 and one lacking field 2 gets a null inner dictionary.
							KeyValuePair<int, Dictionary<int, float>> keyValuePair2 = default(KeyValuePair<int, Dictionary<int, float>>);
							SubItemToken token9 = ProtoReader.StartSubItem(reader);
							KeyValuePair<int, Dictionary<int, float>> keyValuePair3 = MyGameInfoSerializer.Read(keyValuePair2, reader);
							ProtoReader.EndSubItem(token9, reader);
							// Adding through ICollection uses Dictionary's Add, so a key seen
							// twice throws ArgumentException instead of overwriting.
							collection.Add(keyValuePair3);
						}
						while (reader.TryReadFieldHeader(field));
						// Example: AdditionCard is null and three field 9 entries arrive back to
						// back; the loop adds three pairs, the header check succeeds twice and
						// then fails, and the new three-entry dictionary is assigned; had
						// AdditionCard already existed, the pairs would be added to it in place
						// and no assignment made.
						Dictionary<int, Dictionary<int, float>> dictionary3 = original == col ? null : col;
						if (dictionary3 == null)
						{
							continue;
						}
						oneBossSeason7.AdditionCard = dictionary3;
						continue;
					}
					else if (num == 10)
					{
						if (obj == null)
						{
							OneBossSeason onBossSeason9 = new OneBossSeason();
							ProtoReader.NoteObject(onBossSeason9, reader);
							obj = onBossSeason9;
						}
						OneBossSeason oneBossSeason8 = obj;
						// DropCard follows the same scheme with string keys; entries of field 10
						// that are not contiguous re-enter this branch later and append to the
						// dictionary already assigned.
						Dictionary<string, Dictionary<int, int>> col2 = oneBossSeason8.DropCard;
						Dictionary<string, Dictionary<int, int>> original2 = col2;
						if (col2 == null)
						{
							col2 = new Dictionary<string, Dictionary<int, int>>();
						}
						int field2 = reader.FieldNumber;
						do
						{
							ICollection<KeyValuePair<string, Dictionary<int, int>>> collection2 = col2;
							KeyValuePair<string, Dictionary<int, int>> keyValuePair5 = default(KeyValuePair<string, Dictionary<int, int>>);
							SubItemToken token10 = ProtoReader.StartSubItem(reader);
							KeyValuePair<string, Dictionary<int, int>> keyValuePair6 = MyGameInfoSerializer.Read(keyValuePair5, reader);
							ProtoReader.EndSubItem(token10, reader);
							collection2.Add(keyValuePair6);
						}
						while (reader.TryReadFieldHeader(field2));
						// Only a dictionary created here is assigned back; an existing one was
						// filled in place.
						Dictionary<string, Dictionary<int, int>> dictionary6 = original2 == col2 ? null : col2;
						if (dictionary6 == null)
						{
							continue;
						}
						oneBossSeason8.DropCard = dictionary6;
						continue;
					}
					else
					{
						if (num == 11)
						{
							if (obj == null)
							{
								OneBossSeason onBossSeason10 = new OneBossSeason();
								ProtoReader.NoteObject(onBossSeason10, reader);
								obj = onBossSeason10;
							}
							OneBossSeason oneBossSeason9 = obj;
							string text5 = reader.ReadString();
							if (text5 == null)
							{
								continue;
							}
							oneBossSeason9.MapImage = text5;
							continue;
						}
						else
						{
							// An unknown field still forces creation of the object before it is
							// skipped, so a message holding only unknown fields still yields an
							// instance.
							if (obj == null)
							{
								OneBossSeason onBossSeason11 = new OneBossSeason();
								ProtoReader.NoteObject(onBossSeason11, reader);
								obj = onBossSeason11;
							}
							reader.SkipField();
							continue;
						}
					}
				}
			}
			else
			{
				if (obj == null)
				{
					OneBossSeason onBossSeason12 = new OneBossSeason();
					ProtoReader.NoteObject(onBossSeason12, reader);
					obj = onBossSeason12;
				}
				obj.Season = reader.ReadInt32();
			}
		}
		// A message with no fields at all still returns a new, registered object, so this method
		// never returns null.
		if (obj == null)
		{
			OneBossSeason onBossSeason13 = new OneBossSeason();
			ProtoReader.NoteObject(onBossSeason13, reader);
			obj = onBossSeason13;
		}
		return obj;
	}

	/// <summary>
	/// Writes an int key with a nested reward dictionary; the inner dictionary becomes repeated
	/// field 2, one sub-message per int-to-BossSeasionReward pair, and is omitted entirely when
	/// null.
	/// </summary>
	private static void Write(KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair, ProtoWriter writer)
	{
		int key;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(key = pair.Key, writer);
		Dictionary<int, BossSeasionReward> value;
		if ((value = pair.Value) == null)
		{
			return;
		}
		foreach (KeyValuePair<int, BossSeasionReward> kvp in value)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(null, writer);
			MyGameInfoSerializer.Write(kvp, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
	}

	/// <summary>
	/// Reads the entry whose value is an int-to-BossSeasionReward dictionary; a null inner
	/// dictionary is created on the first field 2.
	/// </summary>
	private static KeyValuePair<int, Dictionary<int, BossSeasionReward>> Read(KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair, ProtoReader reader)
	{
		int key = pair.Key;
		Dictionary<int, BossSeasionReward> value = pair.Value;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = reader.ReadInt32();
				continue;
			case 2:
			{
				Dictionary<int, BossSeasionReward> dictionary = value;
				if (value == null)
				{
					value = new Dictionary<int, BossSeasionReward>();
				}
				// Consecutive field 2 records are consumed in one pass by the do-while below;
				// later, non-adjacent ones come back through this case and add to the same
				// dictionary.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ICollection<KeyValuePair<int, BossSeasionReward>> collection = value;
					KeyValuePair<int, BossSeasionReward> keyValuePair2 = default(KeyValuePair<int, BossSeasionReward>);
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					KeyValuePair<int, BossSeasionReward> keyValuePair3 = MyGameInfoSerializer.Read(keyValuePair2, reader);
					ProtoReader.EndSubItem(token2, reader);
					// A reward key repeated within the entry makes Dictionary's Add throw
					// ArgumentException.
					collection.Add(keyValuePair3);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// value refers to the filled dictionary whichever branch is taken, so the entry
				// returns it either way.
				Dictionary<int, BossSeasionReward> dictionary4 = dictionary == value ? null : value;
				if (dictionary4 == null)
				{
					continue;
				}
				value = dictionary4;
				continue;
			}
			default:
				reader.SkipField();
				continue;
			}
		}
		KeyValuePair<int, Dictionary<int, BossSeasionReward>> keyValuePair4;
		return keyValuePair4 = new KeyValuePair<int, Dictionary<int, BossSeasionReward>>(key, value);
	}

	/// <summary>
	/// Writes a season reward; Name and Reward are skipped when null, and Rank and Intergral when
	/// 0.
	/// </summary>
	private static void Write(BossSeasionReward obj, ProtoWriter writer)
	{
		// As with seasons, a derived reward type is rejected by ThrowUnexpectedSubtype.
		if (obj.GetType() != typeof(BossSeasionReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BossSeasionReward), obj.GetType());
		}
		string name;
		if ((name = obj.Name) != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		bagReward reward;
		if ((reward = obj.Reward) != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// The reward object is passed to StartSubItem, unlike the map-entry pairs, which pass
			// null.
			SubItemToken token4 = ProtoWriter.StartSubItem(reward, writer);
			MyGameInfoSerializer.Write(reward, writer);
			ProtoWriter.EndSubItem(token4, writer);
		}
		int rank;
		if ((rank = obj.Rank) != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rank, writer);
		}
		int intergral;
		if ((intergral = obj.Intergral) != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intergral, writer);
		}
	}

	/// <summary>
	/// Reads a season reward by the same lazy-creation scheme as the season reader, covering fields
	/// 1 to 4.
	/// </summary>
	private static BossSeasionReward Read(BossSeasionReward obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num == 2)
				{
					if (obj == null)
					{
						BossSeasionReward bossSeasionReward = new BossSeasionReward();
						ProtoReader.NoteObject(bossSeasionReward, reader);
						obj = bossSeasionReward;
					}
					BossSeasionReward bossSeasionReward2 = obj;
					// The existing Reward is passed in so a repeated field 2 merges into one
					// bagReward.
					bagReward reward = obj.Reward;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					bagReward reward2 = MyGameInfoSerializer.Read(reward, reader);
					ProtoReader.EndSubItem(token2, reader);
					if (reward2 == null)
					{
						continue;
					}
					bossSeasionReward2.Reward = reward2;
					continue;
				}
				else if (num == 3)
				{
					if (obj == null)
					{
						BossSeasionReward bossSeasionReward3 = new BossSeasionReward();
						ProtoReader.NoteObject(bossSeasionReward3, reader);
						obj = bossSeasionReward3;
					}
					// Rank and Intergral are assigned on every occurrence, so a later repeat of
					// field 3 or 4 overwrites an earlier one.
					obj.Rank = reader.ReadInt32();
					continue;
				}
				else if (num == 4)
				{
					if (obj == null)
					{
						BossSeasionReward bossSeasionReward4 = new BossSeasionReward();
						ProtoReader.NoteObject(bossSeasionReward4, reader);
						obj = bossSeasionReward4;
					}
					obj.Intergral = reader.ReadInt32();
					continue;
				}
				else
				{
					if (obj == null)
					{
						BossSeasionReward bossSeasionReward5 = new BossSeasionReward();
						ProtoReader.NoteObject(bossSeasionReward5, reader);
						obj = bossSeasionReward5;
					}
					reader.SkipField();
					continue;
				}
			}
			else
			{
				if (obj == null)
				{
					BossSeasionReward bossSeasionReward6 = new BossSeasionReward();
					ProtoReader.NoteObject(bossSeasionReward6, reader);
					obj = bossSeasionReward6;
				}
				BossSeasionReward bossSeasionReward7 = obj;
				string text = reader.ReadString();
				if (text == null)
				{
					continue;
				}
				bossSeasionReward7.Name = text;
				continue;
			}
		}
		// An empty sub-message still produces a new reward object, so callers never receive null
		// from this reader.
		if (obj == null)
		{
			BossSeasionReward bossSeasionReward8 = new BossSeasionReward();
			ProtoReader.NoteObject(bossSeasionReward8, reader);
			obj = bossSeasionReward8;
		}
		return obj;
	}

	/// <summary>
	/// Writes one LineupEffectInfo map entry; a null value leaves out field 2.
	/// </summary>
	private static void Write(KeyValuePair<int, LineupEffectInfo> pair, ProtoWriter writer)
	{
		int key;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(key = pair.Key, writer);
		LineupEffectInfo value;
		if ((value = pair.Value) == null)
		{
			return;
		}
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken token3 = ProtoWriter.StartSubItem(value, writer);
		MyGameInfoSerializer.Write(value, writer);
		ProtoWriter.EndSubItem(token3, writer);
	}

	/// <summary>
	/// Reads one LineupEffectInfo map entry, merging repeated field 2 records into the value
	/// already held.
	/// </summary>
	private static KeyValuePair<int, LineupEffectInfo> Read(KeyValuePair<int, LineupEffectInfo> pair, ProtoReader reader)
	{
		int key = pair.Key;
		LineupEffectInfo value = pair.Value;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = reader.ReadInt32();
				continue;
			case 2:
			{
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				LineupEffectInfo value2 = MyGameInfoSerializer.Read(value, reader);
				ProtoReader.EndSubItem(token2, reader);
				if (value2 == null)
				{
					continue;
				}
				value = value2;
				continue;
			}
			default:
				reader.SkipField();
				continue;
			}
		}
		KeyValuePair<int, LineupEffectInfo> keyValuePair;
		return keyValuePair = new KeyValuePair<int, LineupEffectInfo>(key, value);
	}

	/// <summary>
	/// Writes an int key with an int-to-int dictionary as repeated field 2; each inner pair is
	/// written by the int-to-int entry writer inside its own sub-message.
	/// </summary>
	private static void Write(KeyValuePair<int, Dictionary<int, int>> pair, ProtoWriter writer)
	{
		int key;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(key = pair.Key, writer);
		Dictionary<int, int> value;
		if ((value = pair.Value) == null)
		{
			return;
		}
		foreach (KeyValuePair<int, int> kvp in value)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(null, writer);
			MyGameInfoSerializer.Write(kvp, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
	}

	/// <summary>
	/// Reads the int key with int-to-int dictionary entry; example: key 5 followed by two field 2
	/// records holding 1 to 10 and 2 to 20 gives the pair 5 with a two-entry dictionary.
	/// </summary>
	private static KeyValuePair<int, Dictionary<int, int>> Read(KeyValuePair<int, Dictionary<int, int>> pair, ProtoReader reader)
	{
		int key = pair.Key;
		Dictionary<int, int> value = pair.Value;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				key = reader.ReadInt32();
				continue;
			case 2:
			{
				Dictionary<int, int> dictionary = value;
				if (value == null)
				{
					value = new Dictionary<int, int>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					ICollection<KeyValuePair<int, int>> collection = value;
					KeyValuePair<int, int> keyValuePair2 = default(KeyValuePair<int, int>);
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					// Each inner pair starts from default, so a missing inner key or value reads
					// as 0.
					KeyValuePair<int, int> keyValuePair3 = MyGameInfoSerializer.Read(keyValuePair2, reader);
					ProtoReader.EndSubItem(token2, reader);
					collection.Add(keyValuePair3);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				Dictionary<int, int> dictionary4 = dictionary == value ? null : value;
				if (dictionary4 == null)
				{
					continue;
				}
				value = dictionary4;
				continue;
			}
			default:
				reader.SkipField();
				continue;
			}
		}
		KeyValuePair<int, Dictionary<int, int>> keyValuePair4;
		return keyValuePair4 = new KeyValuePair<int, Dictionary<int, int>>(key, value);
	}

	/// <summary>
	/// Writes an int key with a two-level dictionary of stage info; each outer entry becomes one
	/// field 2 sub-message, which its own writer breaks down again into nested entries.
	/// </summary>
	private static void Write(KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>> pair, ProtoWriter writer)
	{
		int key;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(key = pair.Key, writer);
		Dictionary<int, Dictionary<int, OneStageInfo>> value;
		if ((value = pair.Value) == null)
		{
			return;
		}
		foreach (KeyValuePair<int, Dictionary<int, OneStageInfo>> kvp in value)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(null, writer);
			MyGameInfoSerializer.Write(kvp, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
	}
}
