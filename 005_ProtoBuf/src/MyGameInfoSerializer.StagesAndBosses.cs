/*
 * Serialization routines for stage, treasure-scrap, boss and skill records, written directly
 * against protobuf-net's ProtoWriter and ProtoReader inside a TypeModel subclass. Each Write
 * method first rejects subclasses of its type, then emits the fields in ascending field-number
 * order, leaving out int fields equal to zero and null strings. Each Read method loops over field
 * headers until the reader returns zero and switches on the field number. It creates the target
 * object lazily, registers it with the reader, and skips numbers it does not know. Nested data
 * goes through other Write/Read overloads, wrapped in sub-item tokens that must be started and
 * ended in matched pairs: KeyValuePair entries for the ZabinType map and bagReward for a boss's
 * reward.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Requires a non-null obj, because obj.GetType() on null throws before anything is written.
	/// Fields go out as numbers 1 to 25 in order, with every int sent as a varint.
	/// </summary>
	static void Write(global::OneStageInfo obj, ProtoBuf.ProtoWriter dest) {
		// The check is for an exact type match. An instance of a derived type would have extra
		// members this method cannot write, so the model throws instead.
		if(obj.GetType() != typeof(global::OneStageInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::OneStageInfo), obj.GetType());
		int num;
		// A zero value writes no bytes at all. On reading, the property then keeps whatever value
		// the freshly constructed or passed-in object already holds, so an ID of 0 only
		// round-trips as 0 if that is the object's starting value.
		if(0 != (num = obj.ID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.BigMapID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.MapID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.StageID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		// Only null is skipped. An empty Name is still written as field 5 with a zero length
		// prefix, so it reads back as an empty string, not as null.
		if(null != (obj.Name)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.Name), dest);
		}
		if(0 != (num = obj.IsBossStage)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.ActionPoint)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.Empirical)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.Perfection)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.GoldMin)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.GoldMax)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(null != (obj.Descr)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.Descr), dest);
		}
		if(null != (obj.Animation)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.Animation), dest);
		}
		if(0 != (num = obj.TroveType1)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.Trove1)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.TroveType2)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.Trove2)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.TroveType3)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.Trove3)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.TotalAttack)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.TotalDefense)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.TotalHP)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.MapType)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		Dictionary<int, int> dicm;
		// The map is written as repeated field 24, one length-delimited entry per key/value pair,
		// in the dictionary's enumeration order. A null dictionary and an empty one both produce
		// no field 24 at all.
		if(null != (dicm = obj.ZabinType)) {
			ProtoBuf.SubItemToken st;
			foreach(KeyValuePair<int, int> kv in dicm) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
				// No instance is passed, because each entry is a KeyValuePair struct with no
				// reference for the writer to track.
				st=ProtoWriter.StartSubItem(null, dest);
				// The KeyValuePair<int,int> overload writes the key and value inside the entry.
				// EndSubItem then closes that entry and fixes its length.
				Write(kv, dest);
				ProtoWriter.EndSubItem(st, dest);
			}
		}
		// Field 25 comes after the map so the fields still leave in ascending number order.
		if(0 != (num = obj.Complete)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
	}
	/// <summary>
	/// obj may be null, in which case an instance is created, or an existing instance, into which
	/// the stream is merged. Scalar fields are overwritten as they are met, and the merged or new
	/// object is returned.
	/// </summary>
	static global::OneStageInfo Read(global::OneStageInfo obj, ProtoBuf.ProtoReader source) {
		int num, fieldNumber;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
		// ends the loop. A field repeated in the stream is simply applied again, so the last
		// occurrence wins.
		while((num = source.ReadFieldHeader()) > 0)
			switch(num) {
				case 1:
					// Every case repeats this lazy creation. NoteObject registers the new instance
					// with the reader right away, before any of its fields are assigned.
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.ID = source.ReadInt32();
					break;
				case 2:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.BigMapID = source.ReadInt32();
					break;
				case 3:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.MapID = source.ReadInt32();
					break;
				case 4:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.StageID = source.ReadInt32();
					break;
				case 5:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					string tmp5=source.ReadString();
					// When ReadString gives null, any Name already on a passed-in object is kept
					// instead of being cleared.
					if(null!=tmp5) obj.Name=tmp5;
					break;
				case 6:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.IsBossStage = source.ReadInt32();
					break;
				case 7:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.ActionPoint = source.ReadInt32();
					break;
				case 8:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.Empirical = source.ReadInt32();
					break;
				case 9:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.Perfection = source.ReadInt32();
					break;
				case 10:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.GoldMin = source.ReadInt32();
					break;
				case 11:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.GoldMax = source.ReadInt32();
					break;
				case 12:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					string tmp12=source.ReadString();
					if(null!=tmp12) obj.Descr=tmp12;
					break;
				case 13:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					string tmp13=source.ReadString();
					if(null!=tmp13) obj.Animation=tmp13;
					break;
				case 14:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.TroveType1 = source.ReadInt32();
					break;
				case 15:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.Trove1 = source.ReadInt32();
					break;
				case 16:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.TroveType2 = source.ReadInt32();
					break;
				case 17:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.Trove2 = source.ReadInt32();
					break;
				case 18:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.TroveType3 = source.ReadInt32();
					break;
				case 19:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.Trove3 = source.ReadInt32();
					break;
				case 20:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.TotalAttack = source.ReadInt32();
					break;
				case 21:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.TotalDefense = source.ReadInt32();
					break;
				case 22:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.TotalHP = source.ReadInt32();
					break;
				case 23:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.MapType = source.ReadInt32();
					break;
				case 24:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					// oldm remembers the dictionary the object already had, so that later code can
					// tell whether a new one was made here.
					Dictionary<int, int> dicm = obj.ZabinType; Dictionary<int, int> oldm = dicm;
					if(dicm == null) dicm = new Dictionary<int, int>();
					// The current field number is saved so TryReadFieldHeader can pull in every
					// entry that directly follows under the same number. For example, three
					// back-to-back field-24 entries are all read in this one pass through the
					// case.
					fieldNumber=source.FieldNumber;
					do {
						KeyValuePair<int, int> kv = new KeyValuePair<int, int>();
						// Each entry is its own length-delimited sub-message. StartSubItem and
						// EndSubItem bound the read so the KeyValuePair overload stops at the end
						// of the entry.
						SubItemToken sst = ProtoReader.StartSubItem(source);
						kv = Read(kv, source);
						ProtoReader.EndSubItem(sst, source);
						((ICollection<KeyValuePair<int, int>>)dicm).Add(kv);
					} while(source.TryReadFieldHeader(fieldNumber));
					// The property is assigned only when a new dictionary was created. An existing
					// one was filled in place, so assigning it again is not needed.
					Dictionary<int, int> finalm = (object)oldm == (object)dicm ? null : dicm;
					if(finalm != null)
						obj.ZabinType = finalm;
					break;
				case 25:
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					obj.Complete = source.ReadInt32();
					break;
				default:
					// Unknown field numbers are skipped according to their wire type, and reading
					// goes on. Data written with extra fields still loads.
					if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
					source.SkipField();
					break;
			}
		// An empty message never enters the switch, so this line makes sure a new, registered
		// OneStageInfo is returned instead of null.
		if(obj == null) ProtoReader.NoteObject(obj=new OneStageInfo(), source);
		return obj;
	}
	/// <summary>
	/// Writes a treasure scrap as fields 1 to 5. The same zero and null omission rules apply as for
	/// stages.
	/// </summary>
	static void Write(global::OneTreasureScrap obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::OneTreasureScrap)) TypeModel.ThrowUnexpectedSubtype(typeof(global::OneTreasureScrap), obj.GetType());
		int num;
		if(0 != (num = obj.ID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.TID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(null != (obj.Name)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.Name), dest);
		}
		if(0 != (num = obj.Part)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(null != (obj.Image)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.Image), dest);
		}
	}
	/// <summary>
	/// Mirrors the scrap Write field for field. Merge, lazy creation and skipping work as in the
	/// stage reader.
	/// </summary>
	static global::OneTreasureScrap Read(global::OneTreasureScrap obj, ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0)
			switch(num) {
				case 1:
					if(obj == null) ProtoReader.NoteObject(obj=new OneTreasureScrap(), source);
					obj.ID = source.ReadInt32();
					break;
				case 2:
					if(obj == null) ProtoReader.NoteObject(obj=new OneTreasureScrap(), source);
					obj.TID = source.ReadInt32();
					break;
				case 3:
					if(obj == null) ProtoReader.NoteObject(obj=new OneTreasureScrap(), source);
					string tmp3=source.ReadString();
					if(null!=tmp3) obj.Name=tmp3;
					break;
				case 4:
					if(obj == null) ProtoReader.NoteObject(obj=new OneTreasureScrap(), source);
					obj.Part = source.ReadInt32();
					break;
				case 5:
					if(obj == null) ProtoReader.NoteObject(obj=new OneTreasureScrap(), source);
					string tmp5=source.ReadString();
					if(null!=tmp5) obj.Image=tmp5;
					break;
				default:
					if(obj == null) ProtoReader.NoteObject(obj=new OneTreasureScrap(), source);
					source.SkipField();
					break;
			}
		if(obj == null) ProtoReader.NoteObject(obj=new OneTreasureScrap(), source);
		return obj;
	}
	/// <summary>
	/// The boss layout has no fields 6 or 7, so numbering jumps from UnlockLevel at 5 to Intergral
	/// at 8.
	/// </summary>
	static void Write(global::OneBoss obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::OneBoss)) TypeModel.ThrowUnexpectedSubtype(typeof(global::OneBoss), obj.GetType());
		int num;
		if(0 != (num = obj.TID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(null != (obj.TName)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.TName), dest);
		}
		if(null != (obj.TImage)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.TImage), dest);
		}
		if(0 != (num = obj.CombatPower)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.UnlockLevel)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.Intergral)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.KillIntergral)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.MainCardID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.Level)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.HPAll)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		bagReward x2;
		// The reward is nested as length-delimited field 13. Here the instance x2 is passed to
		// StartSubItem, unlike the map entries, and a null Reward writes nothing.
		if(null != (x2 = obj.Reward)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
			ProtoBuf.SubItemToken st=ProtoWriter.StartSubItem(x2, dest);
			Write(x2, dest);
			ProtoWriter.EndSubItem(st, dest);
		}
	}
	/// <summary>
	/// Reads a boss record. Fields 6 and 7, if present in the data, fall to the default case and
	/// are skipped like any other unknown field.
	/// </summary>
	static global::OneBoss Read(global::OneBoss obj, ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0)
			switch(num) {
				case 1:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					obj.TID = source.ReadInt32();
					break;
				case 2:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					string tmp2=source.ReadString();
					if(null!=tmp2) obj.TName=tmp2;
					break;
				case 3:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					string tmp3=source.ReadString();
					if(null!=tmp3) obj.TImage=tmp3;
					break;
				case 4:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					obj.CombatPower = source.ReadInt32();
					break;
				case 5:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					obj.UnlockLevel = source.ReadInt32();
					break;
				case 8:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					obj.Intergral = source.ReadInt32();
					break;
				case 9:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					obj.KillIntergral = source.ReadInt32();
					break;
				case 10:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					obj.MainCardID = source.ReadInt32();
					break;
				case 11:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					obj.Level = source.ReadInt32();
					break;
				case 12:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					obj.HPAll = source.ReadInt32();
					break;
				case 13:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					// The existing Reward, possibly null, is handed to the bagReward reader, so
					// nested fields merge into it. The sub-item token limits that reader to the
					// bytes of field 13.
					bagReward oldm5 = obj.Reward; SubItemToken sst5 = ProtoReader.StartSubItem(source);
					bagReward finalm5 = Read(oldm5, source);
					ProtoReader.EndSubItem(sst5, source);
					// A null result leaves the current Reward untouched. Otherwise the merged or
					// newly created reward is stored, which may be the same instance as before.
					if(finalm5 != null)
						obj.Reward = finalm5;
					break;
				default:
					if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
					source.SkipField();
					break;
			}
		// As in the other readers, a boss message with no fields still yields a new registered
		// OneBoss rather than null.
		if(obj == null) ProtoReader.NoteObject(obj=new OneBoss(), source);
		return obj;
	}
	/// <summary>
	/// Writes a skill record as fields 1 to 9: Level, then three strings, then five ints. Zero ints
	/// and null strings are left out.
	/// </summary>
	static void Write(global::OneSkillInfo obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::OneSkillInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::OneSkillInfo), obj.GetType());
		int num;
		if(0 != (num = obj.Level)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(null != (obj.Name)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.Name), dest);
		}
		if(null != (obj.Image)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.Image), dest);
		}
		if(null != (obj.Descr)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString((obj.Descr), dest);
		}
		if(0 != (num = obj.Object)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.Target)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		// TG3, TG4 and TG5 take field numbers 7, 8 and 9, so these numbers do not match the digits
		// in the property names.
		if(0 != (num = obj.TG3)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.TG4)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		if(0 != (num = obj.TG5)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
	}
}
